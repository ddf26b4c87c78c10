/*
 * Drives the product windows of ProduktyCntrl against the test server and checks both what the
 * forms show and what the service stored. Each test starts a new podmiot and seeds categories,
 * products, shares and deliveries through the client service classes. The Kategoria and Produkt
 * helpers do this seeding, so every form opens on a known state. The test then opens a real form
 * and sets its controls and bound DataTables through Okna helpers. The forms load after Show and
 * after every save, so each step waits with Okna.Czekaj on a visible result before it asserts.
 * Okna.Odpowiadaj is called before any action that may raise a message, and the checks then read
 * Okna.Komunikaty.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Formy;
using ObiadekKlasyDto.Klient;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Baza produktów, gramatury, szukanie produktu, import z bazy IŻŻ, kategorie CPV i umowy ramowe
    /// przez okna programu (ProduktyCntrl i jego okna) i zastępnik usługi.
    /// </summary>
    [Collection("Serwer")]
    public class ProduktyTests
    {
        /// <summary>
        /// Passes a service task to Okna.Wykonaj and returns its result, so seeding and checks
        /// inside the Okna.Uruchom lambdas work with plain values.
        /// </summary>
        private static T W<T>(Task<T> t) => Okna.Wykonaj(t);

        /// <summary>
        /// Adds a category with the given Nr and name and returns its database id, the value the
        /// trees use in keys such as "k" + id.
        /// </summary>
        private static int Kategoria(int nr, string nazwa) => W(Kategorie.Dopisz(new KategorieDto { Nr = nr, Nazwa = nazwa })).IdKategorii;

        /// <summary>
        /// Seeds a product in kg with conversion 1 and 23% VAT, then returns its id. A positive
        /// idKategorii gives it a full share (Procent = 1, which the shares grid shows as 100). A
        /// positive wartoscDostaw adds one delivery dated today with that gross value and the given
        /// net value, which the CPV and framework-contract tests count as turnover.
        /// </summary>
        private static int Produkt(string nazwa, int idKategorii, string idCpvwzz = null, decimal wartoscDostaw = 0, decimal netto = 0)
        {
            int id = W(Produkty.Dopisz(new ProduktyDto { Nazwa = nazwa, Jedn = "kg", Przelicz = 1, Vatnazwa = "23%", IdCpvwzz = idCpvwzz })).IdProduktu;
            // A value of 0 skips the share row; the gramatura, CPV and contract tests pass 0
            // because they need no category.
            if (idKategorii > 0)
                W(PrzydzialKategorii.Dopisz(new PrzydzialKategoriiDto { IdProduktu = id, IdKategorii = idKategorii, Procent = 1 }));
            // Without a delivery the product has no turnover and no stock, as the search test
            // relies on.
            if (wartoscDostaw > 0)
                W(Dostawy.Dopisz(new DostawyDto { IdProduktu = id, DataDostawy = DateTime.Today, Faktura = "F/1", Ilosc = 1, Wartosc = wartoscDostaw, WartoscNetto = netto }));
            return id;
        }

        [Fact]
        public void BazaProduktowDopisujeKategorieIProduktZUdzialami()
        {
            Okna.Uruchom(() =>
            {
                // A new podmiot keeps counts such as Assert.Single over all products limited to
                // this test's data.
                SerwerFixture.NowyPodmiot();
                Module1.wybranoZywnosc = true;
                int warzywa = Kategoria(1, "Warzywa");
                int owoce = Kategoria(2, "Owoce");
                Produkt("Marchew", warzywa);
                // The form gets its own controller. Its tree has one "ROOT" node with a child per
                // category keyed "k" + id, and product nodes under those keyed "p" + product id +
                // "k" + category id.
                using (BazaProduktowFrm frm = new BazaProduktowFrm(new ProduktyCntrl()))
                {
                    frm.Show();
                    TreeView tree = Okna.Pole<TreeView>(frm, "tree");
                    // The tree fills after Show returns, so nothing is clicked until the root
                    // holds both seeded categories.
                    Okna.Czekaj(() => tree.Nodes.Count == 1 && tree.Nodes["ROOT"].Nodes.Count == 2);

                    Okna.Odpowiadaj();
                    // A new category saved with only a name takes the next number, 3. Its node
                    // text is the two-digit number in brackets followed by the name in upper case,
                    // "(03) NABIAŁ".
                    Okna.Kliknij(frm, "btnNowaKategoria");
                    Okna.Pole<TextBox>(frm, "txtKatNazwa").Text = "Nabiał";
                    Okna.Kliknij(frm, "btnZapisz");
                    Okna.Czekaj(() => tree.Nodes["ROOT"].Nodes.Count == 3);
                    Assert.Equal("(03) NABIAŁ", tree.Nodes["ROOT"].Nodes["k" + W(Kategorie.Nr(3)).IdKategorii].Text);

                    // Selecting a category node shows grpKategoria. Only then is btnNowyProdukt
                    // clicked, and the new product starts with a 100 share in the selected
                    // category.
                    tree.SelectedNode = tree.Nodes["ROOT"].Nodes["k" + warzywa];
                    Okna.Czekaj(() => Okna.Pole<GroupBox>(frm, "grpKategoria").Visible);
                    Okna.Kliknij(frm, "btnNowyProdukt");
                    Okna.Czekaj(() => Okna.Pole<GroupBox>(frm, "grpProdukt").Visible);
                    // The shares grid is bound to a DataTable with one row per category, keyed by
                    // IdKategorii. The test edits that table directly rather than the grid cells.
                    DataTable udzialy = (DataTable)Okna.Pole<InfraFlexGrid>(frm, "gridUdzialy").DataSource;
                    Assert.Equal(100m, udzialy.Select("IdKategorii = " + warzywa)[0]["Udzial"]);

                    // pusta nazwa i nazwa już użyta: komunikat, nic nie zapisane
                    Okna.Odpowiadaj();
                    // A name of a single space and an existing name in other letter case
                    // ("marchew" against "Marchew") must each raise one message and save nothing.
                    // The loop waits for the message count to grow after every click, so the two
                    // messages arrive in order.
                    foreach (string nazwa in new[] { " ", "marchew" })
                    {
                        int n = Okna.Komunikaty.Count;
                        Okna.Pole<TextBox>(frm, "txtNazwa").Text = nazwa;
                        Okna.Kliknij(frm, "btnZapisz");
                        Okna.Czekaj(() => Okna.Komunikaty.Count > n);
                    }
                    Assert.Contains("Podaj nazwę produktu", Okna.Komunikaty[0]);
                    Assert.Contains("już istnieje", Okna.Komunikaty[1]);
                    // Only the seeded Marchew exists, so neither rejected save reached the
                    // service.
                    Assert.Single(W(Produkty.DajWszystko()));

                    Okna.Pole<TextBox>(frm, "txtNazwa").Text = "Dynia";
                    // Shares are entered as percentages and stored as fractions: 40 and 60 become
                    // Procent 0.4 and 0.6.
                    udzialy.Select("IdKategorii = " + warzywa)[0]["Udzial"] = 40m;
                    udzialy.Select("IdKategorii = " + owoce)[0]["Udzial"] = 60m;
                    ((DataTable)Okna.Pole<InfraFlexGrid>(frm, "gridSkladniki").DataSource).Select("Pole = 'Kalorie'")[0]["Wartosc"] = 260m;
                    Okna.Kliknij(frm, "btnZapisz");
                    // The save counts as done once the new product appears under Owoce, its second
                    // category.
                    Okna.Czekaj(() => tree.Nodes["ROOT"].Nodes["k" + owoce].Nodes.Count == 1);

                    ProduktyDto dynia = W(Produkty.Nazwa("Dynia", true, true)).Single();
                    Assert.Equal(260, dynia.Kalorie);
                    Assert.Equal(new[] { 0.4m, 0.6m }, W(PrzydzialKategorii.DlaProduktu(dynia.IdProduktu)).OrderBy(p => p.Procent).Select(p => p.Procent));
                    // A product with shares in two categories has a node under each of them, and
                    // each node key combines both ids.
                    Assert.Equal("Dynia", tree.Nodes["ROOT"].Nodes["k" + warzywa].Nodes["p" + dynia.IdProduktu + "k" + warzywa].Text);

                    // cały udział w owocach: produkt znika z warzyw w drzewie i w bazie
                    Okna.Czekaj(() => Okna.Pole<GroupBox>(frm, "grpProdukt").Visible && udzialy.Select("IdKategorii = " + warzywa)[0]["Udzial"] is decimal u && u == 40m);
                    // A share set to 0 removes that assignment. Warzywa keeps only Marchew in the
                    // tree, and only the Owoce row stays in the database.
                    udzialy.Select("IdKategorii = " + warzywa)[0]["Udzial"] = 0m;
                    udzialy.Select("IdKategorii = " + owoce)[0]["Udzial"] = 100m;
                    Okna.Kliknij(frm, "btnZapisz");
                    Okna.Czekaj(() => tree.Nodes["ROOT"].Nodes["k" + warzywa].Nodes.Count == 1);
                    Assert.Equal(owoce, W(PrzydzialKategorii.DlaProduktu(dynia.IdProduktu)).Single().IdKategorii);

                    // ostatni produkt warzyw przeniesiony do owoców: drzewo zaznacza po drodze kategorię,
                    // a pokazany zostaje produkt i następny zapis zapisuje jego udziały
                    Okna.Czekaj(() => Okna.Pole<GroupBox>(frm, "grpProdukt").Visible && udzialy.Select("IdKategorii = " + owoce)[0]["Udzial"] is decimal u && u == 100m);
                    // Marchew is now the last product under Warzywa, so moving it empties that
                    // category, which is the case covered next.
                    TreeNode marchew = tree.Nodes["ROOT"].Nodes["k" + warzywa].Nodes[0];
                    tree.SelectedNode = marchew;
                    // Marchew's own shares (100 in Warzywa) must be loaded before they are edited.
                    Okna.Czekaj(() => Okna.Pole<GroupBox>(frm, "grpProdukt").Visible && udzialy.Select("IdKategorii = " + warzywa)[0]["Udzial"] is decimal u && u == 100m);
                    udzialy.Select("IdKategorii = " + warzywa)[0]["Udzial"] = 0m;
                    udzialy.Select("IdKategorii = " + owoce)[0]["Udzial"] = 100m;
                    Okna.Kliknij(frm, "btnZapisz");
                    // Emptying Warzywa makes the tree select the category on the way. grpProdukt
                    // must still end up shown and grpKategoria hidden, so the following save still
                    // applies to Marchew.
                    Okna.Czekaj(() => tree.Nodes["ROOT"].Nodes["k" + warzywa].Nodes.Count == 0);
                    Okna.Czekaj(() => Okna.Pole<GroupBox>(frm, "grpProdukt").Visible);
                    Assert.False(Okna.Pole<GroupBox>(frm, "grpKategoria").Visible);
                    // Saving a 50/50 split from this state must put Marchew back under Warzywa and
                    // store two 0.5 shares. This proves that the product still shown is the one
                    // being saved.
                    udzialy.Select("IdKategorii = " + warzywa)[0]["Udzial"] = 50m;
                    udzialy.Select("IdKategorii = " + owoce)[0]["Udzial"] = 50m;
                    Okna.Kliknij(frm, "btnZapisz");
                    Okna.Czekaj(() => tree.Nodes["ROOT"].Nodes["k" + warzywa].Nodes.Count == 1);
                    // IndeksProd takes the product id from the node name kept before the move.
                    Assert.Equal(new[] { 0.5m, 0.5m }, W(PrzydzialKategorii.DlaProduktu(Module1.IndeksProd(marchew.Name))).Select(p => p.Procent));
                }
            });
        }

        [Fact]
        public void GramaturaZapisanaDlaProduktuIPosilku()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                // Two products with no category; only Masło is handed to the form.
                Produkt("Chleb", 0);
                int maslo = Produkt("Masło", 0);
                // Two meal definitions of group 1, Typ 1 and Typ 2, give the two grid rows.
                W(DefPosilkow.Dopisz(new DefPosilkowDto { Typ = 1, IdGrupy = 1, NazwaPosilku = "Śniadanie" }));
                W(DefPosilkow.Dopisz(new DefPosilkowDto { Typ = 2, IdGrupy = 1, NazwaPosilku = "Kolacja" }));
                // produkt wybrany wcześniej w bazie produktów
                ProduktyCntrl cntrl = new ProduktyCntrl { idProduktu = maslo };
                // FrmGramatury takes the product from the controller's idProduktu, set before the
                // form is built.
                using (FrmGramatury frm = new FrmGramatury(cntrl))
                {
                    frm.Show();
                    DataTable dt = (DataTable)Okna.Pole<InfraFlexGrid>(frm, "grid").DataSource;
                    Okna.Czekaj(() => dt.Rows.Count == 2);
                    Okna.Odpowiadaj();
                    // Row 1 holds Typ 2 (Kolacja) and is the only row given a value. The single
                    // stored record (masło, 2, 15) shows that rows left empty are not saved.
                    dt.Rows[1]["Gramatura"] = 15m;
                    Okna.Kliknij(frm, "btnZapisz");
                    // The wait ends once lblZapisano shows any text after the save.
                    Okna.Czekaj(() => Okna.Pole<Label>(frm, "lblZapisano").Text != "");
                }
                GramaturyDto g = W(Gramatury.DajWszystko()).Single();
                Assert.Equal((maslo, (short)2, 15m), (g.IdProduktu, g.Typ, g.Gramatura));
            });
        }

        /// <summary>
        /// "Szukaj produktu" okna głównego znajduje też produkt o stanie zero i zaznacza go w drzewie.
        /// </summary>
        [Fact]
        public void SzukajProduktuZOknaGlownegoZnajdujeProduktBezStanu()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                Module1.BIEZACA_DATA = DateTime.Today;
                int k = Kategoria(1, "Nabiał");
                int maslanka = Produkt("Maślanka", k);
                using (ObiadekGlowna okno = new ObiadekGlowna())
                {
                    okno.Show();
                    // The node is searched with searchAllChildren, since it sits under its
                    // category. A non-null Tag on it marks the tree as filled before the search
                    // starts.
                    Okna.Czekaj(() => okno.MagTree.Nodes.Find("p" + maslanka + "k" + k, true).FirstOrDefault()?.Tag != null);
                    string[] znalezione = null;
                    Okna.Odpowiadaj();
                    // The handler is registered before the menu click that opens the dialog. It
                    // types the lower-case name and reads each result's Tag as a product name. It
                    // then closes with btnWybierz if anything was found and with btnZamknij
                    // otherwise, so the dialog closes either way and the assertions decide the
                    // outcome.
                    Okna.GdyOtwarte<ZnajdzProduktFrm>(f =>
                    {
                        Okna.Pole<TextBox>(f, "txtSzukaj").Text = "maślanka";
                        znalezione = Okna.Pole<ListBox>(f, "lstWyniki").Items.Cast<TreeNode>().Select(n => (string)n.Tag).ToArray();
                        Okna.Kliknij(f, znalezione.Length > 0 ? "btnWybierz" : "btnZamknij");
                    });
                    Okna.Pole<ToolStripMenuItem>(okno, "mnuSzukajProduktu").PerformClick();
                    Assert.Equal(new[] { "Maślanka" }, znalezione);
                    // Choosing the result selects the product's node, keyed "p" + product + "k" +
                    // category.
                    Assert.Equal("p" + maslanka + "k" + k, okno.MagTree.SelectedNode.Name);
                }
            });
        }

        /// <summary>
        /// Import do kategorii: produkt o tej samej nazwie dostaje składniki z IŻŻ (×10), nowy jest
        /// dopisywany z udziałem w kategorii, przy podobnej nazwie użytkownik wybiera produkt.
        /// </summary>
        [Fact]
        public void ImportIZZAktualizujeIstniejacyIDopisujeNowy()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                // Okno otwarte dla drugiej kategorii (pierwsza jest Owoce): import idzie do niej.
                Kategoria(0, "Owoce");
                int warzywa = Kategoria(1, "Warzywa");
                int marchew = Produkt("Marchew", warzywa);
                int ziemniaki = Produkt("Ziemniaki młode", warzywa);
                // The form gets the target category id. Its DataSet ds holds the import rows
                // (DefProdInstZywZyw) and the categories.
                using (ImportFrm frm = new ImportFrm(new ProduktyCntrl(), warzywa))
                {
                    frm.Show();
                    DSProdukty ds = Okna.Pole<DSProdukty>(frm, "ds");
                    // All five import rows and both categories must be loaded before the rows are
                    // marked.
                    Okna.Czekaj(() => ds.DefProdInstZywZyw.Rows.Count == 5 && ds.Kategorie.Rows.Count == 2);
                    foreach (DSProdukty.DefProdInstZywZywRow w in ds.DefProdInstZywZyw.Rows)
                        w.Wybrano = true;
                    Okna.Odpowiadaj();
                    // "Ziemniaki": podobny "Ziemniaki młode" w kategorii, do aktualizacji
                    Okna.GdyOtwarte<ImportWybierzProduktFrm>(f =>
                    {
                        ((DataTable)Okna.Pole<InfraFlexGrid>(f, "grid").DataSource).Rows[0]["Wybrano"] = true;
                        Okna.Kliknij(f, "btnAktualizuj");
                    });
                    Okna.Kliknij(frm, "ImportujBtn");
                    // Imported rows end up unmarked, which ends the wait. aktualizowano being set
                    // shows that existing products were updated.
                    Okna.Czekaj(() => ds.DefProdInstZywZyw.Rows.Cast<DSProdukty.DefProdInstZywZywRow>().All(w => !w.Wybrano));
                    Assert.True(frm.aktualizowano);
                }
                ProduktyDto[] produkty = W(Produkty.DajWszystko());
                // Five products result: the two seeded ones updated in place and three added, with
                // no second Marchew or Ziemniaki.
                Assert.Equal(new[] { "Marchew", "Masło ekstra", "Mąka pszenna typ 500", "Mleko 2% tłuszczu", "Ziemniaki młode" }, produkty.Select(p => p.Nazwa).OrderBy(n => n));
                Assert.Equal(10m, produkty.Single(p => p.IdProduktu == marchew).BialkaR);
                Assert.Equal(19m, produkty.Single(p => p.IdProduktu == ziemniaki).BialkaR);
                Assert.Equal(770, produkty.Single(p => p.IdProduktu == ziemniaki).Kalorie);
                ProduktyDto maslo = produkty.Single(p => p.Nazwa == "Masło ekstra");
                Assert.Equal(7480, maslo.Kalorie);
                // A new product gets its share in the window's category, Warzywa, not in the first
                // category, Owoce.
                Assert.True(W(PrzydzialKategorii.CzyIstnieje(maslo.IdProduktu, warzywa)));
            });
        }

        [Fact]
        public void KategoriaCPVPokazujeObrotWzgledemKwotyCPV()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                // KwotaCPV and ProcentCPV are static settings on Module1. They are saved here and
                // restored in finally, so later tests in the Serwer collection see the old values
                // even when an assertion fails.
                decimal kwota = Module1.KwotaCPV, procent = Module1.ProcentCPV;
                Module1.KwotaCPV = 50000;
                Module1.ProcentCPV = 80;
                // Mleko has 48600 gross and 45000 net. Chleb also has turnover but is never put
                // into a CPV category.
                int mleko = Produkt("Mleko", 0, null, 48600, 45000);
                Produkt("Chleb", 0, null, 1000, 900);
                // One category exists beforehand, so after one is added the tree has two top
                // nodes.
                W(KategorieCPV.Dopisz(new KategorieCPVDto { NrCpv = "03200000-3", Nazwa = "Zboża" }));
                try
                {
                    using (CPVFrm frm = new CPVFrm(new ProduktyCntrl()))
                    {
                        frm.Show();
                        TreeView tree = Okna.Pole<TreeView>(frm, "treeCPV");
                        // drzewo wczytane (pobranie kategorii kończy się włączeniem sortowania)
                        Okna.Czekaj(() => tree.Sorted);
                        Okna.Odpowiadaj();
                        // The add dialog is filled as soon as it opens. The new node is keyed "k"
                        // + CPV number, and its text gains a PLN amount once turnover is counted.
                        Okna.GdyOtwarte<CPVKatFrm>(f =>
                        {
                            Okna.Pole<TextBox>(f, "txtNrCpv").Text = "15510000-6";
                            Okna.Pole<TextBox>(f, "txtNazwa").Text = "Mleko";
                            Okna.Kliknij(f, "btnZapisz");
                        });
                        Okna.Kliknij(frm, "btnDodaj");
                        Okna.Czekaj(() => tree.Nodes.Count == 2 && tree.Nodes["k15510000-6"].Text.Contains("PLN"));

                        // ten sam numer drugi raz: komunikat
                        Okna.Odpowiadaj();
                        // CPVKatFrm(true, tree) is opened directly with the same number to get the
                        // duplicate message without going through btnDodaj.
                        using (CPVKatFrm kat = new CPVKatFrm(true, tree))
                        {
                            kat.Show();
                            Okna.Pole<TextBox>(kat, "txtNrCpv").Text = "15510000-6";
                            Okna.Pole<TextBox>(kat, "txtNazwa").Text = "Mleko";
                            Okna.Kliknij(kat, "btnZapisz");
                            Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                            Assert.Contains("już istnieje", Okna.Komunikaty[0]);
                        }

                        tree.SelectedNode = tree.Nodes["k15510000-6"];
                        Okna.Odpowiadaj();
                        // The assignment dialog is used only once it lists both products, and only
                        // Mleko is checked.
                        Okna.GdyOtwarte<CPVProduktyFrm>(f =>
                        {
                            CheckedListBox lista = Okna.Pole<CheckedListBox>(f, "lstProdukty");
                            Okna.Gdy(() => lista.Items.Count == 2, () =>
                            {
                                lista.SetItemChecked(lista.Items.Cast<ProduktyDto>().ToList().FindIndex(p => p.Nazwa == "Mleko"), true);
                                Okna.Kliknij(f, "btnPrzydziel");
                            });
                        });
                        Okna.Kliknij(frm, "btnPrzydziel");
                        TreeNode kategoria = tree.Nodes["k15510000-6"];
                        // The category text shows the net turnover of its products: 45000, not the
                        // gross 48600, formatted n2 with PLN. The text appearing ends the wait.
                        Okna.Czekaj(() => kategoria.Text.Contains(45000m.ToString("n2") + " PLN"));

                        // netto 45 000 z 50 000 = 90 % > 80 %
                        Assert.Contains($"({90m:n2}%)", kategoria.Text);
                        // A category above ProcentCPV is drawn in red.
                        Assert.Equal(System.Drawing.Color.Red, kategoria.ForeColor);
                        Assert.Equal("Mleko", kategoria.Nodes["p" + mleko].Text);
                        // Assigning a product to a category also writes the CPV number to the
                        // product.
                        Assert.Equal("15510000-6", W(Produkty.DajObiekt(mleko)).NrCpv);
                    }
                }
                finally
                {
                    Module1.KwotaCPV = kwota;
                    Module1.ProcentCPV = procent;
                }
            });
        }

        [Fact]
        public void UmowaRamowaPokazujeObrotSwoichKodowWzgledemWartosci()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                // Mleko has code W1 and a 300 delivery; Jogurt has code W2 and a 500 delivery.
                Produkt("Mleko", 0, "W1", 300);
                Produkt("Jogurt", 0, "W2", 500);
                DateTime od = new DateTime(DateTime.Today.Year, 1, 1), doDnia = new DateTime(DateTime.Today.Year, 12, 31);
                // ZP/2 is worth 1000 gross for the whole current year and is linked only to W2.
                W(UmowyRamowe.Dopisz(new UmowyRamoweDto { IdUmowy = "ZP/2", NazwaSkr = "Jogurty", WartBrutto = 1000, DataOd = od, DataDo = doDnia }));
                W(UmowyCPVWZZ.Dopisz(new UmowyCPVWZZDto { IdUmowy = "ZP/2", IdCpvwzz = "W2" }));
                using (UmowyRamoweFrm frm = new UmowyRamoweFrm(new ProduktyCntrl()))
                {
                    frm.Show();
                    TreeView tree = Okna.Pole<TreeView>(frm, "tree");
                    // At start the tree holds only ZP/2, and the wait lasts until its text has a
                    // percentage.
                    Okna.Czekaj(() => tree.Nodes.Count == 1 && tree.Nodes[0].Text.Contains("%"));

                    Okna.Odpowiadaj();
                    // The add dialog creates ZP/1 worth 1000 from the number, short name and value
                    // only.
                    Okna.GdyOtwarte<UmowyRamoweDMFrm>(f =>
                    {
                        Okna.Pole<TextBox>(f, "txtIdUmowy").Text = "ZP/1";
                        Okna.Pole<TextBox>(f, "txtNazwaSkr").Text = "Mleko";
                        Okna.Pole<InfraNumericEdit>(f, "numWartBrutto").Value = 1000m;
                        Okna.Kliknij(f, "btnZapisz");
                    });
                    Okna.Kliknij(frm, "btnDodaj");
                    Okna.Czekaj(() => tree.Nodes.Count == 2 && tree.Nodes["kZP/1"].Text.Contains("%"));

                    // numer już użyty: komunikat
                    Okna.Odpowiadaj();
                    // UmowyRamoweDMFrm(true, null, tree) is opened directly with ZP/2 to raise the
                    // duplicate-number message.
                    using (UmowyRamoweDMFrm dm = new UmowyRamoweDMFrm(true, null, tree))
                    {
                        dm.Show();
                        Okna.Pole<TextBox>(dm, "txtIdUmowy").Text = "ZP/2";
                        Okna.Kliknij(dm, "btnZapisz");
                        Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                        Assert.Contains("już istnieje", Okna.Komunikaty[0]);
                    }

                    tree.SelectedNode = tree.Nodes["kZP/1"];
                    Okna.Odpowiadaj();
                    // The code list is used only once it shows both codes, and only W1 is assigned
                    // to ZP/1.
                    Okna.GdyOtwarte<UmowyRamoweProduktyFrm>(f =>
                    {
                        CheckedListBox lista = Okna.Pole<CheckedListBox>(f, "lstKody");
                        Okna.Gdy(() => lista.Items.Count == 2, () =>
                        {
                            lista.SetItemChecked(lista.Items.Cast<Tuple<string, string>>().ToList().FindIndex(k => k.Item1 == "W1"), true);
                            Okna.Kliknij(f, "btnPrzydziel");
                        });
                    });
                    Okna.Kliknij(frm, "btnPrzydziel");
                    // The wait needs ZP/1's child node, 300 in ZP/1's text and a percentage on
                    // ZP/2, so both contracts are recalculated before the checks.
                    Okna.Czekaj(() => tree.Nodes["kZP/1"]?.Nodes.Count == 1 && tree.Nodes["kZP/1"].Text.Contains(300m.ToString("n2")) && tree.Nodes["kZP/2"].Text.Contains("%"));

                    // każda umowa liczy obroty tylko swoich kodów: 300 z 1000 i 500 z 1000
                    Assert.Contains($"({30m:n2}%)", tree.Nodes["kZP/1"].Text);
                    Assert.Contains($"({50m:n2}%)", tree.Nodes["kZP/2"].Text);
                    // Code nodes are keyed "p" + code, and their text is the code and product name
                    // joined by a colon.
                    Assert.Equal("W1:Mleko", tree.Nodes["kZP/1"].Nodes["pW1"].Text);

                    // Dwie zmiany daty od razu po sobie: drzewo z drugiego przeładowania, bez powtórzeń.
                    DateTimePicker datOD = Okna.Pole<DateTimePicker>(frm, "datOD");
                    // Two quick changes of the start date each start a reload. The fixed
                    // two-second wait lets both finish. Afterwards each contract must appear once
                    // with one code, and no message may be shown.
                    datOD.Value = od.AddDays(-1);
                    datOD.Value = od;
                    DateTime koniec = DateTime.Now.AddSeconds(2);
                    Okna.Czekaj(() => DateTime.Now > koniec);
                    Assert.Equal(new[] { "kZP/1 1", "kZP/2 1" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Name + " " + n.Nodes.Count));
                    Assert.Empty(Okna.Komunikaty);
                }
                // ZP/1 is stored with value 1000 and DataDo on December 31 of the current year,
                // though only number, name and value were typed.
                UmowyRamoweDto umowa = W(UmowyRamowe.DajObiekt("ZP/1"));
                Assert.Equal((1000m, new DateTime(DateTime.Today.Year, 12, 31)), (umowa.WartBrutto, umowa.DataDo.Value));
            });
        }
    }
}
