namespace Obiadek43
{
    partial class ZnajdzProduktFrm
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
            this.lblSzukaj = new System.Windows.Forms.Label();
            this.txtSzukaj = new System.Windows.Forms.TextBox();
            this.lstWyniki = new System.Windows.Forms.ListBox();
            this.btnWybierz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSzukaj
            // 
            this.lblSzukaj.AutoSize = true;
            this.lblSzukaj.Location = new System.Drawing.Point(12, 15);
            this.lblSzukaj.Name = "lblSzukaj";
            this.lblSzukaj.Text = "Nazwa zawiera:";
            // 
            // txtSzukaj
            // 
            this.txtSzukaj.Location = new System.Drawing.Point(110, 12);
            this.txtSzukaj.Name = "txtSzukaj";
            this.txtSzukaj.Size = new System.Drawing.Size(262, 20);
            this.txtSzukaj.TabIndex = 0;
            this.txtSzukaj.TextChanged += new System.EventHandler(this.txtSzukaj_TextChanged);
            // 
            // lstWyniki
            // 
            this.lstWyniki.Location = new System.Drawing.Point(12, 42);
            this.lstWyniki.Name = "lstWyniki";
            this.lstWyniki.Size = new System.Drawing.Size(360, 264);
            this.lstWyniki.TabIndex = 1;
            this.lstWyniki.DoubleClick += new System.EventHandler(this.btnWybierz_Click);
            // 
            // btnWybierz
            // 
            this.btnWybierz.Location = new System.Drawing.Point(186, 315);
            this.btnWybierz.Name = "btnWybierz";
            this.btnWybierz.Size = new System.Drawing.Size(90, 27);
            this.btnWybierz.TabIndex = 2;
            this.btnWybierz.Text = "Wybierz";
            this.btnWybierz.Click += new System.EventHandler(this.btnWybierz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(282, 315);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(90, 27);
            this.btnZamknij.TabIndex = 3;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // ZnajdzProduktFrm
            // 
            this.AcceptButton = this.btnWybierz;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(384, 354);
            this.Controls.Add(this.lblSzukaj);
            this.Controls.Add(this.txtSzukaj);
            this.Controls.Add(this.lstWyniki);
            this.Controls.Add(this.btnWybierz);
            this.Controls.Add(this.btnZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZnajdzProduktFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Szukaj produktu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblSzukaj;
        private System.Windows.Forms.TextBox txtSzukaj;
        private System.Windows.Forms.ListBox lstWyniki;
        private System.Windows.Forms.Button btnWybierz;
        private System.Windows.Forms.Button btnZamknij;
    }
}
