/*
 * Issues one product from stock for the current meal on the working date. When the form is shown
 * it loads the product, the meal definition and the deliveries open for issue, lists the
 * deliveries with their stored check state, and only then enables the issue button. Ticking a
 * delivery writes straight back into the loaded data set. The issue button checks the quantity
 * against the ticked stock and hands quantity, waste percent and that data set to the controller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Wydanie produktu z magazynu na bieżący posiłek w dniu roboczym: z zaznaczonych dostaw,
    /// od najstarszej.
    /// </summary>
    public partial class WydanieFrm : Form
    {
        private readonly int idProduktu;
        /// <summary>
        /// Filled in WydanieFrm_Shown; clbDostawy_ItemCheck and btnOK_Click both read it, so it
        /// stays null until loading finishes.
        /// </summary>
        private DSDostawyDoWydania ds;
        /// <summary>
        /// Unit of the product, appended to the stock figures in the list and in the shortage
        /// message.
        /// </summary>
        private string jedn;

        public WydanieFrm(int pIdProduktu)
        {
            InitializeComponent();
            idProduktu = pIdProduktu;
        }

        private async void WydanieFrm_Shown(object sender, EventArgs e)
        {
            ProduktyDto produkt = await Produkty.DajObiekt(idProduktu);
            DefPosilkowDto posilek = await DefPosilkow.DajObiekt(Module1.TypPosilku);
            jedn = produkt.Jedn;
            lblProdukt.Text = "Produkt: " + produkt.Nazwa;
            // If the meal definition is not found, posilek is null and the label shows only the
            // date after the prefix.
            lblPosilek.Text = "Posiłek: " + posilek?.NazwaPosilku + "   " + Module1.BIEZACA_DATA.ToString("dd-MM-yyyy");
            numOdpad.Value = Module1.procOdpTalerzowego;
            ds = await GlownaCntrl.DostawyDoWydania(idProduktu);
            // Items are added in row order, so list index i matches ds.SWyd row i, which
            // clbDostawy_ItemCheck relies on.
            foreach (DSDostawyDoWydania.SWydRow w in ds.SWyd.Rows)
                clbDostawy.Items.Add(w.DataDostawy.ToString("dd-MM-yyyy") + "   cena " + w.CenaJedn.ToString("n2") + " zł   stan " + w.Stan.ToString("n3") + " " + jedn, w.Zaznaczona);
            // Mono nie rysuje od razu znacznika ostatnio dodanej pozycji.
            clbDostawy.Invalidate();
            // Enabled only after ds is filled, because the issue handler reads it.
            btnOK.Enabled = true;
        }

        private void clbDostawy_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, hence NewValue; an indeterminate state
            // counts as not ticked.
            ds.SWyd[e.Index].Zaznaczona = e.NewValue == CheckState.Checked;
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            decimal ilosc = (decimal)numIlosc.Value;
            // Total stock of the ticked deliveries, e.g. ticked stocks 2.500 and 1.250 give 3.750,
            // so a quantity of 4 is refused and 3.5 passes.
            decimal stan = ds.SWyd.Rows.Cast<DSDostawyDoWydania.SWydRow>().Where(w => w.Zaznaczona).Sum(w => w.Stan);
            if (Module1.aktGrupaPosilkow == null || Module1.TypPosilku == 0)
            {
                MessageBox.Show("Nie wybrano posiłku", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ilosc <= 0)
            {
                MessageBox.Show("Nie podano ilości", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                numIlosc.Focus();
                return;
            }
            if (ilosc > stan)
            {
                MessageBox.Show("W zaznaczonych dostawach jest tylko " + stan.ToString("n3") + " " + jedn, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A non-empty list of issues for this date, meal and product blocks a second issue.
            if ((await Wydanie.DlaPosilkuProduktu(Module1.BIEZACA_DATA, Module1.TypPosilku, idProduktu)).Length > 0)
            {
                MessageBox.Show("Produkt został już wydany na ten posiłek w dniu " + Module1.BIEZACA_DATA.ToString("dd-MM-yyyy"), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Disabled while the issue is awaited so a second click cannot start another; it is
            // re-enabled only on failure.
            btnOK.Enabled = false;
            try
            {
                await GlownaCntrl.WydajZMagazynu(idProduktu, ilosc, (decimal)numOdpad.Value, ds);
                // Setting DialogResult closes the modal form with OK.
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Wydanie nie powiodło się: " + exc.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnOK.Enabled = true;
            }
        }
    }
}
