/*
 * Edits the product base shown as a tree of category and product nodes, where a category node is
 * named "k" plus its id and a product node "p" plus the product id plus its category node name, so
 * one product appears once under each category it has a share in. Selecting a node loads the
 * record asynchronously and fills one of two group boxes; Save acts on whichever box is visible.
 * The fields produkt and kategoria hold the record being edited, and null there means a new one,
 * which decides between insert and modify. After a save the tree is updated in place and the saved
 * node is selected again, which reloads it through tree_AfterSelect.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Baza produktów: drzewo kategorii i produktów (ProduktyCntrl.PokazDrzewoProdukty); zaznaczona
    /// kategoria albo produkt w polach obok. Produkt ma udziały w kategoriach (PrzydzialKategorii,
    /// w oknie w procentach), składniki odżywcze na 1 kg i informację o pomijaniu na dostawach.
    /// </summary>
    public partial class BazaProduktowFrm : Form
    {
        // pole ProduktyDto | nazwa w siatce
        private static readonly string[] skladniki = { "Kalorie|Energia [kcal]", "BialkaR|Białko ogółem", "BialkaZw|Białko zwierzęce",
            "BialkaRosl|Białko roślinne", "Tluszcze|Tłuszcze", "TluszczeNasycone|Kwasy tłuszczowe nasycone", "Weglowodany|Węglowodany",
            "WeglowodanyCukry|Cukry", "Sol|Sól", "Blonnik|Błonnik", "Ca|Wapń", "P|Fosfor", "Fe|Żelazo", "Mg|Magnez", "WitA|Witamina A",
            "WitB1|Witamina B1", "WitB2|Witamina B2", "WitC|Witamina C", "Odpad|Odpad [%]" };

        /// <summary>
        /// Fills the tree, adds and removes product nodes, and receives the id and name of the
        /// product selected in the tree.
        /// </summary>
        private readonly ProduktyCntrl cntrl;
        /// <summary>
        /// One row per entry of skladniki; Pole holds a ProduktyDto property name read and written
        /// by reflection, so each name before '|' must match an existing property, or GetProperty
        /// returns null and the next call throws.
        /// </summary>
        private readonly DataTable dtSkladniki = new DataTable("Skladniki");
        /// <summary>
        /// One row per category; Udzial is the share in percent as shown, while the database keeps
        /// it as a fraction.
        /// </summary>
        private readonly DataTable dtUdzialy = new DataTable("Udzialy");
        // pokazany produkt / kategoria; null przy nowym
        private ProduktyDto produkt;
        /// <summary>
        /// Null while a new category is being entered; ZapiszKategorie then inserts instead of
        /// modifying.
        /// </summary>
        private KategorieDto kategoria;

        /// <summary>
        /// InitializeComponent must run first so the controls exist; the VAT list is filled here
        /// because PokazProdukt later selects the rate by its text.
        /// </summary>
        internal BazaProduktowFrm(ProduktyCntrl pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            Module1.WpiszStawkiVAT(cbxVat);
            dtSkladniki.Columns.Add("Pole", typeof(string));
            dtSkladniki.Columns.Add("Skladnik", typeof(string)).ReadOnly = true;
            dtSkladniki.Columns.Add("Wartosc", typeof(decimal));
            // Rows are created once in array order, and PokazProdukt only overwrites their Wartosc
            // values.
            foreach (string s in skladniki)
                dtSkladniki.Rows.Add(s.Split('|')[0], s.Split('|')[1], 0m);
            dtUdzialy.Columns.Add("IdKategorii", typeof(int));
            dtUdzialy.Columns.Add("Nazwa", typeof(string)).ReadOnly = true;
            dtUdzialy.Columns.Add("Udzial", typeof(decimal));
            // Grid edits land in these tables, which the save code reads after EndEdit.
            gridSkladniki.DataSource = dtSkladniki;
            gridUdzialy.DataSource = dtUdzialy;
            // składniki odżywcze i import z bazy IŻŻ tylko w bazie żywnościowej
            gridSkladniki.Visible = Module1.wybranoZywnosc;
            btnImport.Visible = Module1.wybranoZywnosc;
        }

        /// <summary>
        /// The tree is filled on Shown rather than in the constructor, so the asynchronous load can
        /// be awaited in an async handler.
        /// </summary>
        private async void BazaProduktowFrm_Shown(object sender, EventArgs e)
        {
            await cntrl.PokazDrzewoProdukty(tree);
        }

        private async void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both boxes are hidden before the await so nothing stale stays editable while the
            // record loads.
            grpKategoria.Visible = false;
            grpProdukt.Visible = false;
            string k = e.Node.Name;
            // pokazywany tylko węzeł, który po wczytaniu jest nadal zaznaczony (zapis produktu
            // zmienia zaznaczenie, zanim wcześniejsza obsługa skończy)
            if (k.StartsWith("k"))
            {
                // The id follows the letter, e.g. node "k12" gives category 12.
                KategorieDto kat = await Kategorie.DajObiekt(int.Parse(k.Substring(1)));
                if (tree.SelectedNode == e.Node)
                    PokazKategorie(kat);
            }
            else if (k.StartsWith("p"))
            {
                // The product id is taken from the node name by Module1.IndeksProd; if the
                // selection moved during the load, the handler leaves before touching cntrl.
                ProduktyDto p = await Produkty.DajObiekt(Module1.IndeksProd(k));
                if (tree.SelectedNode != e.Node)
                    return;
                cntrl.idProduktu = p.IdProduktu;
                cntrl.nazwaProduktu = p.Nazwa;
                // Passing 0 leaves all shares as read from the database.
                await PokazProdukt(p, 0);
            }
        }

        private void PokazKategorie(KategorieDto k)
        {
            kategoria = k;
            // A new category is proposed the number after the count of category nodes, e.g. 7
            // nodes give 8.
            numNr.Value = k?.Nr ?? tree.Nodes["ROOT"].Nodes.Count + 1;
            txtKatNazwa.Text = k?.Nazwa ?? "";
            numNorma.Value = k?.Norma ?? 0m;
            numProcentNormy.Value = k?.ProcentNormy ?? 0m;
            grpKategoria.Visible = true;
        }

        /// <summary>
        /// Pola produktu; nowy (p == null) ma cały udział w kategorii idKategorii.
        /// </summary>
        private async Task PokazProdukt(ProduktyDto p, int idKategorii)
        {
            // produkt keeps the argument as given (null for a new product) while p falls back to
            // defaults, so the later checks on produkt decide whether the database is read.
            produkt = p;
            p = p ?? new ProduktyDto { Jedn = "kg", Przelicz = 1, Vatnazwa = "23%" };
            txtNazwa.Text = p.Nazwa;
            txtJedn.Text = p.Jedn;
            numPrzelicz.Value = p.Przelicz;
            // If the rate text is not in the list, IndexOf gives -1 and the selection is cleared.
            cbxVat.SelectedIndex = cbxVat.Items.IndexOf(p.Vatnazwa);
            chkZlozony.Checked = p.Zlozony;
            txtIdCpvwzz.Text = p.IdCpvwzz;
            foreach (DataRow w in dtSkladniki.Rows)
                w["Wartosc"] = Convert.ToDecimal(typeof(ProduktyDto).GetProperty((string)w["Pole"]).GetValue(p));
            PrzydzialKategoriiDto[] udzialy = produkt == null ? new PrzydzialKategoriiDto[0] : await PrzydzialKategorii.DlaProduktu(p.IdProduktu);
            KategorieDto[] kategorie = await Kategorie.DajWszystko();
            dtUdzialy.Rows.Clear();
            foreach (KategorieDto k in kategorie.OrderBy(x => x.Nr))
                dtUdzialy.Rows.Add(k.IdKategorii, k.Nazwa, k.IdKategorii == idKategorii ? 100m : (udzialy.FirstOrDefault(u => u.IdKategorii == k.IdKategorii)?.Procent ?? 0m) * 100);
            ProduktyDodInfoDto info = produkt == null ? null : await ProduktyDodInfo.DajObiekt(p.IdProduktu);
            chkPomijac.Checked = info?.PomijacNaDostawach ?? false;
            // The picker's check box shows whether a date is stored; its Value falls back to today
            // so the control always has a date.
            datPomijacOd.Checked = info?.DataOd != null;
            datPomijacOd.Value = info?.DataOd ?? DateTime.Today;
            datPomijacDo.Checked = info?.DataDo != null;
            datPomijacDo.Value = info?.DataDo ?? DateTime.Today;
            grpProdukt.Visible = true;
        }

        private void btnNowaKategoria_Click(object sender, EventArgs e)
        {
            grpProdukt.Visible = false;
            PokazKategorie(null);
            txtKatNazwa.Focus();
        }

        private async void btnNowyProdukt_Click(object sender, EventArgs e)
        {
            // kategoria zaznaczona albo kategoria zaznaczonego produktu
            TreeNode n = tree.SelectedNode;
            // A selected product node is replaced by its parent category node.
            if (n != null && n.Name.StartsWith("p"))
                n = n.Parent;
            if (n == null || !n.Name.StartsWith("k"))
            {
                OknaDialogowe.AsteriskSzablon("Wybierz kategorię nowego produktu.", "Uwaga!");
                return;
            }
            grpKategoria.Visible = false;
            await PokazProdukt(null, int.Parse(n.Name.Substring(1)));
            txtNazwa.Focus();
        }

        private async void btnZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                // The visible box decides what is saved, and nothing happens if neither is shown;
                // exceptions from either save end in one failure dialog.
                if (grpKategoria.Visible)
                    await ZapiszKategorie();
                else if (grpProdukt.Visible)
                    await ZapiszProdukt();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }

        private async Task ZapiszKategorie()
        {
            string nazwa = txtKatNazwa.Text.Trim();
            // Value is unboxed as decimal and truncated to int, e.g. 3.0 gives 3.
            int nr = (int)(decimal)numNr.Value;
            if (nazwa == "")
            {
                OknaDialogowe.AsteriskSzablon("Podaj nazwę kategorii.", "Uwaga!");
                return;
            }
            // The number is looked up first and the name only when no category has that number; a
            // match on the edited category itself passes, while for a new category any match
            // blocks the save.
            KategorieDto inna = await Kategorie.Nr(nr) ?? await Kategorie.Nazwa(nazwa);
            if (inna != null && inna.IdKategorii != kategoria?.IdKategorii)
            {
                OknaDialogowe.AsteriskSzablon("Kategoria o tym numerze lub nazwie już istnieje: (" + inna.Nr + ") " + inna.Nazwa, "Uwaga!");
                return;
            }
            KategorieDto k = kategoria ?? new KategorieDto { Podmiot = Module1.podmiot };
            k.Nr = nr;
            k.Nazwa = nazwa;
            k.Norma = (decimal)numNorma.Value;
            k.ProcentNormy = (decimal)numProcentNormy.Value;
            k.Oper = "Obiadek";
            k.DataCzas = DateTime.Now;
            // Dopisz returns the stored record, whose IdKategorii is needed to name the tree node.
            if (kategoria == null)
                k = await Kategorie.Dopisz(k);
            else
                await Kategorie.Modyfikuj(k);
            // The node is reused if present or added under ROOT, labelled with a two-digit number
            // and the upper-case name, e.g. "(05) MIĘSO"; selecting it reloads the category.
            TreeNode n = tree.Nodes["ROOT"].Nodes["k" + k.IdKategorii] ?? tree.Nodes["ROOT"].Nodes.Add("k" + k.IdKategorii, "");
            n.Text = "(" + k.Nr.ToString("00") + ") " + k.Nazwa.ToUpper();
            n.NodeFont = new Font(tree.Font, FontStyle.Bold);
            tree.SelectedNode = n;
        }

        private async Task ZapiszProdukt()
        {
            // Commits a cell still being edited into the tables before they are read.
            gridSkladniki.EndEdit();
            gridUdzialy.EndEdit();
            string nazwa = txtNazwa.Text.Trim();
            if (nazwa == "")
            {
                OknaDialogowe.AsteriskSzablon("Podaj nazwę produktu.", "Uwaga!");
                return;
            }
            // Uniqueness is checked only when the name differs from the stored one ignoring case,
            // so changing only the letter case of its own name passes.
            if (!string.Equals(produkt?.Nazwa, nazwa, StringComparison.CurrentCultureIgnoreCase) && await Produkty.CzyIstniejeNazwa(nazwa))
            {
                OknaDialogowe.AsteriskSzablon("Produkt o nazwie " + nazwa + " już istnieje.", "Uwaga!");
                return;
            }
            // Empty cells and shares of zero or below are dropped; this array decides the database
            // rows, the tree nodes and which node is selected at the end.
            DataRow[] udzialy = dtUdzialy.Rows.Cast<DataRow>().Where(w => w["Udzial"] is decimal u && u > 0).ToArray();
            if (udzialy.Length == 0)
            {
                OknaDialogowe.AsteriskSzablon("Podaj udział produktu w co najmniej jednej kategorii.", "Uwaga!");
                return;
            }
            ProduktyDto p = produkt ?? new ProduktyDto { Podmiot = Module1.podmiot, Symbol = "" };
            p.Nazwa = nazwa;
            p.Jedn = txtJedn.Text.Trim();
            p.Przelicz = (decimal)numPrzelicz.Value;
            p.Vatnazwa = cbxVat.Text;
            p.Vatprocent = (short)Module1.DajProcentZVATNazwa(cbxVat.Text);
            p.Zlozony = chkZlozony.Checked;
            p.IdCpvwzz = txtIdCpvwzz.Text.Trim();
            foreach (DataRow w in dtSkladniki.Rows)
            {
                var pole = typeof(ProduktyDto).GetProperty((string)w["Pole"]);
                // An empty cell is saved as 0, converted to the property's own type.
                pole.SetValue(p, Convert.ChangeType(w["Wartosc"] is decimal d ? d : 0m, pole.PropertyType));
            }
            p.Oper = "Obiadek";
            p.DataCzas = DateTime.Now;
            if (produkt == null)
                p = await Produkty.Dopisz(p);
            else
                await Produkty.Modyfikuj(p);
            // Keeping the saved record makes a second save modify it instead of inserting again.
            produkt = p;

            // udziały zapisywane od nowa (w bazie jako ułamek)
            await PrzydzialKategorii.UsunProdukt(p.IdProduktu);
            foreach (DataRow w in udzialy)
                await PrzydzialKategorii.Dopisz(new PrzydzialKategoriiDto { Podmiot = Module1.podmiot, IdProduktu = p.IdProduktu, IdKategorii = (int)w["IdKategorii"], Procent = (decimal)w["Udzial"] / 100, Oper = "Obiadek", DataCzas = DateTime.Now });

            // With the box ticked the record is inserted or updated, with an unticked date picker
            // stored as null; with the box cleared an existing record is deleted.
            ProduktyDodInfoDto info = await ProduktyDodInfo.DajObiekt(p.IdProduktu);
            if (chkPomijac.Checked)
            {
                bool nowe = info == null;
                info = info ?? new ProduktyDodInfoDto { Podmiot = Module1.podmiot, IdProduktu = p.IdProduktu };
                info.PomijacNaDostawach = true;
                info.DataOd = datPomijacOd.Checked ? datPomijacOd.Value.Date : (DateTime?)null;
                info.DataDo = datPomijacDo.Checked ? datPomijacDo.Value.Date : (DateTime?)null;
                info.Oper = "Obiadek";
                info.DataCzas = DateTime.Now;
                if (nowe)
                    await ProduktyDodInfo.Dopisz(info);
                else
                    await ProduktyDodInfo.Modyfikuj(info);
            }
            else if (info != null)
                await ProduktyDodInfo.Usun(info);

            // The product node is added under each category with a share and removed from every
            // other category.
            foreach (DataRow w in dtUdzialy.Rows)
            {
                string kat = "k" + w["IdKategorii"];
                if (udzialy.Contains(w))
                    cntrl.DodajProduktDoDrzewa(tree, "p" + p.IdProduktu + kat, kat, p.Nazwa, p.Zlozony);
                else
                    cntrl.UsunProduktZDrzewa(tree, "p" + p.IdProduktu + kat, kat);
            }
            // Selects the node under the first category with a share, which reloads the product.
            tree.SelectedNode = tree.Nodes.Find("p" + p.IdProduktu + "k" + udzialy[0]["IdKategorii"], true)[0];
        }

        private async void btnUsun_Click(object sender, EventArgs e)
        {
            TreeNode n = tree.SelectedNode;
            // The ROOT node cannot be deleted.
            if (n == null || n.Name == "ROOT")
            {
                OknaDialogowe.AsteriskSzablon("Wybierz kategorię lub produkt.", "Uwaga!");
                return;
            }
            int id = n.Name.StartsWith("k") ? int.Parse(n.Name.Substring(1)) : Module1.IndeksProd(n.Name);
            // A category is refused while it has child nodes and a product while deliveries exist
            // for it; only then is the user asked to confirm.
            if (n.Name.StartsWith("k") && n.Nodes.Count > 0)
            {
                OknaDialogowe.AsteriskSzablon("Kategoria zawiera produkty, nie można jej usunąć.", "Uwaga!");
                return;
            }
            if (n.Name.StartsWith("p") && await CallObiadekApi.Dostawy_CzyIstniejeDlaProduktu(id))
            {
                OknaDialogowe.AsteriskSzablon("Produkt ma dostawy, nie można go usunąć.", "Uwaga!");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                if (n.Name.StartsWith("k"))
                {
                    await Kategorie.Usun(await Kategorie.DajObiekt(id));
                    n.Remove();
                    return;
                }
                // Dependent records go first: shares, Gramatury rows and the extra info, then the
                // product, then its node under every category.
                await PrzydzialKategorii.UsunProdukt(id);
                await Gramatury.UsunDlaProduktu(id);
                ProduktyDodInfoDto info = await ProduktyDodInfo.DajObiekt(id);
                if (info != null)
                    await ProduktyDodInfo.Usun(info);
                await Produkty.Usun(await Produkty.DajObiekt(id));
                foreach (TreeNode kat in tree.Nodes["ROOT"].Nodes)
                    cntrl.UsunProduktZDrzewa(tree, "p" + id + kat.Name, kat.Name);
                grpProdukt.Visible = false;
            }
            catch (Exception)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        private async void btnImport_Click(object sender, EventArgs e)
        {
            TreeNode n = tree.SelectedNode;
            if (n != null && n.Name.StartsWith("p"))
                n = n.Parent;
            // The import form gets the category of the selection, or 0 when no category applies;
            // the tree is reloaded only if the form reports a change.
            using (ImportFrm frm = new ImportFrm(cntrl, n != null && n.Name.StartsWith("k") ? int.Parse(n.Name.Substring(1)) : 0))
            {
                frm.ShowDialog(this);
                if (frm.aktualizowano)
                    await cntrl.PokazDrzewoProdukty(tree);
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
