namespace Obiadek43
{
    partial class DefPosilkowDMFrm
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
            this.lblTyp = new System.Windows.Forms.Label();
            this.txtTyp = new Infra.Formy.InfraNumericEdit();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblProc = new System.Windows.Forms.Label();
            this.txtProc = new Infra.Formy.InfraNumericEdit();
            this.ZapiszBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTyp
            // 
            this.lblTyp.AutoSize = true;
            this.lblTyp.Location = new System.Drawing.Point(12, 18);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Text = "Numer posiłku:";
            // 
            // txtTyp
            // 
            this.txtTyp.Location = new System.Drawing.Point(200, 15);
            this.txtTyp.Name = "txtTyp";
            this.txtTyp.ReadOnly = true;
            this.txtTyp.Size = new System.Drawing.Size(80, 24);
            this.txtTyp.TabStop = false;
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 53);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Text = "Nazwa posiłku:";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(200, 50);
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(260, 24);
            this.txtNazwa.TabIndex = 0;
            // 
            // lblProc
            // 
            this.lblProc.AutoSize = true;
            this.lblProc.Location = new System.Drawing.Point(12, 88);
            this.lblProc.Name = "lblProc";
            this.lblProc.Text = "% dziennego spożycia:";
            // 
            // txtProc
            // 
            this.txtProc.Location = new System.Drawing.Point(200, 85);
            this.txtProc.Name = "txtProc";
            this.txtProc.Size = new System.Drawing.Size(80, 24);
            this.txtProc.TabIndex = 1;
            // 
            // ZapiszBtn
            // 
            this.ZapiszBtn.Location = new System.Drawing.Point(264, 125);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(95, 30);
            this.ZapiszBtn.TabIndex = 2;
            this.ZapiszBtn.Text = "&Zapisz";
            this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.Location = new System.Drawing.Point(365, 125);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(95, 30);
            this.ZamknijBtn.TabIndex = 3;
            this.ZamknijBtn.Text = "Za&mknij";
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
            // 
            // DefPosilkowDMFrm
            // 
            this.AcceptButton = this.ZapiszBtn;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(475, 167);
            this.Controls.Add(this.lblTyp);
            this.Controls.Add(this.txtTyp);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.lblProc);
            this.Controls.Add(this.txtProc);
            this.Controls.Add(this.ZapiszBtn);
            this.Controls.Add(this.ZamknijBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefPosilkowDMFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Posiłek";
            this.Shown += new System.EventHandler(this.DefPosilkowDMFrm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblTyp;
        private Infra.Formy.InfraNumericEdit txtTyp;
        private System.Windows.Forms.Label lblNazwa;
        private System.Windows.Forms.TextBox txtNazwa;
        private System.Windows.Forms.Label lblProc;
        private Infra.Formy.InfraNumericEdit txtProc;
        private System.Windows.Forms.Button ZapiszBtn;
        private System.Windows.Forms.Button ZamknijBtn;
    }
}
