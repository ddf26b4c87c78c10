namespace Obiadek43
{
    partial class RejestracjaFrm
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
            this.KodLbl = new System.Windows.Forms.Label();
            this.KodTxt = new System.Windows.Forms.TextBox();
            this.RejestrujBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // KodLbl
            // 
            this.KodLbl.AutoSize = true;
            this.KodLbl.Location = new System.Drawing.Point(12, 18);
            this.KodLbl.Name = "KodLbl";
            this.KodLbl.Text = "Kod jednorazowy:";
            // 
            // KodTxt
            // 
            this.KodTxt.Location = new System.Drawing.Point(140, 15);
            this.KodTxt.Name = "KodTxt";
            this.KodTxt.Size = new System.Drawing.Size(150, 20);
            this.KodTxt.TabIndex = 0;
            // 
            // RejestrujBtn
            // 
            this.RejestrujBtn.Location = new System.Drawing.Point(110, 55);
            this.RejestrujBtn.Name = "RejestrujBtn";
            this.RejestrujBtn.Size = new System.Drawing.Size(90, 27);
            this.RejestrujBtn.TabIndex = 1;
            this.RejestrujBtn.Text = "Rejestruj";
            this.RejestrujBtn.Click += new System.EventHandler(this.RejestrujBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.Location = new System.Drawing.Point(206, 55);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(90, 27);
            this.ZamknijBtn.TabIndex = 2;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
            // 
            // RejestracjaFrm
            // 
            this.AcceptButton = this.RejestrujBtn;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(310, 95);
            this.Controls.Add(this.KodLbl);
            this.Controls.Add(this.KodTxt);
            this.Controls.Add(this.RejestrujBtn);
            this.Controls.Add(this.ZamknijBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RejestracjaFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label KodLbl;
        private System.Windows.Forms.TextBox KodTxt;
        private System.Windows.Forms.Button RejestrujBtn;
        private System.Windows.Forms.Button ZamknijBtn;
    }
}
