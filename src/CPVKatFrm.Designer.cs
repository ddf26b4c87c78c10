namespace Obiadek43
{
    partial class CPVKatFrm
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
            this.lblNrCpv = new System.Windows.Forms.Label();
            this.txtNrCpv = new System.Windows.Forms.TextBox();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblOpis = new System.Windows.Forms.Label();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNrCpv
            // 
            this.lblNrCpv.AutoSize = true;
            this.lblNrCpv.Location = new System.Drawing.Point(12, 15);
            this.lblNrCpv.Name = "lblNrCpv";
            this.lblNrCpv.Text = "Numer CPV:";
            // 
            // txtNrCpv
            // 
            this.txtNrCpv.Location = new System.Drawing.Point(100, 12);
            this.txtNrCpv.MaxLength = 10;
            this.txtNrCpv.Name = "txtNrCpv";
            this.txtNrCpv.Size = new System.Drawing.Size(120, 20);
            this.txtNrCpv.TabIndex = 0;
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 44);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Text = "Nazwa:";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(100, 41);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(330, 20);
            this.txtNazwa.TabIndex = 1;
            // 
            // lblOpis
            // 
            this.lblOpis.AutoSize = true;
            this.lblOpis.Location = new System.Drawing.Point(12, 73);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Text = "Opis:";
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(100, 70);
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Size = new System.Drawing.Size(330, 60);
            this.txtOpis.TabIndex = 2;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(244, 142);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(90, 27);
            this.btnZapisz.TabIndex = 3;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(340, 142);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(90, 27);
            this.btnZamknij.TabIndex = 4;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // CPVKatFrm
            // 
            this.AcceptButton = this.btnZapisz;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(444, 181);
            this.Controls.Add(this.lblNrCpv);
            this.Controls.Add(this.txtNrCpv);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPVKatFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.CPVKatFrm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblNrCpv;
        private System.Windows.Forms.TextBox txtNrCpv;
        private System.Windows.Forms.Label lblNazwa;
        private System.Windows.Forms.TextBox txtNazwa;
        private System.Windows.Forms.Label lblOpis;
        private System.Windows.Forms.TextBox txtOpis;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Button btnZamknij;
    }
}
