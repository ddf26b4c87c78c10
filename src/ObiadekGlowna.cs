/*
 * Runs the main window's workflow. When the form is first shown, Start prepares the controller,
 * sets the working date and loads the meal groups, then rebuilds the stock tree. The date picker
 * and the two combo boxes write the user's choices into Module1, and a date change rebuilds the
 * tree. Menu handlers open screens through the shared controllers, and most of them rebuild the
 * tree or reload the groups afterwards, since those screens can change the data. The wypelnianie
 * flag keeps programmatic fills of the controls from running their change handlers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObiadekKlasyDto.Klient;
using Obiadek43.OProgramie;
using Obiadek43.Supervisor;

namespace Obiadek43
{
    /// <summary>
    /// Okno główne programu: data robocza, bieżąca grupa posiłków i posiłek, drzewo magazynu
    /// ze stanami produktów na datę roboczą oraz menu wszystkich ekranów.
    /// </summary>
    public partial class ObiadekGlowna : Form
    {
        /// <summary>
        /// Produkty w drzewie magazynu ułożone alfabetycznie (klucz "p{id}") zamiast według kategorii ("p{id}k{kat}").
        /// </summary>
        public static bool produktyAlfabet = false;

        /// <summary>
        /// Shared with the supplier controller, the reports and the messages window, so they all
        /// work on the same state.
        /// </summary>
        internal readonly GlownaCntrl glownaCntrl = new GlownaCntrl();
        private readonly ProduktyCntrl produktyCntrl = new ProduktyCntrl();
        private readonly ParametryCntrl parametryCntrl = new ParametryCntrl();
        /// <summary>
        /// Assigned in the constructor rather than in its declaration, because a field initializer
        /// cannot refer to the instance field glownaCntrl.
        /// </summary>
        private readonly DostawcyCntrl dostawcyCntrl;

        // Wypełnianie list grup i posiłków nie zmienia bieżącej grupy ani posiłku.
        private bool wypelnianie;

        public ObiadekGlowna()
        {
            // InitializeComponent runs first because the lines below use mnuNadzor and mnuRaporty,
            // which it creates.
            InitializeComponent();
            dostawcyCntrl = new DostawcyCntrl(glownaCntrl);
            Text = "Obiadek " + Module1.WERSJA_PROGRAMU + " - podmiot nr " + Module1.podmiot;
            // Shown only when Module1.INFRA is true.
            mnuNadzor.Visible = Module1.INFRA;
            // Raporty: jedna pozycja na typ raportu, przed arkuszem obrotów i JPK.
            int i = 0;
            // Each item is inserted at i, which increases, so the 15 report items keep this order
            // above the items the designer added. Each item's Tag holds its report type for
            // mnuRaport_Click.
            foreach (var (typ, tekst) in new[] {
                (CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY, "Raport dzienny zbiorczy..."),
                (CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY, "Raport dzienny szczegółowy..."),
                (CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY, "Sprawdzenie jadłospisu dziennego..."),
                (CtrlRaporty.KARTA_MATERIALOWA, "Karta materiałowa..."),
                (CtrlRaporty.WYKAZ_MIESIECZNY_WARTOSCIOWY, "Wykaz miesięczny wartościowy..."),
                (CtrlRaporty.BIEZACY_STAN_MAGAZYNU, "Bieżący stan magazynu..."),
                (CtrlRaporty.NIEZAFAKTUROWANE_DOSTAWY, "Niezafakturowane dostawy..."),
                (CtrlRaporty.PRZYCHODY_ROZCHODY, "Przychody i rozchody..."),
                (CtrlRaporty.OBROTY_WG_KATEGORII_CPV, "Obroty wg kategorii CPV..."),
                (CtrlRaporty.OBROTY_WG_DOSTAWCOW, "Obroty wg dostawców..."),
                (CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW, "Sprawdzenie faktur i dostaw..."),
                (CtrlRaporty.OBROTY_WG_ARTYKULOW, "Obroty wg artykułów..."),
                (CtrlRaporty.INWENTARYZACJA_PROTOKOL, "Protokół inwentaryzacji..."),
                (CtrlRaporty.JADLOSPIS_OKRESOWY, "Jadłospis okresowy..."),
                (CtrlRaporty.DOKUMENTY_DOSTAWY, "Dokumenty dostawy...") })
                mnuRaporty.DropDownItems.Insert(i++, new ToolStripMenuItem(tekst, null, mnuRaport_Click) { Tag = typ });
            // After the loop i is 15, so the separator goes between the report items and the two
            // designer items.
            mnuRaporty.DropDownItems.Insert(i, new ToolStripSeparator());
        }

        private async void ObiadekGlowna_Shown(object sender, EventArgs e)
        {
            // The form is already visible here, so the controller's asynchronous start runs after
            // the window first appears.
            await Start();
        }

        /// <summary>
        /// Start okna: praca programu po zalogowaniu, grupy posiłków i drzewo magazynu.
        /// </summary>
        public async Task Start()
        {
            // The controller must start before Module1.BIEZACA_DATA is read on the next lines.
            await glownaCntrl.Start();
            // The flag stops datRobocza_ValueChanged from rebuilding the tree now; the tree is
            // built once, at the end of Start.
            wypelnianie = true;
            datRobocza.Value = Module1.BIEZACA_DATA;
            wypelnianie = false;
            await WczytajGrupy();
            await OdswiezMagazyn();
        }

        private async Task WczytajGrupy()
        {
            // Setting DataSource below fires SelectedIndexChanged, and the flag keeps that event
            // from calling UstawGrupe a second time.
            GrupyPosilkowDto[] grupy = await GrupyPosilkow.DajWszystkoBezInwentaryzacji();
            wypelnianie = true;
            cbxGrupa.DataSource = grupy;
            cbxGrupa.DisplayMember = "NazwaGrupy";
            wypelnianie = false;
            // Keeps the group in Module1.aktGrupaPosilkow when the new list still contains one
            // with the same IdGrupy; otherwise it takes the first group, or null when the list is
            // empty.
            await UstawGrupe(grupy.FirstOrDefault(g => g.IdGrupy == Module1.aktGrupaPosilkow?.IdGrupy) ?? grupy.FirstOrDefault());
        }

        private async Task UstawGrupe(GrupyPosilkowDto pGrupa)
        {
            // The controller sets the group and returns its meals before any control changes.
            DefPosilkowDto[] posilki = await glownaCntrl.UstawGrupe(pGrupa);
            wypelnianie = true;
            // Under the flag, neither the group selection nor the new meal list runs a handler, so
            // Module1.TypPosilku is not set from the meal list here.
            cbxGrupa.SelectedItem = pGrupa;
            cbxPosilek.DataSource = posilki;
            cbxPosilek.DisplayMember = "NazwaPosilku";
            wypelnianie = false;
        }

        /// <summary>
        /// Drzewo magazynu od nowa: kategorie i produkty, przy produkcie jego stan na datę roboczą.
        /// </summary>
        public async Task OdswiezMagazyn()
        {
            // The tree must exist before the stock is loaded, because the loop below reads each
            // product node.
            await produktyCntrl.PokazDrzewoProdukty(MagTree);
            await glownaCntrl.WczytajStanMagazynu();
            // Reads exactly two levels under "ROOT": category nodes, then their product nodes.
            foreach (TreeNode kategoria in MagTree.Nodes["ROOT"].Nodes)
                foreach (TreeNode produkt in kategoria.Nodes)
                    PokazStan(produkt);
            MagTree.Nodes["ROOT"].ExpandAll();
        }

        /// <summary>
        /// Nazwa produktu (zapamiętana w Tag) i stan z magazynu; produkt bez dostaw trafia do
        /// magazynu ze stanem 0 bez jednostki i w każdej kategorii pokazuje samą nazwę.
        /// </summary>
        private void PokazStan(TreeNode pWezel)
        {
            // Only Name is parsed for the id. Text is overwritten below.
            int id = Module1.IndeksProd(pWezel.Name);
            // The first call saves the plain name in Tag. Later calls build the text from Tag, so
            // the stock is never added twice.
            pWezel.Tag = pWezel.Tag ?? pWezel.Text;
            // The name is shown alone when DodajProdukt returns true or when the stock string is
            // "0 ()". Otherwise the text is the name, three spaces, then the DajStanP string.
            pWezel.Text = Module1.MagObj.DodajProdukt(id, 0, "", false) || Module1.MagObj.DajStanP("p" + id) == "0 ()"
                ? (string)pWezel.Tag
                : pWezel.Tag + "   " + Module1.MagObj.DajStanP("p" + id);
        }

        private async void datRobocza_ValueChanged(object sender, EventArgs e)
        {
            // Skips the event raised when Start sets the date.
            if (wypelnianie)
                return;
            // Date drops the time of day.
            Module1.BIEZACA_DATA = datRobocza.Value.Date;
            await OdswiezMagazyn();
        }

        private async void cbxGrupa_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!wypelnianie)
                await UstawGrupe((GrupyPosilkowDto)cbxGrupa.SelectedItem);
        }

        private void cbxPosilek_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pattern check ignores a selection that is null or of another type.
            if (!wypelnianie && cbxPosilek.SelectedItem is DefPosilkowDto posilek)
                Module1.TypPosilku = posilek.Typ;
        }

        #region Menu
        private async void mnuBazaProduktow_Click(object sender, EventArgs e)
        {
            // Products may change in that window, so the tree is rebuilt afterwards.
            produktyCntrl.PokazProdukty(this);
            await OdswiezMagazyn();
        }

        private void mnuSzukajProduktu_Click(object sender, EventArgs e)
        {
            // The search result comes back through produktyCntrl.idProduktu.
            produktyCntrl.SzukajProduktu(MagTree, true, this, "");
            // The loop does not stop at the first match, so when the product appears in several
            // categories, the last matching node is selected.
            foreach (TreeNode kategoria in MagTree.Nodes["ROOT"].Nodes)
                foreach (TreeNode produkt in kategoria.Nodes)
                    if (Module1.IndeksProd(produkt.Name) == produktyCntrl.idProduktu)
                        MagTree.SelectedNode = produkt;
        }

        private void mnuGramatury_Click(object sender, EventArgs e) => produktyCntrl.PokazGramatury(this);

        private async void mnuKategorieCPV_Click(object sender, EventArgs e)
        {
            produktyCntrl.PokazCPV(this);
            await OdswiezMagazyn();
        }

        private void mnuUmowyRamowe_Click(object sender, EventArgs e) => produktyCntrl.PokazUmowyRamowe(this);

        private async void mnuGrupyPosilkow_Click(object sender, EventArgs e)
        {
            // Groups may change in that window, so the combo boxes are refilled.
            parametryCntrl.PokazGrupy();
            await WczytajGrupy();
        }

        private void mnuPrognozowaneIlosci_Click(object sender, EventArgs e) => parametryCntrl.PokazDefOsobNaPosilkach(glownaCntrl);

        private void mnuPosilkiPolaczone_Click(object sender, EventArgs e) => parametryCntrl.PokazPosilkiPolaczone(this);

        private async void mnuDostawcy_Click(object sender, EventArgs e)
        {
            dostawcyCntrl.PokazDostawcy(this);
            await OdswiezMagazyn();
        }

        private void mnuUmowyDostawcow_Click(object sender, EventArgs e) => dostawcyCntrl.PokazUmowy(this);

        /// <summary>
        /// Identyfikator produktu wybranego w drzewie magazynu albo 0 (z komunikatem), gdy wybrano kategorię.
        /// </summary>
        private int WybranyProdukt()
        {
            // A node whose Name starts with "p" counts as a product; any other node, or no
            // selection, gives 0.
            if (MagTree.SelectedNode != null && MagTree.SelectedNode.Name.StartsWith("p"))
                return Module1.IndeksProd(MagTree.SelectedNode.Name);
            MessageBox.Show("Wybierz produkt w drzewie magazynu.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Callers treat 0 as "no product" and stop.
            return 0;
        }

        private void mnuWydanie_Click(object sender, EventArgs e)
        {
            int id = WybranyProdukt();
            if (id == 0)
                return;
            // On OK only the selected node's text is refreshed, not the whole tree.
            using (WydanieFrm frm = new WydanieFrm(id))
                if (frm.ShowDialog(this) == DialogResult.OK)
                    PokazStan(MagTree.SelectedNode);
        }

        private async void mnuPosilkiZPlanu_Click(object sender, EventArgs e)
        {
            // Planned meals change stock, so the tree is rebuilt once they are created.
            await glownaCntrl.UtworzPosilkiZPlanu();
            await OdswiezMagazyn();
        }

        private async void mnuStanPoczatkowy_Click(object sender, EventArgs e)
        {
            int id = WybranyProdukt();
            if (id == 0)
                return;
            await glownaCntrl.DodajStanPoczatkowy(id, this);
            await OdswiezMagazyn();
        }

        private async void mnuPoprawZaokraglenia_Click(object sender, EventArgs e)
        {
            using (PoprawZaokraglenFrm frm = new PoprawZaokraglenFrm())
                frm.ShowDialog(this);
            // The tree is rebuilt whatever the dialog returns.
            await OdswiezMagazyn();
        }

        /// <summary>
        /// Pozycje menu raportów niosą w Tag typ raportu (stałe CtrlRaporty).
        /// </summary>
        private async void mnuRaport_Click(object sender, EventArgs e)
        {
            // The Tag set in the constructor is unboxed to int. Items without an int Tag do not
            // use this handler.
            await CtrlRaporty.Pokaz((int)((ToolStripItem)sender).Tag, glownaCntrl, this);
        }

        /// <summary>
        /// This item builds its own CtrlRaporty and calls a different method than the report item
        /// of the same type, which goes through Pokaz.
        /// </summary>
        private void mnuObrotyDostawcow_Click(object sender, EventArgs e) => new CtrlRaporty(CtrlRaporty.OBROTY_WG_DOSTAWCOW, glownaCntrl).ObrotyWgDostawcowFaktur(this);

        private void mnuJPKMagazyn_Click(object sender, EventArgs e)
        {
            using (JPKMagazynFrm frm = new JPKMagazynFrm())
                frm.ShowDialog(this);
        }

        private void mnuKomunikaty_Click(object sender, EventArgs e)
        {
            using (FrmKomunikaty frm = new FrmKomunikaty(glownaCntrl))
                frm.ShowDialog(this);
        }

        private void mnuPytania_Click(object sender, EventArgs e)
        {
            using (FrmQA frm = new FrmQA())
                frm.ShowDialog(this);
        }

        private async void mnuUstawienia_Click(object sender, EventArgs e)
        {
            // The groups are reloaded after settings close, because the settings screen may change
            // them.
            await new CtrlSupervisor().Pokaz();
            await WczytajGrupy();
        }

        private void mnuZakoncz_Click(object sender, EventArgs e) => Close();
        #endregion
    }
}
