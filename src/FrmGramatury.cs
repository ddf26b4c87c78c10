using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Gramatury: waga porcji produktu dla każdego rodzaju posiłku (DefPosilkow.Typ); puste pole
    /// lub zero oznacza brak gramatury.
    /// </summary>
    public partial class FrmGramatury : Form
    {
        private readonly ProduktyCntrl cntrl;
        private readonly DataTable dt = new DataTable("Gramatury");
        private DefPosilkowDto[] posilki;

        internal FrmGramatury(ProduktyCntrl pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            // Only Gramatura is editable. Typ keys the row for saving, and the meal name is
            // display only.
            dt.Columns.Add("Typ", typeof(short)).ReadOnly = true;
            dt.Columns.Add("NazwaPosilku", typeof(string)).ReadOnly = true;
            dt.Columns.Add("Gramatura", typeof(decimal));
            grid.DataSource = dt;
        }

        private async void FrmGramatury_Shown(object sender, EventArgs e)
        {
            posilki = (await DefPosilkow.DajWszystko()).OrderBy(p => p.Typ).ToArray();
            lstProdukty.DisplayMember = "Nazwa";
            lstProdukty.ValueMember = "IdProduktu";
            lstProdukty.DataSource = (await Produkty.DajWszystko()).OrderBy(p => p.Nazwa).ToList();
            // produkt wybrany wcześniej w bazie produktów
            if (cntrl.idProduktu > 0)
                lstProdukty.SelectedValue = cntrl.idProduktu;
            await PokazGramatury();
            // Attached only after the list is filled and the first view is shown. Binding
            // DataSource and setting SelectedValue then do not start extra loads.
            lstProdukty.SelectedIndexChanged += lstProdukty_SelectedIndexChanged;
        }

        private async void lstProdukty_SelectedIndexChanged(object sender, EventArgs e)
        {
            await PokazGramatury();
        }

        private async System.Threading.Tasks.Task PokazGramatury()
        {
            ProduktyDto p = lstProdukty.SelectedItem as ProduktyDto;
            GramaturyDto[] gramatury = p == null ? new GramaturyDto[0] : await Gramatury.DlaProduktu(p.IdProduktu);
            // The selection may change during the await. A stale result is dropped so it cannot
            // overwrite the rows of the newer product.
            if (p != lstProdukty.SelectedItem)
                return;
            dt.Rows.Clear();
            if (p != null)
                foreach (DefPosilkowDto d in posilki)
                    dt.Rows.Add(d.Typ, d.NazwaPosilku, gramatury.FirstOrDefault(g => g.Typ == d.Typ)?.Gramatura ?? (object)DBNull.Value);
        }

        private async void btnZapisz_Click(object sender, EventArgs e)
        {
            // Commits a pending cell edit so dt holds the value being typed.
            grid.EndEdit();
            if (!(lstProdukty.SelectedItem is ProduktyDto p))
            {
                OknaDialogowe.AsteriskSzablon("Wybierz produkt.", "Uwaga!");
                return;
            }
            try
            {
                // Saving replaces the whole set: delete all, then add rows above zero. A failure
                // after the delete leaves only the rows added so far.
                await Gramatury.UsunDlaProduktu(p.IdProduktu);
                foreach (DataRow w in dt.Rows)
                    if (w["Gramatura"] is decimal g && g > 0)
                        await Gramatury.Dopisz(new GramaturyDto { Podmiot = Module1.podmiot, IdProduktu = p.IdProduktu, Typ = (short)w["Typ"], Gramatura = g, Oper = "Obiadek", DataCzas = DateTime.Now });
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                // The label is not updated, so it still names the last successful save.
                return;
            }
            lblZapisano.Text = "Zapisano gramatury: " + p.Nazwa;
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
