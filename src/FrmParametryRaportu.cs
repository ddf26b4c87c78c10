/*
 * Collects the print parameters for the report type held in CtrlRaporty. The constructor uses
 * typRaportu to decide which inputs apply: a from–to range or a single date, a meal group, or a
 * product. It shows only those inputs. The Shown handler then loads the report title and the group
 * and product lists asynchronously, and only then enables OK. OK checks the visible inputs and
 * writes them back to the controller. anuluj is set to true at construction and cleared only by a
 * successful OK, so any other way of closing leaves the caller with a cancellation.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Parametry wydruku raportu: daty, grupa posiłków i produkt, zależnie od typu raportu;
    /// wybór trafia do CtrlRaporty (anuluj zostaje true, gdy okno zamknięto bez wydruku).
    /// </summary>
    public partial class FrmParametryRaportu : Form
    {
        private readonly CtrlRaporty ctrl;
        /// <summary>
        /// The five listed report types take one date; every other type gets a from–to range.
        /// </summary>
        private readonly bool okres;
        private readonly bool grupy;
        private readonly bool produkt;

        public FrmParametryRaportu(CtrlRaporty pCtrl)
        {
            InitializeComponent();
            ctrl = pCtrl;
            ctrl.anuluj = true;
            int t = ctrl.typRaportu;
            // raporty dzienne i stany na dzień mają jedną datę
            okres = !new[] { CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY, CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY, CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY,
                CtrlRaporty.BIEZACY_STAN_MAGAZYNU, CtrlRaporty.INWENTARYZACJA_PROTOKOL }.Contains(t);
            grupy = new[] { CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY, CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY, CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY,
                CtrlRaporty.WYKAZ_MIESIECZNY_WARTOSCIOWY, CtrlRaporty.JADLOSPIS_OKRESOWY }.Contains(t);
            produkt = t == CtrlRaporty.KARTA_MATERIALOWA;
            lblDataDo.Visible = dtpDataDo.Visible = okres;
            lblDataOd.Text = okres ? "Od dnia" : "Na dzień";
            lblGrupy.Visible = clbGrupy.Visible = grupy;
            lblProdukt.Visible = cbxProdukt.Visible = produkt;
            // ctrl.vData is used only when it is later than the picker's MinDate, so an unset
            // DateTime.MinValue falls back to today instead of being assigned out of range.
            DateTime data = ctrl.vData > dtpDataOd.MinDate ? ctrl.vData : DateTime.Today;
            // A range starts on the first of the month, so a working date on the 17th gives the
            // 1st to the 17th; a single-date report keeps the date itself.
            dtpDataOd.Value = okres ? new DateTime(data.Year, data.Month, 1) : data;
            dtpDataDo.Value = data;
        }

        private async void FrmParametryRaportu_Shown(object sender, EventArgs e)
        {
            // The type is padded to three digits, so type 7 reads parameter "Wydruk007"; a blank
            // value gives "Raport nr 7".
            string nazwa = await Parametry.DajWartoscParametru("Wydruk" + ctrl.typRaportu.ToString("000"));
            lblRaport.Text = String.IsNullOrWhiteSpace(nazwa) ? "Raport nr " + ctrl.typRaportu : nazwa;
            if (grupy)
            {
                // pierwsza pozycja to wszystkie grupy; w pozostałych znaki 1..5 to numer grupy (UstawWybranaGrupa)
                clbGrupy.Items.Add("(wszystkie grupy)", true);
                // Groups follow the "all" item, each labelled like "(00012) name", so characters 1
                // to 5 hold the padded id.
                foreach (GrupyDefPosilkow.GrupyPosilkowRow g in (await ctrl.DajGrupy(new GrupyDefPosilkow())).GrupyPosilkow.Rows)
                    clbGrupy.Items.Add("(" + g.IdGrupy.ToString("00000") + ") " + g["NazwaGrupy"]);
            }
            if (produkt)
            {
                cbxProdukt.DisplayMember = "Nazwa";
                cbxProdukt.ValueMember = "IdProduktu";
                // SelectedValue is bound to IdProduktu, which OK casts to int.
                cbxProdukt.DataSource = (await Produkty.DajWszystko()).OrderBy(p => p.Nazwa).ToList();
            }
            // OK becomes usable only once the lists are filled, so validation never runs against
            // half-loaded lists.
            btnOK.Enabled = true;
        }

        /// <summary>
        /// ItemCheck fires before the new state is applied, so CheckedIndices still excludes
        /// e.Index; unchecking all the others keeps at most one item checked. ToList copies the
        /// indices because SetItemChecked changes the collection being enumerated.
        /// </summary>
        private void clbGrupy_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // jedna grupa (albo wszystkie)
            if (e.NewValue == CheckState.Checked)
                foreach (int i in clbGrupy.CheckedIndices.Cast<int>().Where(i => i != e.Index).ToList())
                    clbGrupy.SetItemChecked(i, false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so time-of-day differences never block a same-day
            // range.
            if (okres && dtpDataDo.Value.Date < dtpDataOd.Value.Date)
            {
                MessageBox.Show("Data końcowa jest wcześniejsza niż początkowa", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (grupy && clbGrupy.CheckedItems.Count == 0)
            {
                MessageBox.Show("Wybierz grupę posiłków", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (produkt && cbxProdukt.SelectedValue == null)
            {
                MessageBox.Show("Wybierz produkt", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ctrl.vData = ctrl.vDataOd = dtpDataOd.Value.Date;
            // Single-date reports get vDataDo equal to vDataOd, so the controller always receives
            // a range.
            ctrl.vDataDo = okres ? dtpDataDo.Value.Date : ctrl.vDataOd;
            if (grupy) ctrl.UstawWybranaGrupa(clbGrupy);
            if (produkt) ctrl.idProduktu = (int)cbxProdukt.SelectedValue;
            // This is reached only after every applicable check has passed.
            ctrl.anuluj = false;
            Close();
        }
    }
}
