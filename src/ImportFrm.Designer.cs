namespace Obiadek43
{
    partial class ImportFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFrm));
            this.ImportujBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdImport = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Obiadek43.DSProdukty();
            this.pnlBaza = new System.Windows.Forms.Panel();
            this.cbxKategorie = new System.Windows.Forms.ComboBox();
            this.bdsKategorie = new System.Windows.Forms.BindingSource(this.components);
            this.lblBaza = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.pnlBaza.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategorie)).BeginInit();
            this.SuspendLayout();
            // 
            // ImportujBtn
            // 
            this.ImportujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ImportujBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ImportujBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ImportujBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImportujBtn.Image = ((System.Drawing.Image)(resources.GetObject("ImportujBtn.Image")));
            this.ImportujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ImportujBtn.Location = new System.Drawing.Point(379, 15);
            this.ImportujBtn.Name = "ImportujBtn";
            this.ImportujBtn.Size = new System.Drawing.Size(96, 30);
            this.ImportujBtn.TabIndex = 15;
            this.ImportujBtn.Text = "Importuj ";
            this.ImportujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ImportujBtn.UseVisualStyleBackColor = false;
            this.ImportujBtn.Click += new System.EventHandler(this.ImportujBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZamknijBtn.Image")));
            this.ZamknijBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ZamknijBtn.Location = new System.Drawing.Point(481, 15);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(89, 30);
            this.ZamknijBtn.TabIndex = 14;
            this.ZamknijBtn.TabStop = false;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightCyan;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.ImportujBtn);
            this.panel2.Controls.Add(this.ZamknijBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 488);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(580, 59);
            this.panel2.TabIndex = 24;
            // 
            // grdImport
            // 
            this.grdImport._EdycjaPoWejsciu = true;
            this.grdImport.AllowEditing = true;
            this.grdImport.AutoSearchDelay = 5D;
            this.grdImport.ColumnInfo = resources.GetString("grdImport.ColumnInfo");
            this.grdImport.DataSource = this.bds;
            this.grdImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdImport.FiltrIgnorujKolumne = null;
            this.grdImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grdImport.Location = new System.Drawing.Point(0, 45);
            this.grdImport.Name = "grdImport";
            this.grdImport.OriginalFilter = null;
            this.grdImport.Rows.Count = 2;
            this.grdImport.Rows.DefaultSize = 21;
            this.grdImport.Rows.Fixed = 2;
            this.grdImport.Size = new System.Drawing.Size(580, 443);
            this.grdImport.StyleInfo = resources.GetString("grdImport.StyleInfo");
            this.grdImport.TabIndex = 25;
            // 
            // bds
            // 
            this.bds.DataMember = "DefProdInstZywZyw";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSProdukty";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pnlBaza
            // 
            this.pnlBaza.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlBaza.Controls.Add(this.cbxKategorie);
            this.pnlBaza.Controls.Add(this.lblBaza);
            this.pnlBaza.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBaza.Location = new System.Drawing.Point(0, 0);
            this.pnlBaza.Name = "pnlBaza";
            this.pnlBaza.Size = new System.Drawing.Size(580, 45);
            this.pnlBaza.TabIndex = 26;
            // 
            // cbxKategorie
            // 
            this.cbxKategorie.DataSource = this.bdsKategorie;
            this.cbxKategorie.DisplayMember = "Nazwa";
            this.cbxKategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxKategorie.FormattingEnabled = true;
            this.cbxKategorie.Location = new System.Drawing.Point(266, 11);
            this.cbxKategorie.Name = "cbxKategorie";
            this.cbxKategorie.Size = new System.Drawing.Size(302, 26);
            this.cbxKategorie.TabIndex = 1;
            this.cbxKategorie.ValueMember = "IdKategorii";
            this.cbxKategorie.SelectedIndexChanged += new System.EventHandler(this.cbxKategorie_SelectedIndexChanged);
            // 
            // bdsKategorie
            // 
            this.bdsKategorie.DataMember = "Kategorie";
            this.bdsKategorie.DataSource = this.ds;
            // 
            // lblBaza
            // 
            this.lblBaza.AutoSize = true;
            this.lblBaza.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblBaza.Location = new System.Drawing.Point(9, 13);
            this.lblBaza.Name = "lblBaza";
            this.lblBaza.Size = new System.Drawing.Size(253, 20);
            this.lblBaza.TabIndex = 0;
            this.lblBaza.Text = "Import produktów do kategorii:";
            // 
            // ImportFrm
            // 
            this.AcceptButton = this.ImportujBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(580, 547);
            this.Controls.Add(this.grdImport);
            this.Controls.Add(this.pnlBaza);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "ImportFrm";
            this.Text = "Import produktów";
            this.Shown += new System.EventHandler(this.ImportFrm_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.pnlBaza.ResumeLayout(false);
            this.pnlBaza.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategorie)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button ImportujBtn;
        public System.Windows.Forms.Button ZamknijBtn;
        private System.Windows.Forms.Panel panel2;
        private Infra.Formy.InfraFlexGrid grdImport;
        private System.Windows.Forms.BindingSource bds;
        private DSProdukty ds;
        private System.Windows.Forms.Panel pnlBaza;
        private System.Windows.Forms.Label lblBaza;
        private System.Windows.Forms.ComboBox cbxKategorie;
        private System.Windows.Forms.BindingSource bdsKategorie;
    }
}
