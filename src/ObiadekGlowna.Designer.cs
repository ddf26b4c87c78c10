namespace Obiadek43
{
    partial class ObiadekGlowna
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
            this.menu = new System.Windows.Forms.MenuStrip();
            this.mnuProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKartoteki = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDostawy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMagazyn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydanie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPosilkiZPlanu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStanPoczatkowy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPoprawZaokraglenia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaporty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPomoc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNadzor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZakoncz = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBazaProduktow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSzukajProduktu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGramatury = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKategorieCPV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUmowyRamowe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGrupyPosilkow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrognozowaneIlosci = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPosilkiPolaczone = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDostawcy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUmowyDostawcow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObrotyDostawcow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJPKMagazyn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKomunikaty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPytania = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlGora = new System.Windows.Forms.Panel();
            this.lblData = new System.Windows.Forms.Label();
            this.datRobocza = new System.Windows.Forms.DateTimePicker();
            this.lblGrupa = new System.Windows.Forms.Label();
            this.cbxGrupa = new System.Windows.Forms.ComboBox();
            this.lblPosilek = new System.Windows.Forms.Label();
            this.cbxPosilek = new System.Windows.Forms.ComboBox();
            this.MagTree = new System.Windows.Forms.TreeView();
            this.pasekStanu = new System.Windows.Forms.StatusStrip();
            this.lblStan = new System.Windows.Forms.ToolStripStatusLabel();
            this.menu.SuspendLayout();
            this.pnlGora.SuspendLayout();
            this.pasekStanu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuProgram, this.mnuKartoteki, this.mnuDostawy, this.mnuMagazyn, this.mnuRaporty, this.mnuPomoc, this.mnuNadzor });
            this.menu.Name = "menu";
            // 
            // mnuProgram
            // 
            this.mnuProgram.Name = "mnuProgram";
            this.mnuProgram.Text = "Program";
            this.mnuProgram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuZakoncz });
            this.mnuZakoncz.Name = "mnuZakoncz";
            this.mnuZakoncz.Text = "Zakończ";
            this.mnuZakoncz.Click += new System.EventHandler(this.mnuZakoncz_Click);
            // 
            // mnuKartoteki
            // 
            this.mnuKartoteki.Name = "mnuKartoteki";
            this.mnuKartoteki.Text = "Kartoteki";
            this.mnuKartoteki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuBazaProduktow, this.mnuSzukajProduktu, this.mnuGramatury, this.mnuKategorieCPV, this.mnuUmowyRamowe, new System.Windows.Forms.ToolStripSeparator(), this.mnuGrupyPosilkow, this.mnuPrognozowaneIlosci, this.mnuPosilkiPolaczone });
            this.mnuBazaProduktow.Name = "mnuBazaProduktow";
            this.mnuBazaProduktow.Text = "Baza produktów...";
            this.mnuBazaProduktow.Click += new System.EventHandler(this.mnuBazaProduktow_Click);
            this.mnuSzukajProduktu.Name = "mnuSzukajProduktu";
            this.mnuSzukajProduktu.Text = "Szukaj produktu...";
            this.mnuSzukajProduktu.Click += new System.EventHandler(this.mnuSzukajProduktu_Click);
            this.mnuGramatury.Name = "mnuGramatury";
            this.mnuGramatury.Text = "Gramatury...";
            this.mnuGramatury.Click += new System.EventHandler(this.mnuGramatury_Click);
            this.mnuKategorieCPV.Name = "mnuKategorieCPV";
            this.mnuKategorieCPV.Text = "Kategorie CPV...";
            this.mnuKategorieCPV.Click += new System.EventHandler(this.mnuKategorieCPV_Click);
            this.mnuUmowyRamowe.Name = "mnuUmowyRamowe";
            this.mnuUmowyRamowe.Text = "Umowy ramowe...";
            this.mnuUmowyRamowe.Click += new System.EventHandler(this.mnuUmowyRamowe_Click);
            this.mnuGrupyPosilkow.Name = "mnuGrupyPosilkow";
            this.mnuGrupyPosilkow.Text = "Grupy posiłków...";
            this.mnuGrupyPosilkow.Click += new System.EventHandler(this.mnuGrupyPosilkow_Click);
            this.mnuPrognozowaneIlosci.Name = "mnuPrognozowaneIlosci";
            this.mnuPrognozowaneIlosci.Text = "Prognozowane ilości jedzących...";
            this.mnuPrognozowaneIlosci.Click += new System.EventHandler(this.mnuPrognozowaneIlosci_Click);
            this.mnuPosilkiPolaczone.Name = "mnuPosilkiPolaczone";
            this.mnuPosilkiPolaczone.Text = "Posiłki połączone...";
            this.mnuPosilkiPolaczone.Click += new System.EventHandler(this.mnuPosilkiPolaczone_Click);
            // 
            // mnuDostawy
            // 
            this.mnuDostawy.Name = "mnuDostawy";
            this.mnuDostawy.Text = "Dostawy";
            this.mnuDostawy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuDostawcy, this.mnuUmowyDostawcow });
            this.mnuDostawcy.Name = "mnuDostawcy";
            this.mnuDostawcy.Text = "Dostawcy i faktury...";
            this.mnuDostawcy.Click += new System.EventHandler(this.mnuDostawcy_Click);
            this.mnuUmowyDostawcow.Name = "mnuUmowyDostawcow";
            this.mnuUmowyDostawcow.Text = "Umowy z dostawcami...";
            this.mnuUmowyDostawcow.Click += new System.EventHandler(this.mnuUmowyDostawcow_Click);
            // 
            // mnuMagazyn
            // 
            this.mnuMagazyn.Name = "mnuMagazyn";
            this.mnuMagazyn.Text = "Magazyn";
            this.mnuMagazyn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuWydanie, this.mnuPosilkiZPlanu, this.mnuStanPoczatkowy, this.mnuPoprawZaokraglenia });
            this.mnuWydanie.Name = "mnuWydanie";
            this.mnuWydanie.Text = "Wydanie z magazynu...";
            this.mnuWydanie.Click += new System.EventHandler(this.mnuWydanie_Click);
            this.mnuPosilkiZPlanu.Name = "mnuPosilkiZPlanu";
            this.mnuPosilkiZPlanu.Text = "Posiłki z planu";
            this.mnuPosilkiZPlanu.Click += new System.EventHandler(this.mnuPosilkiZPlanu_Click);
            this.mnuStanPoczatkowy.Name = "mnuStanPoczatkowy";
            this.mnuStanPoczatkowy.Text = "Stan początkowy produktu...";
            this.mnuStanPoczatkowy.Click += new System.EventHandler(this.mnuStanPoczatkowy_Click);
            this.mnuPoprawZaokraglenia.Name = "mnuPoprawZaokraglenia";
            this.mnuPoprawZaokraglenia.Text = "Popraw zaokrąglenia...";
            this.mnuPoprawZaokraglenia.Click += new System.EventHandler(this.mnuPoprawZaokraglenia_Click);
            // 
            // mnuRaporty
            // 
            this.mnuRaporty.Name = "mnuRaporty";
            this.mnuRaporty.Text = "Raporty";
            this.mnuRaporty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuObrotyDostawcow, this.mnuJPKMagazyn });
            this.mnuObrotyDostawcow.Name = "mnuObrotyDostawcow";
            this.mnuObrotyDostawcow.Text = "Obroty wg dostawców i faktur...";
            this.mnuObrotyDostawcow.Click += new System.EventHandler(this.mnuObrotyDostawcow_Click);
            this.mnuJPKMagazyn.Name = "mnuJPKMagazyn";
            this.mnuJPKMagazyn.Text = "JPK_MAG...";
            this.mnuJPKMagazyn.Click += new System.EventHandler(this.mnuJPKMagazyn_Click);
            // 
            // mnuPomoc
            // 
            this.mnuPomoc.Name = "mnuPomoc";
            this.mnuPomoc.Text = "Pomoc";
            this.mnuPomoc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuKomunikaty, this.mnuPytania });
            this.mnuKomunikaty.Name = "mnuKomunikaty";
            this.mnuKomunikaty.Text = "Komunikaty...";
            this.mnuKomunikaty.Click += new System.EventHandler(this.mnuKomunikaty_Click);
            this.mnuPytania.Name = "mnuPytania";
            this.mnuPytania.Text = "Często zadawane pytania...";
            this.mnuPytania.Click += new System.EventHandler(this.mnuPytania_Click);
            // 
            // mnuNadzor
            // 
            this.mnuNadzor.Name = "mnuNadzor";
            this.mnuNadzor.Text = "Nadzór";
            this.mnuNadzor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuUstawienia });
            this.mnuUstawienia.Name = "mnuUstawienia";
            this.mnuUstawienia.Text = "Ustawienia...";
            this.mnuUstawienia.Click += new System.EventHandler(this.mnuUstawienia_Click);
            // 
            // pnlGora
            // 
            this.pnlGora.Controls.Add(this.lblData);
            this.pnlGora.Controls.Add(this.datRobocza);
            this.pnlGora.Controls.Add(this.lblGrupa);
            this.pnlGora.Controls.Add(this.cbxGrupa);
            this.pnlGora.Controls.Add(this.lblPosilek);
            this.pnlGora.Controls.Add(this.cbxPosilek);
            this.pnlGora.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGora.Name = "pnlGora";
            this.pnlGora.Size = new System.Drawing.Size(900, 40);
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(8, 12);
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data:";
            // 
            // datRobocza
            // 
            this.datRobocza.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datRobocza.Location = new System.Drawing.Point(55, 8);
            this.datRobocza.Name = "datRobocza";
            this.datRobocza.Size = new System.Drawing.Size(120, 20);
            this.datRobocza.TabIndex = 0;
            this.datRobocza.ValueChanged += new System.EventHandler(this.datRobocza_ValueChanged);
            // 
            // lblGrupa
            // 
            this.lblGrupa.AutoSize = true;
            this.lblGrupa.Location = new System.Drawing.Point(195, 12);
            this.lblGrupa.Name = "lblGrupa";
            this.lblGrupa.Text = "Grupa posiłków:";
            // 
            // cbxGrupa
            // 
            this.cbxGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupa.Location = new System.Drawing.Point(300, 8);
            this.cbxGrupa.Name = "cbxGrupa";
            this.cbxGrupa.Size = new System.Drawing.Size(220, 21);
            this.cbxGrupa.TabIndex = 1;
            this.cbxGrupa.SelectedIndexChanged += new System.EventHandler(this.cbxGrupa_SelectedIndexChanged);
            // 
            // lblPosilek
            // 
            this.lblPosilek.AutoSize = true;
            this.lblPosilek.Location = new System.Drawing.Point(540, 12);
            this.lblPosilek.Name = "lblPosilek";
            this.lblPosilek.Text = "Posiłek:";
            // 
            // cbxPosilek
            // 
            this.cbxPosilek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPosilek.Location = new System.Drawing.Point(600, 8);
            this.cbxPosilek.Name = "cbxPosilek";
            this.cbxPosilek.Size = new System.Drawing.Size(220, 21);
            this.cbxPosilek.TabIndex = 2;
            this.cbxPosilek.SelectedIndexChanged += new System.EventHandler(this.cbxPosilek_SelectedIndexChanged);
            // 
            // MagTree
            // 
            this.MagTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MagTree.HideSelection = false;
            this.MagTree.Name = "MagTree";
            this.MagTree.TabIndex = 3;
            // 
            // pasekStanu
            // 
            this.pasekStanu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblStan });
            this.pasekStanu.Name = "pasekStanu";
            this.lblStan.Name = "lblStan";
            // 
            // ObiadekGlowna
            // 
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Controls.Add(this.MagTree);
            this.Controls.Add(this.pnlGora);
            this.Controls.Add(this.menu);
            this.Controls.Add(this.pasekStanu);
            this.MainMenuStrip = this.menu;
            this.Name = "ObiadekGlowna";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.ObiadekGlowna_Shown);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.pnlGora.ResumeLayout(false);
            this.pnlGora.PerformLayout();
            this.pasekStanu.ResumeLayout(false);
            this.pasekStanu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem mnuProgram;
        private System.Windows.Forms.ToolStripMenuItem mnuKartoteki;
        private System.Windows.Forms.ToolStripMenuItem mnuDostawy;
        private System.Windows.Forms.ToolStripMenuItem mnuMagazyn;
        private System.Windows.Forms.ToolStripMenuItem mnuWydanie;
        private System.Windows.Forms.ToolStripMenuItem mnuPosilkiZPlanu;
        private System.Windows.Forms.ToolStripMenuItem mnuStanPoczatkowy;
        private System.Windows.Forms.ToolStripMenuItem mnuPoprawZaokraglenia;
        private System.Windows.Forms.ToolStripMenuItem mnuRaporty;
        private System.Windows.Forms.ToolStripMenuItem mnuPomoc;
        private System.Windows.Forms.ToolStripMenuItem mnuNadzor;
        private System.Windows.Forms.ToolStripMenuItem mnuZakoncz;
        private System.Windows.Forms.ToolStripMenuItem mnuBazaProduktow;
        private System.Windows.Forms.ToolStripMenuItem mnuSzukajProduktu;
        private System.Windows.Forms.ToolStripMenuItem mnuGramatury;
        private System.Windows.Forms.ToolStripMenuItem mnuKategorieCPV;
        private System.Windows.Forms.ToolStripMenuItem mnuUmowyRamowe;
        private System.Windows.Forms.ToolStripMenuItem mnuGrupyPosilkow;
        private System.Windows.Forms.ToolStripMenuItem mnuPrognozowaneIlosci;
        private System.Windows.Forms.ToolStripMenuItem mnuPosilkiPolaczone;
        private System.Windows.Forms.ToolStripMenuItem mnuDostawcy;
        private System.Windows.Forms.ToolStripMenuItem mnuUmowyDostawcow;
        private System.Windows.Forms.ToolStripMenuItem mnuObrotyDostawcow;
        private System.Windows.Forms.ToolStripMenuItem mnuJPKMagazyn;
        private System.Windows.Forms.ToolStripMenuItem mnuKomunikaty;
        private System.Windows.Forms.ToolStripMenuItem mnuPytania;
        private System.Windows.Forms.ToolStripMenuItem mnuUstawienia;
        private System.Windows.Forms.Panel pnlGora;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker datRobocza;
        private System.Windows.Forms.Label lblGrupa;
        private System.Windows.Forms.ComboBox cbxGrupa;
        private System.Windows.Forms.Label lblPosilek;
        private System.Windows.Forms.ComboBox cbxPosilek;
        internal System.Windows.Forms.TreeView MagTree;
        private System.Windows.Forms.StatusStrip pasekStanu;
        private System.Windows.Forms.ToolStripStatusLabel lblStan;
    }
}
