using Infra.Formy;
using System;
using System.Windows.Forms;

using Infra.Narzedzia;
using Obiadek43;
using System.Drawing;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Login dialog run before the main program. The caller reads logowanieOK and rejestruj after
    /// it closes. Only one of them ends true: logowanieOK after a successful login, rejestruj when
    /// the user chose to register the database.
    /// </summary>
    public class IntroFrm : Form
    {
        public Button ZmienHasloBtn;
        public Button ZamknijBtn;
        public Button DalejBtn;
        public PictureBox Image1;
        public Label HasloLbl;
        public Label lblProductName;
        private PasswordBox HasloTxt;
        private TextBox tbxPodmiot;
        public Label label1;
        private DateTimePicker datData;
        private PictureBox pictureBox;
        public Label label2;

        public bool logowanieOK = false;
        public bool rejestruj = false;

        public IntroFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is TopMost with no control box. Only Zakończ, Escape (CancelButton) or a
        /// successful Dalej close it, and Enter triggers Dalej (AcceptButton).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntroFrm));
            ZmienHasloBtn = new System.Windows.Forms.Button();
            ZamknijBtn = new System.Windows.Forms.Button();
            DalejBtn = new System.Windows.Forms.Button();
            HasloLbl = new System.Windows.Forms.Label();
            lblProductName = new System.Windows.Forms.Label();
            HasloTxt = new Infra.Formy.PasswordBox();
            tbxPodmiot = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            datData = new System.Windows.Forms.DateTimePicker();
            pictureBox = new System.Windows.Forms.PictureBox();
            Image1 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Image1).BeginInit();
            this.SuspendLayout();
            // 
            // ZmienHasloBtn
            // 
            ZmienHasloBtn.BackColor = System.Drawing.SystemColors.Control;
            ZmienHasloBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ZmienHasloBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            ZmienHasloBtn.Location = new System.Drawing.Point(378, 295);
            ZmienHasloBtn.Name = "ZmienHasloBtn";
            ZmienHasloBtn.Size = new System.Drawing.Size(124, 31);
            ZmienHasloBtn.TabIndex = 4;
            ZmienHasloBtn.TabStop = false;
            ZmienHasloBtn.Text = "Zmień hasło";
            ZmienHasloBtn.UseVisualStyleBackColor = false;
            ZmienHasloBtn.Click += new System.EventHandler(ZmienHasloBtn_Click);
            // 
            // ZamknijBtn
            // 
            ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ZamknijBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            ZamknijBtn.Location = new System.Drawing.Point(378, 354);
            ZamknijBtn.Name = "ZamknijBtn";
            ZamknijBtn.Size = new System.Drawing.Size(124, 31);
            ZamknijBtn.TabIndex = 5;
            ZamknijBtn.Text = "Zakończ";
            ZamknijBtn.UseVisualStyleBackColor = false;
            ZamknijBtn.Click += new System.EventHandler(ZamknijBtn_Click);
            // 
            // DalejBtn
            // 
            DalejBtn.BackColor = System.Drawing.SystemColors.Control;
            DalejBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            DalejBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            DalejBtn.Location = new System.Drawing.Point(274, 354);
            DalejBtn.Name = "DalejBtn";
            DalejBtn.Size = new System.Drawing.Size(96, 31);
            DalejBtn.TabIndex = 6;
            DalejBtn.Text = "Dalej >>";
            DalejBtn.UseVisualStyleBackColor = false;
            DalejBtn.Click += new System.EventHandler(DalejBtn_Click);
            // 
            // HasloLbl
            // 
            HasloLbl.AutoSize = true;
            HasloLbl.BackColor = System.Drawing.SystemColors.Control;
            HasloLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            HasloLbl.ForeColor = System.Drawing.SystemColors.ControlText;
            HasloLbl.Location = new System.Drawing.Point(14, 298);
            HasloLbl.Name = "HasloLbl";
            HasloLbl.Size = new System.Drawing.Size(51, 18);
            HasloLbl.TabIndex = 15;
            HasloLbl.Text = "Hasło:";
            HasloLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProductName
            // 
            lblProductName.BackColor = System.Drawing.SystemColors.Control;
            lblProductName.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblProductName.ForeColor = System.Drawing.SystemColors.ControlText;
            lblProductName.Location = new System.Drawing.Point(3, 10);
            lblProductName.Name = "lblProductName";
            lblProductName.Size = new System.Drawing.Size(474, 32);
            lblProductName.TabIndex = 4;
            lblProductName.Text = "Product";
            lblProductName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // HasloTxt
            // 
            this.HasloTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.HasloTxt.Location = new System.Drawing.Point(87, 295);
            this.HasloTxt.Name = "HasloTxt";
            this.HasloTxt.Size = new System.Drawing.Size(211, 24);
            this.HasloTxt.TabIndex = 1;
            // 
            // tbxPodmiot
            // 
            this.tbxPodmiot.Location = new System.Drawing.Point(87, 325);
            this.tbxPodmiot.Name = "tbxPodmiot";
            this.tbxPodmiot.Size = new System.Drawing.Size(58, 24);
            this.tbxPodmiot.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(13, 328);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 18);
            this.label1.TabIndex = 26;
            this.label1.Text = "Podmiot:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // datData
            // 
            this.datData.CustomFormat = " yyyy-MM-dd ddd";
            this.datData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datData.Location = new System.Drawing.Point(87, 356);
            this.datData.Margin = new System.Windows.Forms.Padding(4);
            this.datData.Name = "datData";
            this.datData.Size = new System.Drawing.Size(165, 24);
            this.datData.TabIndex = 3;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Obiadek43.Properties.Resources.Kucharz43;
            this.pictureBox.Location = new System.Drawing.Point(27, 54);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(273, 219);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 24;
            this.pictureBox.TabStop = false;
            // 
            // Image1
            // 
            this.Image1.BackColor = System.Drawing.SystemColors.Control;
            this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
            this.Image1.Location = new System.Drawing.Point(324, 54);
            this.Image1.Name = "Image1";
            this.Image1.Size = new System.Drawing.Size(178, 168);
            this.Image1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Image1.TabIndex = 21;
            this.Image1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(14, 354);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 18);
            this.label2.TabIndex = 27;
            this.label2.Text = "Data:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IntroFrm
            // 
            this.AcceptButton = DalejBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(514, 389);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.datData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxPodmiot);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.HasloTxt);
            this.Controls.Add(ZmienHasloBtn);
            this.Controls.Add(ZamknijBtn);
            this.Controls.Add(DalejBtn);
            this.Controls.Add(this.Image1);
            this.Controls.Add(HasloLbl);
            this.Controls.Add(lblProductName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntroFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.IntroFrm_Shown);
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)Image1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void IntroFrm_Shown(System.Object sender, System.EventArgs e)
        {
            Module1.Rejestracja = 0;
            lblProductName.Text = "Obiadek " + Module1.WERSJA_PROGRAMU;
            tbxPodmiot.Text = Module1.podmiot.ToString();
            try
            {
                // The number saved in the settings file overrides Module1.podmiot. If reading
                // fails, the value from Module1 stays in the box.
                tbxPodmiot.Text = ObslugaSettingsFile.OdczytajKlucz("Obiadek", "Obiadek43", "podmiot");
            }
            catch
            { }
            // The working date is reset to today each time the form is shown.
            datData.Value = System.DateTime.Today;
        }
        private async void DalejBtn_Click(System.Object sender, System.EventArgs e)
        {
            int nrPodmiotu = 0;
            // TryParse leaves 0 on failure, so empty, non-numeric and "0" input are all rejected
            // by the same check.
            int.TryParse(tbxPodmiot.Text, out nrPodmiotu);
            if (nrPodmiotu == 0)
            {
                System.Windows.Forms.MessageBox.Show("Podaj nr podmiotu.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Module1.podmiot = nrPodmiotu;

            //*** INFRA 
            Module1.INFRA = HasloTxt.Text == "<MASTER_PASSWORD_1>" || HasloTxt.Text == "<MASTER_PASSWORD_2>";
            bool infra = Module1.INFRA;
            if (infra)
            {
                Module1.OperINFRA = HasloTxt.Text == "<MASTER_PASSWORD_1>" ? "HF" : "GD";
            }
            // Only INFRA logins pass the typed text to SprawdzPodmiot. Other logins pass an empty
            // string, and their password is compared with HasloPodm below.
            logowanieOK = infra ? await Bezpieczenstwo.SprawdzPodmiot(nrPodmiotu, HasloTxt.Text) : await Bezpieczenstwo.SprawdzPodmiot(nrPodmiotu, "");
            if (!logowanieOK)
            {
                // A false result is read as an unregistered database. Yes closes with logowanieOK
                // false and rejestruj true.
                if (MessageBox.Show($"Czy chcesz zarejestrować bazę danych dla podmiotu nr {nrPodmiotu}?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    rejestruj = true;
                    Close();
                }
                return;
            }

            // HasloPodm is read only after SprawdzPodmiot succeeded for this podmiot.
            string hasloPodm = (await Podmioty.DajObiekt()).HasloPodm;
            if (!infra && HasloTxt.Text != hasloPodm)
            {
                MessageBox.Show("Niepoprawne hasło do bazy danych!", (string)null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                HasloTxt.Text = "";
                HasloTxt.Focus();
                return;
            }
            logowanieOK = Module1.INFRA || HasloTxt.Text == hasloPodm;
            if (!logowanieOK)
            {
                MessageBox.Show("Niepoprawne hasło do bazy danych!", (string)null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                HasloTxt.Text = "";
                HasloTxt.Focus();
                return;
            }
            // The podmiot is saved only after a successful login, so the next start fills it in.
            ObslugaSettingsFile.ZapiszKlucz("Obiadek", "Obiadek43", "podmiot", Module1.podmiot.ToString());
            // Only the date part is kept as the program's working date.
            Module1.BIEZACA_DATA = datData.Value.Date;
            Close();
        }
        private void ZamknijBtn_Click(System.Object sender, System.EventArgs e)
        {
            // A Dalej attempt that failed on the password can leave logowanieOK true, so it is
            // reset here.
            logowanieOK = false;
            Close();
        }
        private async void ZmienHasloBtn_Click(System.Object sender, System.EventArgs e)
        {
            int nrPodmiotu = 0;
            int.TryParse(tbxPodmiot.Text, out nrPodmiotu);
            if (nrPodmiotu == 0)
            {
                MessageBox.Show("Podaj nr podmiotu");
                return;
            }
            // Changing the password needs a registered database, checked without a password.
            logowanieOK = await Bezpieczenstwo.SprawdzPodmiot(nrPodmiotu, "");
            if (!logowanieOK)
            {
                MessageBox.Show("Baza danych nie jest jeszcze zarejestrowana");
                return;
            }

            // The form is hidden while ZmianaHasla is open, and its position is put back
            // afterwards.
            Point oldLocalizacja = this.Location;
            this.Location = new Point(0, 0);

            this.Visible = false;
            using (ZmianaHasla zmianaH = new ZmianaHasla())
            {
                zmianaH.ShowDialog();
            }
            this.Visible = true;

            Location = oldLocalizacja;
        }
    }
}
