namespace Obiadek43
{
    partial class ZmianaHasla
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
            this.StareHasloLbl = new System.Windows.Forms.Label();
            this.StareHasloTxt = new Infra.Formy.PasswordBox();
            this.NoweHasloLbl = new System.Windows.Forms.Label();
            this.NoweHasloTxt = new Infra.Formy.PasswordBox();
            this.PowtorzHasloLbl = new System.Windows.Forms.Label();
            this.PowtorzHasloTxt = new Infra.Formy.PasswordBox();
            this.ZapiszBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // StareHasloLbl
            // 
            this.StareHasloLbl.AutoSize = true;
            this.StareHasloLbl.Location = new System.Drawing.Point(12, 18);
            this.StareHasloLbl.Name = "StareHasloLbl";
            this.StareHasloLbl.Text = "Stare hasło:";
            // 
            // StareHasloTxt
            // 
            this.StareHasloTxt.Location = new System.Drawing.Point(120, 15);
            this.StareHasloTxt.Name = "StareHasloTxt";
            this.StareHasloTxt.Size = new System.Drawing.Size(170, 20);
            this.StareHasloTxt.TabIndex = 0;
            // 
            // NoweHasloLbl
            // 
            this.NoweHasloLbl.AutoSize = true;
            this.NoweHasloLbl.Location = new System.Drawing.Point(12, 48);
            this.NoweHasloLbl.Name = "NoweHasloLbl";
            this.NoweHasloLbl.Text = "Nowe hasło:";
            // 
            // NoweHasloTxt
            // 
            this.NoweHasloTxt.Location = new System.Drawing.Point(120, 45);
            this.NoweHasloTxt.Name = "NoweHasloTxt";
            this.NoweHasloTxt.Size = new System.Drawing.Size(170, 20);
            this.NoweHasloTxt.TabIndex = 1;
            // 
            // PowtorzHasloLbl
            // 
            this.PowtorzHasloLbl.AutoSize = true;
            this.PowtorzHasloLbl.Location = new System.Drawing.Point(12, 78);
            this.PowtorzHasloLbl.Name = "PowtorzHasloLbl";
            this.PowtorzHasloLbl.Text = "Powtórz hasło:";
            // 
            // PowtorzHasloTxt
            // 
            this.PowtorzHasloTxt.Location = new System.Drawing.Point(120, 75);
            this.PowtorzHasloTxt.Name = "PowtorzHasloTxt";
            this.PowtorzHasloTxt.Size = new System.Drawing.Size(170, 20);
            this.PowtorzHasloTxt.TabIndex = 2;
            // 
            // ZapiszBtn
            // 
            this.ZapiszBtn.Location = new System.Drawing.Point(104, 112);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(90, 27);
            this.ZapiszBtn.TabIndex = 3;
            this.ZapiszBtn.Text = "Zapisz";
            this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.Location = new System.Drawing.Point(200, 112);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(90, 27);
            this.ZamknijBtn.TabIndex = 4;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
            // 
            // ZmianaHasla
            // 
            this.AcceptButton = this.ZapiszBtn;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(305, 152);
            this.Controls.Add(this.StareHasloLbl);
            this.Controls.Add(this.StareHasloTxt);
            this.Controls.Add(this.NoweHasloLbl);
            this.Controls.Add(this.NoweHasloTxt);
            this.Controls.Add(this.PowtorzHasloLbl);
            this.Controls.Add(this.PowtorzHasloTxt);
            this.Controls.Add(this.ZapiszBtn);
            this.Controls.Add(this.ZamknijBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZmianaHasla";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zmiana hasła";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label StareHasloLbl;
        private Infra.Formy.PasswordBox StareHasloTxt;
        private System.Windows.Forms.Label NoweHasloLbl;
        private Infra.Formy.PasswordBox NoweHasloTxt;
        private System.Windows.Forms.Label PowtorzHasloLbl;
        private Infra.Formy.PasswordBox PowtorzHasloTxt;
        private System.Windows.Forms.Button ZapiszBtn;
        private System.Windows.Forms.Button ZamknijBtn;
    }
}
