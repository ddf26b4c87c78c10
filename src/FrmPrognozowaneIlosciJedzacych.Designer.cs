namespace Obiadek43
{
    partial class FrmPrognozowaneIlosciJedzacych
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
            this.lblGrupa = new System.Windows.Forms.Label();
            this.cbxGrupa = new System.Windows.Forms.ComboBox();
            this.bdsGrupy = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Obiadek43.GrupyDefPosilkow();
            this.dgOkresy = new Infra.Formy.InfraFlexGrid();
            this.bdsOkresy = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblOd = new System.Windows.Forms.Label();
            this.dtpOd = new Infra.Formy.InfraDateEdit();
            this.lblDo = new System.Windows.Forms.Label();
            this.dtpDo = new Infra.Formy.InfraDateEdit();
            this.lblDzieci = new System.Windows.Forms.Label();
            this.txtDzieci = new Infra.Formy.InfraNumericEdit();
            this.lblPersonel = new System.Windows.Forms.Label();
            this.txtPersonel = new Infra.Formy.InfraNumericEdit();
            this.lblPozost = new System.Windows.Forms.Label();
            this.txtPozost = new Infra.Formy.InfraNumericEdit();
            this.lblRozklad = new System.Windows.Forms.Label();
            this.txtRozklad = new System.Windows.Forms.TextBox();
            this.ZapiszBtn = new System.Windows.Forms.Button();
            this.UsunBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOkresy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresy)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGrupa
            // 
            this.lblGrupa.AutoSize = true;
            this.lblGrupa.Location = new System.Drawing.Point(12, 15);
            this.lblGrupa.Name = "lblGrupa";
            this.lblGrupa.Text = "Grupa posiłków:";
            // 
            // cbxGrupa
            // 
            this.cbxGrupa.DataSource = this.bdsGrupy;
            this.cbxGrupa.DisplayMember = "NazwaGrupy";
            this.cbxGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupa.Location = new System.Drawing.Point(140, 12);
            this.cbxGrupa.Name = "cbxGrupa";
            this.cbxGrupa.Size = new System.Drawing.Size(300, 26);
            this.cbxGrupa.TabIndex = 0;
            this.cbxGrupa.ValueMember = "IdGrupy";
            // 
            // bdsGrupy
            // 
            this.bdsGrupy.DataMember = "GrupyPosilkow";
            this.bdsGrupy.DataSource = this.ds;
            // 
            // dgOkresy
            // 
            this.dgOkresy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgOkresy.ColumnInfo = "DataOd|Od|110;DataDo|Do|110;IloscDzieci|Dzieci|90;IloscPersonelu|Personel|90;IloscPozost|Pozostali|90;RozkladOsob|Rozkład osób|120";
            this.dgOkresy.DataSource = this.bdsOkresy;
            this.dgOkresy.Location = new System.Drawing.Point(0, 50);
            this.dgOkresy.Name = "dgOkresy";
            this.dgOkresy.Size = new System.Drawing.Size(700, 240);
            this.dgOkresy.TabIndex = 1;
            // 
            // bdsOkresy
            // 
            this.bdsOkresy.PositionChanged += new System.EventHandler(this.bdsOkresy_PositionChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightCyan;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lblOd);
            this.panel2.Controls.Add(this.dtpOd);
            this.panel2.Controls.Add(this.lblDo);
            this.panel2.Controls.Add(this.dtpDo);
            this.panel2.Controls.Add(this.lblDzieci);
            this.panel2.Controls.Add(this.txtDzieci);
            this.panel2.Controls.Add(this.lblPersonel);
            this.panel2.Controls.Add(this.txtPersonel);
            this.panel2.Controls.Add(this.lblPozost);
            this.panel2.Controls.Add(this.txtPozost);
            this.panel2.Controls.Add(this.lblRozklad);
            this.panel2.Controls.Add(this.txtRozklad);
            this.panel2.Controls.Add(this.ZapiszBtn);
            this.panel2.Controls.Add(this.UsunBtn);
            this.panel2.Controls.Add(this.ZamknijBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 290);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 110);
            this.panel2.TabIndex = 2;
            // 
            // lblOd
            // 
            this.lblOd.AutoSize = true;
            this.lblOd.Location = new System.Drawing.Point(10, 8);
            this.lblOd.Name = "lblOd";
            this.lblOd.Text = "Od:";
            // 
            // dtpOd
            // 
            this.dtpOd.CustomFormat = "yyyy-MM-dd";
            this.dtpOd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpOd.Location = new System.Drawing.Point(10, 30);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new System.Drawing.Size(130, 24);
            this.dtpOd.TabIndex = 0;
            // 
            // lblDo
            // 
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(150, 8);
            this.lblDo.Name = "lblDo";
            this.lblDo.Text = "Do:";
            // 
            // dtpDo
            // 
            this.dtpDo.CustomFormat = "yyyy-MM-dd";
            this.dtpDo.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpDo.Location = new System.Drawing.Point(150, 30);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new System.Drawing.Size(130, 24);
            this.dtpDo.TabIndex = 1;
            // 
            // lblDzieci
            // 
            this.lblDzieci.AutoSize = true;
            this.lblDzieci.Location = new System.Drawing.Point(290, 8);
            this.lblDzieci.Name = "lblDzieci";
            this.lblDzieci.Text = "Dzieci:";
            // 
            // txtDzieci
            // 
            this.txtDzieci.Location = new System.Drawing.Point(290, 30);
            this.txtDzieci.Name = "txtDzieci";
            this.txtDzieci.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtDzieci.Size = new System.Drawing.Size(80, 24);
            this.txtDzieci.TabIndex = 2;
            // 
            // lblPersonel
            // 
            this.lblPersonel.AutoSize = true;
            this.lblPersonel.Location = new System.Drawing.Point(380, 8);
            this.lblPersonel.Name = "lblPersonel";
            this.lblPersonel.Text = "Personel:";
            // 
            // txtPersonel
            // 
            this.txtPersonel.Location = new System.Drawing.Point(380, 30);
            this.txtPersonel.Name = "txtPersonel";
            this.txtPersonel.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtPersonel.Size = new System.Drawing.Size(80, 24);
            this.txtPersonel.TabIndex = 3;
            // 
            // lblPozost
            // 
            this.lblPozost.AutoSize = true;
            this.lblPozost.Location = new System.Drawing.Point(470, 8);
            this.lblPozost.Name = "lblPozost";
            this.lblPozost.Text = "Pozostali:";
            // 
            // txtPozost
            // 
            this.txtPozost.Location = new System.Drawing.Point(470, 30);
            this.txtPozost.Name = "txtPozost";
            this.txtPozost.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtPozost.Size = new System.Drawing.Size(80, 24);
            this.txtPozost.TabIndex = 4;
            // 
            // lblRozklad
            // 
            this.lblRozklad.AutoSize = true;
            this.lblRozklad.Location = new System.Drawing.Point(560, 8);
            this.lblRozklad.Name = "lblRozklad";
            this.lblRozklad.Text = "Rozkład osób:";
            // 
            // txtRozklad
            // 
            this.txtRozklad.Location = new System.Drawing.Point(560, 30);
            this.txtRozklad.Name = "txtRozklad";
            this.txtRozklad.Size = new System.Drawing.Size(80, 24);
            this.txtRozklad.TabIndex = 5;
            // 
            // ZapiszBtn
            // 
            this.ZapiszBtn.Location = new System.Drawing.Point(380, 66);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(95, 30);
            this.ZapiszBtn.TabIndex = 6;
            this.ZapiszBtn.Text = "&Zapisz";
            this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);
            // 
            // UsunBtn
            // 
            this.UsunBtn.Location = new System.Drawing.Point(481, 66);
            this.UsunBtn.Name = "UsunBtn";
            this.UsunBtn.Size = new System.Drawing.Size(95, 30);
            this.UsunBtn.TabIndex = 7;
            this.UsunBtn.Text = "&Usuń";
            this.UsunBtn.Click += new System.EventHandler(this.UsunBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.Location = new System.Drawing.Point(582, 66);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(95, 30);
            this.ZamknijBtn.TabIndex = 8;
            this.ZamknijBtn.Text = "Za&mknij";
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
            // 
            // FrmPrognozowaneIlosciJedzacych
            // 
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.lblGrupa);
            this.Controls.Add(this.cbxGrupa);
            this.Controls.Add(this.dgOkresy);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FrmPrognozowaneIlosciJedzacych";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prognozowane ilości jedzących";
            this.Shown += new System.EventHandler(this.FrmPrognozowaneIlosciJedzacych_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOkresy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresy)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblGrupa;
        private System.Windows.Forms.ComboBox cbxGrupa;
        private System.Windows.Forms.BindingSource bdsGrupy;
        private GrupyDefPosilkow ds;
        private Infra.Formy.InfraFlexGrid dgOkresy;
        private System.Windows.Forms.BindingSource bdsOkresy;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblOd;
        private Infra.Formy.InfraDateEdit dtpOd;
        private System.Windows.Forms.Label lblDo;
        private Infra.Formy.InfraDateEdit dtpDo;
        private System.Windows.Forms.Label lblDzieci;
        private Infra.Formy.InfraNumericEdit txtDzieci;
        private System.Windows.Forms.Label lblPersonel;
        private Infra.Formy.InfraNumericEdit txtPersonel;
        private System.Windows.Forms.Label lblPozost;
        private Infra.Formy.InfraNumericEdit txtPozost;
        private System.Windows.Forms.Label lblRozklad;
        private System.Windows.Forms.TextBox txtRozklad;
        private System.Windows.Forms.Button ZapiszBtn;
        private System.Windows.Forms.Button UsunBtn;
        private System.Windows.Forms.Button ZamknijBtn;
    }
}
