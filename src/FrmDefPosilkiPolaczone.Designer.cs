namespace Obiadek43
{
    partial class FrmDefPosilkiPolaczone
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.UsunBtn = new System.Windows.Forms.Button();
            this.ZmienBtn = new System.Windows.Forms.Button();
            this.DodajBtn = new System.Windows.Forms.Button();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightCyan;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.UsunBtn);
            this.panel2.Controls.Add(this.ZmienBtn);
            this.panel2.Controls.Add(this.DodajBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 344);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 56);
            // 
            // UsunBtn
            // 
            this.UsunBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UsunBtn.BackColor = System.Drawing.SystemColors.Control;
            this.UsunBtn.Location = new System.Drawing.Point(786, 12);
            this.UsunBtn.Name = "UsunBtn";
            this.UsunBtn.Size = new System.Drawing.Size(100, 30);
            this.UsunBtn.TabStop = false;
            this.UsunBtn.Text = "&Usuń";
            this.UsunBtn.Click += new System.EventHandler(this.UsunBtn_Click);
            // 
            // ZmienBtn
            // 
            this.ZmienBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ZmienBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZmienBtn.Location = new System.Drawing.Point(680, 12);
            this.ZmienBtn.Name = "ZmienBtn";
            this.ZmienBtn.Size = new System.Drawing.Size(100, 30);
            this.ZmienBtn.TabStop = false;
            this.ZmienBtn.Text = "&Zmień";
            this.ZmienBtn.Click += new System.EventHandler(this.ZmienBtn_Click);
            // 
            // DodajBtn
            // 
            this.DodajBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DodajBtn.BackColor = System.Drawing.SystemColors.Control;
            this.DodajBtn.Location = new System.Drawing.Point(574, 12);
            this.DodajBtn.Name = "DodajBtn";
            this.DodajBtn.Size = new System.Drawing.Size(100, 30);
            this.DodajBtn.TabStop = false;
            this.DodajBtn.Text = "&Dodaj";
            this.DodajBtn.Click += new System.EventHandler(this.DodajBtn_Click);
            // 
            // dgMain
            // 
            this.dgMain.ColumnInfo = "Grupa1|Grupa posiłków|140;Posilek1|Posiłek (wydanie z magazynu)|210;Grupa2|Grupa powiązana|140;Posilek2|Posiłek powiązany|170;DataOd|Od|100;Do|Do|100";
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.Size = new System.Drawing.Size(900, 344);
            this.dgMain.TabIndex = 0;
            this.dgMain.DoubleClick += new System.EventHandler(this.ZmienBtn_Click);
            // 
            // FrmDefPosilkiPolaczone
            // 
            this.ClientSize = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FrmDefPosilkiPolaczone";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Posiłki połączone";
            this.Shown += new System.EventHandler(this.FrmDefPosilkiPolaczone_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button UsunBtn;
        private System.Windows.Forms.Button ZmienBtn;
        private System.Windows.Forms.Button DodajBtn;
        private Infra.Formy.InfraFlexGrid dgMain;
    }
}
