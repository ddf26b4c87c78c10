/*
 * Lets the user tick rows in a list of product definitions and import them into the category
 * picked in the combo box. On Shown the form loads the definitions and the categories into its
 * dataset and selects the category it was given. The Import button passes every ticked row to
 * ImportujBazaIZZJedenProdukt, which searches the product list by name. With no usable match it
 * adds a new product and assigns it to the category. An identically named product in the category
 * is overwritten with the row's values, and one outside it only gets a message. Other matches
 * inside the category go to ImportWybierzProduktFrm. aktKategoria is the category every step
 * checks and assigns.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;
using ObiadekKlasyDto.Klient;

#endregion


namespace Obiadek43
{
    public partial class ImportFrm : Form
    {
        /// <summary>
        /// Becomes true when Import is clicked with at least one ticked row, and nothing in this
        /// form sets it back to false.
        /// </summary>
        public bool aktualizowano = false;
        ProduktyCntrl cntrl;
        /// <summary>
        /// The target category for new assignments and for the membership checks. It starts as the
        /// constructor argument and is then replaced by each combo-box selection.
        /// </summary>
        int aktKategoria;

        internal ImportFrm(ProduktyCntrl pCntrl, int pKategoria)
        {
            InitializeComponent();
            cntrl = pCntrl;
            aktKategoria = pKategoria;
        }


        private async void ImportFrm_Shown(object sender, EventArgs e)
        {
            DefProdInstZywZywDto[] defProdInstZywZyw = await DefProdInstZywZyw.DajWszystko();
            // The table is cleared before conversion, so showing the form again does not duplicate
            // rows.
            ds.DefProdInstZywZyw.Clear();
            Pomoc.ConvertToDataSet<DefProdInstZywZywDto>(defProdInstZywZyw, ds, "DefProdInstZywZyw");

            // Every row starts unticked, and only ticked rows are imported.
            foreach (DSProdukty.DefProdInstZywZywRow w in ds.DefProdInstZywZyw.Rows)
            {
                w.Wybrano = false;
            }

            ds.Kategorie.Clear();
            KategorieDto[] kategorieDto = await Kategorie.DajWszystko();
            // Filling the list selects its first category (SelectedIndexChanged), so the passed
            // one is kept aside first.
            int kategoria = aktKategoria;
            Pomoc.ConvertToDataSet<KategorieDto>(kategorieDto, ds, "Kategorie");

            // If the given id is not in the list, SelectedIndex stays at -1. The first category is
            // then chosen, or the form closes when there are no categories to assign to.
            cbxKategorie.SelectedValue = kategoria;
            if (cbxKategorie.SelectedIndex < 0)
            {
                if (cbxKategorie.Items.Count > 0)
                    cbxKategorie.SelectedIndex = 0;
                else
                    Close();
            }
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void ImportujBtn_Click(object sender, EventArgs e)
        {
            bool zaznaczono = false;
            foreach (DSProdukty.DefProdInstZywZywRow w in ds.DefProdInstZywZyw.Rows)
            {
                // The chained assignment marks both the local flag and the public flag. Later
                // ticked rows just set them again.
                if (w.Wybrano)
                    zaznaczono = aktualizowano = true;
            }

            if (zaznaczono)
                await ImportujBazaIZZ();

            // This runs after the import has been awaited, so the message appears only when
            // nothing was ticked.
            if (!zaznaczono)
            {
                MessageBox.Show("Nie zaznaczono żadnego produktu!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }


        private async Task ImportujBazaIZZ()
        {
            foreach (DSProdukty.DefProdInstZywZywRow w in ds.DefProdInstZywZyw.Rows)
            {
                if (w.Wybrano)
                {
                    await ImportujBazaIZZJedenProdukt(w);
                    // The row is unticked once its import returns, including the case where only a
                    // message was shown. If an exception escapes, the loop stops and the remaining
                    // rows stay ticked.
                    w.Wybrano = false;
                }
            }
        }

        private async Task ImportujBazaIZZJedenProdukt(DSProdukty.DefProdInstZywZywRow w)
        {
            DataTable dtP = new DataTable();
            ProduktyDto[] produktyDtos = await Produkty.Nazwa(w.Nazwa, false,false);
            Pomoc.ConvertToDataTable(produktyDtos, dtP);
            // The Wybrano column is added after conversion and set to false on every row. dtP is
            // later handed to ImportWybierzProduktFrm with this column.
            dtP.Columns.Add("Wybrano", typeof(bool));
            foreach (DataRow row in dtP.Rows)
            {
                row["Wybrano"] = false;
            }

            // No product matches the name in this first search, so the definition is added as a
            // new product.
            if (dtP.Rows.Count == 0)
            {
                await DopiszProduktIZZ(w);
                return;
            }

            // Szukam produktu o identycznej nazwie
            ProduktyDto[] produkt = await Produkty.Nazwa(w.Nazwa, true,true);

            if (produkt != null && produkt.Length > 0)
            {
                // Jesli znalazlem identyczny produkt i nalezy do aktualnej kategorii
                if(await PrzydzialKategorii.CzyIstnieje(produkt[0].IdProduktu, aktKategoria))
                {
                    await ZmienDefProduktu(w, produkt[0]);
                }
                else // a jesli nie, to zglaszam blad i koncze
                {
                    MessageBox.Show("Produkt o nazwie " + produkt[0].Nazwa + " jest już dopisany do innej kategorii " + Environment.NewLine +
                        "Import do kategorii '" + cbxKategorie.Text + "' niemożliwy.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }

            // jesli nie znalazlem produktu o identycznej nazwie
            // to usuwam z listy produkty inne niz aktualna kategoria
            for (int i = dtP.Rows.Count - 1; i >= 0 ; i--)
            {
                // The id is read back through ToString and parsed because dtP holds untyped
                // DataRow values.
                if (!await PrzydzialKategorii.CzyIstnieje(Int32.Parse(dtP.Rows[i]["IdProduktu"].ToString()), aktKategoria))
                {
                    dtP.Rows.Remove(dtP.Rows[i]);
                }
            }

            if (dtP.Rows.Count > 0)
            {
                await IZZBrakNazwyIdentycznej(w, dtP);
            }
            else
            {
                await DopiszProduktIZZ(w);
            }
        }



        private async Task IZZBrakNazwyIdentycznej(DSProdukty.DefProdInstZywZywRow w, DataTable dtP)
        {
            using (ImportWybierzProduktFrm frm = new ImportWybierzProduktFrm(w, cbxKategorie.Text, dtP))
            {
                frm.ShowDialog();
                // A result of 0 means add a new product, and a positive id means update that
                // product. Any other value does nothing for this row.
                if (frm.wybranyIdProduktu == 0)
                    await DopiszProduktIZZ(w);
                else if (frm.wybranyIdProduktu > 0)
                {
                    var produkt = await Produkty.DajObiekt(frm.wybranyIdProduktu);
                    await ZmienDefProduktu(w, produkt);
                }
            }
        }

        private void cbxKategorie_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue can be null or not an int, for example while the list is being
                // bound. Any exception from the cast is swallowed and aktKategoria keeps its
                // previous value.
                aktKategoria = (int)cbxKategorie.SelectedValue;
            }
            catch { }
        }


        private async Task DopiszProduktIZZ(DSProdukty.DefProdInstZywZywRow w)
        {
            int vVat = 0;
            try
            {
                // A failed lookup or a failed parse both fall back to 23.
                vVat = Int32.Parse(await Parametry.DajWartoscParametru("VATCPV"));
            }
            catch
            {
                vVat = 23;
            }

            string vVATNazwa = "";
            try
            {
                vVATNazwa = await Parametry.DajWartoscParametru("VATNazwa");
            }
            catch
            {
                vVATNazwa = "23%";
            }
           try
            {
                // Nutrient values are stored at ten times the source value, so Bialka 2.5 becomes
                // BialkaR 25. Odpad is copied unscaled, and BialkaRosl and BialkaZw start at 0.
                ProduktyDto prod = new ProduktyDto
                {
                    Podmiot = Module1.podmiot,
                    Nazwa = w.Nazwa,
                    Kalorie = w.Kalorie * 10,
                    BialkaR = w.Bialka * 10m,
                    BialkaRosl = 0m,
                    BialkaZw = 0m,
                    Tluszcze = w.Tluszcze * 10m,
                    Weglowodany = w.Weglowodany * 10m,
                    Ca = w.Ca * 10m,
                    P = w.P * 10m,
                    Fe = w.Fe * 10m,
                    Mg = w.Mg * 10m,
                    WitA = w.WitA * 10m,
                    WitB1 = w.WitB1 * 10m,
                    WitB2 = w.WitB2 * 10m,
                    WitC = w.WitC * 10m,
                    Odpad = w.Odpad,
                    Blonnik = w.Blonnik * 10m,
                    CenaUmowna = 0m,
                    DataCzas = DateTime.Now,
                    IdCpvwzz = "",
                    Jedn = "kg",
                    NrCpv = null,
                    Oper = "Obiadek",
                    Przelicz = 1,
                    Sol = w.Sol * 10m,
                    Symbol = "",
                    TluszczeNasycone = w.TluszczeNasycone * 10m,
                    Vatnazwa = vVATNazwa,
                    Vatprocent = (short)vVat,
                    WeglowodanyCukry = w.WeglowodanyCukry * 10m,
                    Zlozony = false,
                };

                // The product returned by Dopisz supplies the IdProduktu used for the category
                // assignment.
                prod = await Produkty.Dopisz(prod);

                PrzydzialKategoriiDto kat = new PrzydzialKategoriiDto();
                kat.DataCzas = DateTime.Now;
                kat.Oper = "";
                kat.Podmiot = Module1.podmiot;
                kat.IdProduktu = prod.IdProduktu;
                kat.IdKategorii = aktKategoria;
                kat.Procent = 1;

                await PrzydzialKategorii.Dopisz(kat);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Dopisanie nie powiodło się." + Environment.NewLine + ex.Message);
            }

        }

        private async Task ZmienDefProduktu(DSProdukty.DefProdInstZywZywRow w, ProduktyDto produkt)
        {
            // This is the caller's object, not a copy. Only the nutrient values (Kalorie among
            // them) and Odpad are overwritten; name and VAT keep their stored values.
            ProduktyDto p = produkt;

            // The ×10 scaling matches DopiszProduktIZZ, so an update and a new insert store the
            // same values for a given source row. BialkaRosl and BialkaZw are not touched.
            p.Kalorie = w.Kalorie * 10;
            p.BialkaR = w.Bialka * 10m;
            p.Tluszcze = w.Tluszcze * 10m;
            p.Weglowodany = w.Weglowodany * 10m;
            p.Ca = w.Ca * 10m;
            p.P = w.P * 10m;
            p.Fe = w.Fe * 10m;
            p.Mg = w.Mg * 10m;
            p.WitA = w.WitA * 10m;
            p.WitB1 = w.WitB1 * 10m;
            p.WitB2 = w.WitB2 * 10m;
            p.WitC = w.WitC * 10m;
            p.Sol = w.Sol * 10m;
            p.Blonnik = w.Blonnik * 10m;
            p.TluszczeNasycone = w.TluszczeNasycone * 10m;
            p.WeglowodanyCukry = w.WeglowodanyCukry * 10m;
            p.Odpad = w.Odpad;

            await Produkty.Modyfikuj(p);
        }
    }
}
