namespace Obiadek43
{
    partial class GrupyPosilkowDMFrm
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
            this.lblIdGrupy = new System.Windows.Forms.Label();
            this.txtIdGrupy = new Infra.Formy.InfraNumericEdit();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.pnlZywnosc = new System.Windows.Forms.Panel();
            this.lblGrupaNorm = new System.Windows.Forms.Label();
            this.cbxGrupaNorm = new System.Windows.Forms.ComboBox();
            this.lblProc = new System.Windows.Forms.Label();
            this.txtProc = new Infra.Formy.InfraNumericEdit();
            this.lblDzieci = new System.Windows.Forms.Label();
            this.txtDzieci = new Infra.Formy.InfraNumericEdit();
            this.lblPersonel = new System.Windows.Forms.Label();
            this.txtPersonel = new Infra.Formy.InfraNumericEdit();
            this.lblPozost = new System.Windows.Forms.Label();
            this.txtPozost = new Infra.Formy.InfraNumericEdit();
            this.lblRozklad = new System.Windows.Forms.Label();
            this.txtRozklad = new System.Windows.Forms.TextBox();
            this.ZapiszBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.pnlZywnosc.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIdGrupy
            // 
            this.lblIdGrupy.AutoSize = true;
            this.lblIdGrupy.Location = new System.Drawing.Point(12, 18);
            this.lblIdGrupy.Name = "lblIdGrupy";
            this.lblIdGrupy.Text = "Numer:";
            // 
            // txtIdGrupy
            // 
            this.txtIdGrupy.Location = new System.Drawing.Point(200, 15);
            this.txtIdGrupy.Name = "txtIdGrupy";
            this.txtIdGrupy.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtIdGrupy.Size = new System.Drawing.Size(80, 24);
            this.txtIdGrupy.TabIndex = 0;
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 53);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Text = "Nazwa grupy:";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(200, 50);
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(260, 24);
            this.txtNazwa.TabIndex = 1;
            // 
            // pnlZywnosc
            // 
            this.pnlZywnosc.Controls.Add(this.lblGrupaNorm);
            this.pnlZywnosc.Controls.Add(this.cbxGrupaNorm);
            this.pnlZywnosc.Controls.Add(this.lblProc);
            this.pnlZywnosc.Controls.Add(this.txtProc);
            this.pnlZywnosc.Controls.Add(this.lblDzieci);
            this.pnlZywnosc.Controls.Add(this.txtDzieci);
            this.pnlZywnosc.Controls.Add(this.lblPersonel);
            this.pnlZywnosc.Controls.Add(this.txtPersonel);
            this.pnlZywnosc.Controls.Add(this.lblPozost);
            this.pnlZywnosc.Controls.Add(this.txtPozost);
            this.pnlZywnosc.Controls.Add(this.lblRozklad);
            this.pnlZywnosc.Controls.Add(this.txtRozklad);
            this.pnlZywnosc.Location = new System.Drawing.Point(0, 85);
            this.pnlZywnosc.Name = "pnlZywnosc";
            this.pnlZywnosc.Size = new System.Drawing.Size(475, 210);
            this.pnlZywnosc.TabIndex = 2;
            // 
            // lblGrupaNorm
            // 
            this.lblGrupaNorm.AutoSize = true;
            this.lblGrupaNorm.Location = new System.Drawing.Point(12, 3);
            this.lblGrupaNorm.Name = "lblGrupaNorm";
            this.lblGrupaNorm.Text = "Grupa norm:";
            // 
            // cbxGrupaNorm
            // 
            this.cbxGrupaNorm.DisplayMember = "NazwaGrupyNorm";
            this.cbxGrupaNorm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupaNorm.Location = new System.Drawing.Point(200, 0);
            this.cbxGrupaNorm.Name = "cbxGrupaNorm";
            this.cbxGrupaNorm.Size = new System.Drawing.Size(260, 26);
            this.cbxGrupaNorm.TabIndex = 0;
            this.cbxGrupaNorm.ValueMember = "GrupaNorm";
            // 
            // lblProc
            // 
            this.lblProc.AutoSize = true;
            this.lblProc.Location = new System.Drawing.Point(12, 38);
            this.lblProc.Name = "lblProc";
            this.lblProc.Text = "% dziennego spożycia:";
            // 
            // txtProc
            // 
            this.txtProc.Location = new System.Drawing.Point(200, 35);
            this.txtProc.Name = "txtProc";
            this.txtProc.ReadOnly = true;
            this.txtProc.Size = new System.Drawing.Size(80, 24);
            this.txtProc.TabStop = false;
            // 
            // lblDzieci
            // 
            this.lblDzieci.AutoSize = true;
            this.lblDzieci.Location = new System.Drawing.Point(12, 73);
            this.lblDzieci.Name = "lblDzieci";
            this.lblDzieci.Text = "Domyślnie dzieci:";
            // 
            // txtDzieci
            // 
            this.txtDzieci.Location = new System.Drawing.Point(200, 70);
            this.txtDzieci.Name = "txtDzieci";
            this.txtDzieci.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtDzieci.Size = new System.Drawing.Size(80, 24);
            this.txtDzieci.TabIndex = 1;
            // 
            // lblPersonel
            // 
            this.lblPersonel.AutoSize = true;
            this.lblPersonel.Location = new System.Drawing.Point(12, 108);
            this.lblPersonel.Name = "lblPersonel";
            this.lblPersonel.Text = "Personel:";
            // 
            // txtPersonel
            // 
            this.txtPersonel.Location = new System.Drawing.Point(200, 105);
            this.txtPersonel.Name = "txtPersonel";
            this.txtPersonel.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtPersonel.Size = new System.Drawing.Size(80, 24);
            this.txtPersonel.TabIndex = 2;
            // 
            // lblPozost
            // 
            this.lblPozost.AutoSize = true;
            this.lblPozost.Location = new System.Drawing.Point(12, 143);
            this.lblPozost.Name = "lblPozost";
            this.lblPozost.Text = "Pozostali:";
            // 
            // txtPozost
            // 
            this.txtPozost.Location = new System.Drawing.Point(200, 140);
            this.txtPozost.Name = "txtPozost";
            this.txtPozost.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtPozost.Size = new System.Drawing.Size(80, 24);
            this.txtPozost.TabIndex = 3;
            // 
            // lblRozklad
            // 
            this.lblRozklad.AutoSize = true;
            this.lblRozklad.Location = new System.Drawing.Point(12, 178);
            this.lblRozklad.Name = "lblRozklad";
            this.lblRozklad.Text = "Rozkład osób:";
            // 
            // txtRozklad
            // 
            this.txtRozklad.Location = new System.Drawing.Point(200, 175);
            this.txtRozklad.Name = "txtRozklad";
            this.txtRozklad.Size = new System.Drawing.Size(80, 24);
            this.txtRozklad.TabIndex = 4;
            // 
            // ZapiszBtn
            // 
            this.ZapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ZapiszBtn.Location = new System.Drawing.Point(264, 305);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(95, 30);
            this.ZapiszBtn.TabIndex = 3;
            this.ZapiszBtn.Text = "&Zapisz";
            this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.Location = new System.Drawing.Point(365, 305);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(95, 30);
            this.ZamknijBtn.TabIndex = 4;
            this.ZamknijBtn.Text = "Za&mknij";
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
            // 
            // GrupyPosilkowDMFrm
            // 
            this.AcceptButton = this.ZapiszBtn;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(475, 347);
            this.Controls.Add(this.lblIdGrupy);
            this.Controls.Add(this.txtIdGrupy);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.pnlZywnosc);
            this.Controls.Add(this.ZapiszBtn);
            this.Controls.Add(this.ZamknijBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrupyPosilkowDMFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Grupa posiłków";
            this.Shown += new System.EventHandler(this.GrupyPosilkowDMFrm_Shown);
            this.pnlZywnosc.ResumeLayout(false);
            this.pnlZywnosc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblIdGrupy;
        private Infra.Formy.InfraNumericEdit txtIdGrupy;
        private System.Windows.Forms.Label lblNazwa;
        private System.Windows.Forms.TextBox txtNazwa;
        private System.Windows.Forms.Panel pnlZywnosc;
        private System.Windows.Forms.Label lblGrupaNorm;
        private System.Windows.Forms.ComboBox cbxGrupaNorm;
        private System.Windows.Forms.Label lblProc;
        private Infra.Formy.InfraNumericEdit txtProc;
        private System.Windows.Forms.Label lblDzieci;
        private Infra.Formy.InfraNumericEdit txtDzieci;
        private System.Windows.Forms.Label lblPersonel;
        private Infra.Formy.InfraNumericEdit txtPersonel;
        private System.Windows.Forms.Label lblPozost;
        private Infra.Formy.InfraNumericEdit txtPozost;
        private System.Windows.Forms.Label lblRozklad;
        private System.Windows.Forms.TextBox txtRozklad;
        private System.Windows.Forms.Button ZapiszBtn;
        private System.Windows.Forms.Button ZamknijBtn;
    }
}
