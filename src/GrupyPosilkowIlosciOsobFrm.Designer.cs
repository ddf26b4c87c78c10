namespace Obiadek43
{
    partial class GrupyPosilkowIlosciOsobFrm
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
            this.SuspendLayout();
            // 
            // lblDzieci
            // 
            this.lblDzieci.AutoSize = true;
            this.lblDzieci.Location = new System.Drawing.Point(12, 18);
            this.lblDzieci.Name = "lblDzieci";
            this.lblDzieci.Text = "Dzieci:";
            // 
            // txtDzieci
            // 
            this.txtDzieci.Location = new System.Drawing.Point(150, 15);
            this.txtDzieci.Name = "txtDzieci";
            this.txtDzieci.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtDzieci.Size = new System.Drawing.Size(80, 24);
            this.txtDzieci.TabIndex = 0;
            // 
            // lblPersonel
            // 
            this.lblPersonel.AutoSize = true;
            this.lblPersonel.Location = new System.Drawing.Point(12, 53);
            this.lblPersonel.Name = "lblPersonel";
            this.lblPersonel.Text = "Personel:";
            // 
            // txtPersonel
            // 
            this.txtPersonel.Location = new System.Drawing.Point(150, 50);
            this.txtPersonel.Name = "txtPersonel";
            this.txtPersonel.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtPersonel.Size = new System.Drawing.Size(80, 24);
            this.txtPersonel.TabIndex = 1;
            // 
            // lblPozost
            // 
            this.lblPozost.AutoSize = true;
            this.lblPozost.Location = new System.Drawing.Point(12, 88);
            this.lblPozost.Name = "lblPozost";
            this.lblPozost.Text = "Pozostali:";
            // 
            // txtPozost
            // 
            this.txtPozost.Location = new System.Drawing.Point(150, 85);
            this.txtPozost.Name = "txtPozost";
            this.txtPozost.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.None;
            this.txtPozost.Size = new System.Drawing.Size(80, 24);
            this.txtPozost.TabIndex = 2;
            // 
            // lblRozklad
            // 
            this.lblRozklad.AutoSize = true;
            this.lblRozklad.Location = new System.Drawing.Point(12, 123);
            this.lblRozklad.Name = "lblRozklad";
            this.lblRozklad.Text = "Rozkład osób:";
            // 
            // txtRozklad
            // 
            this.txtRozklad.Location = new System.Drawing.Point(150, 120);
            this.txtRozklad.Name = "txtRozklad";
            this.txtRozklad.Size = new System.Drawing.Size(80, 24);
            this.txtRozklad.TabIndex = 3;
            // 
            // ZapiszBtn
            // 
            this.ZapiszBtn.Location = new System.Drawing.Point(84, 162);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(95, 30);
            this.ZapiszBtn.TabIndex = 4;
            this.ZapiszBtn.Text = "&Zapisz";
            this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.Location = new System.Drawing.Point(185, 162);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(95, 30);
            this.ZamknijBtn.TabIndex = 5;
            this.ZamknijBtn.Text = "Za&mknij";
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
            // 
            // GrupyPosilkowIlosciOsobFrm
            // 
            this.AcceptButton = this.ZapiszBtn;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(295, 205);
            this.Controls.Add(this.lblDzieci);
            this.Controls.Add(this.txtDzieci);
            this.Controls.Add(this.lblPersonel);
            this.Controls.Add(this.txtPersonel);
            this.Controls.Add(this.lblPozost);
            this.Controls.Add(this.txtPozost);
            this.Controls.Add(this.lblRozklad);
            this.Controls.Add(this.txtRozklad);
            this.Controls.Add(this.ZapiszBtn);
            this.Controls.Add(this.ZamknijBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrupyPosilkowIlosciOsobFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Domyślne ilości jedzących";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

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
