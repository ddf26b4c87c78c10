namespace Obiadek43
{
    partial class UmowyRamoweDMFrm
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
            this.lblIdUmowy = new System.Windows.Forms.Label();
            this.txtIdUmowy = new System.Windows.Forms.TextBox();
            this.lblNazwaSkr = new System.Windows.Forms.Label();
            this.txtNazwaSkr = new System.Windows.Forms.TextBox();
            this.lblOpis = new System.Windows.Forms.Label();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.lblOd = new System.Windows.Forms.Label();
            this.datOD = new System.Windows.Forms.DateTimePicker();
            this.lblDo = new System.Windows.Forms.Label();
            this.datDO = new System.Windows.Forms.DateTimePicker();
            this.lblWartBrutto = new System.Windows.Forms.Label();
            this.numWartBrutto = new Infra.Formy.InfraNumericEdit();
            this.lblLiczbaDni = new System.Windows.Forms.Label();
            this.numLiczbaDni = new Infra.Formy.InfraNumericEdit();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIdUmowy
            // 
            this.lblIdUmowy.AutoSize = true;
            this.lblIdUmowy.Location = new System.Drawing.Point(12, 15);
            this.lblIdUmowy.Name = "lblIdUmowy";
            this.lblIdUmowy.Text = "Numer umowy:";
            // 
            // txtIdUmowy
            // 
            this.txtIdUmowy.Location = new System.Drawing.Point(130, 12);
            this.txtIdUmowy.Name = "txtIdUmowy";
            this.txtIdUmowy.Size = new System.Drawing.Size(180, 20);
            this.txtIdUmowy.TabIndex = 0;
            // 
            // lblNazwaSkr
            // 
            this.lblNazwaSkr.AutoSize = true;
            this.lblNazwaSkr.Location = new System.Drawing.Point(12, 44);
            this.lblNazwaSkr.Name = "lblNazwaSkr";
            this.lblNazwaSkr.Text = "Nazwa skrócona:";
            // 
            // txtNazwaSkr
            // 
            this.txtNazwaSkr.Location = new System.Drawing.Point(130, 41);
            this.txtNazwaSkr.Name = "txtNazwaSkr";
            this.txtNazwaSkr.Size = new System.Drawing.Size(300, 20);
            this.txtNazwaSkr.TabIndex = 1;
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
            this.txtOpis.Location = new System.Drawing.Point(130, 70);
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Size = new System.Drawing.Size(300, 50);
            this.txtOpis.TabIndex = 2;
            // 
            // lblOd
            // 
            this.lblOd.AutoSize = true;
            this.lblOd.Location = new System.Drawing.Point(12, 133);
            this.lblOd.Name = "lblOd";
            this.lblOd.Text = "Obowiązuje od:";
            // 
            // datOD
            // 
            this.datOD.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datOD.Location = new System.Drawing.Point(130, 130);
            this.datOD.Name = "datOD";
            this.datOD.Size = new System.Drawing.Size(120, 20);
            this.datOD.TabIndex = 3;
            // 
            // lblDo
            // 
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(260, 133);
            this.lblDo.Name = "lblDo";
            this.lblDo.Text = "do:";
            // 
            // datDO
            // 
            this.datDO.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datDO.Location = new System.Drawing.Point(290, 130);
            this.datDO.Name = "datDO";
            this.datDO.Size = new System.Drawing.Size(120, 20);
            this.datDO.TabIndex = 4;
            // 
            // lblWartBrutto
            // 
            this.lblWartBrutto.AutoSize = true;
            this.lblWartBrutto.Location = new System.Drawing.Point(12, 162);
            this.lblWartBrutto.Name = "lblWartBrutto";
            this.lblWartBrutto.Text = "Wartość brutto:";
            // 
            // numWartBrutto
            // 
            this.numWartBrutto.Location = new System.Drawing.Point(130, 159);
            this.numWartBrutto.Name = "numWartBrutto";
            this.numWartBrutto.Size = new System.Drawing.Size(120, 20);
            this.numWartBrutto.TabIndex = 5;
            // 
            // lblLiczbaDni
            // 
            this.lblLiczbaDni.AutoSize = true;
            this.lblLiczbaDni.Location = new System.Drawing.Point(12, 191);
            this.lblLiczbaDni.Name = "lblLiczbaDni";
            this.lblLiczbaDni.Text = "Liczba dni żywienia:";
            // 
            // numLiczbaDni
            // 
            this.numLiczbaDni._CyfrPoPrzecinku = 0;
            this.numLiczbaDni.Location = new System.Drawing.Point(130, 188);
            this.numLiczbaDni.Name = "numLiczbaDni";
            this.numLiczbaDni.Size = new System.Drawing.Size(60, 20);
            this.numLiczbaDni.TabIndex = 6;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(244, 222);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(90, 27);
            this.btnZapisz.TabIndex = 7;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(340, 222);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(90, 27);
            this.btnZamknij.TabIndex = 8;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // UmowyRamoweDMFrm
            // 
            this.AcceptButton = this.btnZapisz;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(444, 261);
            this.Controls.Add(this.lblIdUmowy);
            this.Controls.Add(this.txtIdUmowy);
            this.Controls.Add(this.lblNazwaSkr);
            this.Controls.Add(this.txtNazwaSkr);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.datOD);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.datDO);
            this.Controls.Add(this.lblWartBrutto);
            this.Controls.Add(this.numWartBrutto);
            this.Controls.Add(this.lblLiczbaDni);
            this.Controls.Add(this.numLiczbaDni);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UmowyRamoweDMFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblIdUmowy;
        private System.Windows.Forms.TextBox txtIdUmowy;
        private System.Windows.Forms.Label lblNazwaSkr;
        private System.Windows.Forms.TextBox txtNazwaSkr;
        private System.Windows.Forms.Label lblOpis;
        private System.Windows.Forms.TextBox txtOpis;
        private System.Windows.Forms.Label lblOd;
        private System.Windows.Forms.DateTimePicker datOD;
        private System.Windows.Forms.Label lblDo;
        private System.Windows.Forms.DateTimePicker datDO;
        private System.Windows.Forms.Label lblWartBrutto;
        private Infra.Formy.InfraNumericEdit numWartBrutto;
        private System.Windows.Forms.Label lblLiczbaDni;
        private Infra.Formy.InfraNumericEdit numLiczbaDni;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Button btnZamknij;
    }
}
