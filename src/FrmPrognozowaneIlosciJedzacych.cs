/*
 * Edits forecast eater counts for a meal group, kept as dated periods. Shown loads the groups into
 * the dataset bound to the combo, then hooks the group change and loads that group's periods.
 * Odswiez replaces the shared okresy array and makes it the grid's source. A position change
 * copies that array's row into the editors. Save either updates the period whose start date
 * matches or adds a new one, then reloads and reselects it. Delete removes the current period by
 * group and start date.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Prognozowane ilości jedzących grupy posiłków w okresach (od - do): dzieci, personel,
    /// pozostali i ich rozkład. Okres wskazuje data od; okresy grupy nie mogą na siebie zachodzić.
    /// </summary>
    public partial class FrmPrognozowaneIlosciJedzacych : Form
    {
        ParametryCntrl cntrl;
        /// <summary>
        /// An empty array rather than null lets PositionChanged and Save's LINQ run before the
        /// first load.
        /// </summary>
        DefOsobNaPosilkachDto[] okresy = new DefOsobNaPosilkachDto[0];

        /// <summary>
        /// pGlownaCntrl: sterownik okna głównego, z którego otwarto okno (tu niepotrzebny).
        /// </summary>
        internal FrmPrognozowaneIlosciJedzacych(ParametryCntrl pCntrl, GlownaCntrl pGlownaCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
        }

        private async void FrmPrognozowaneIlosciJedzacych_Shown(object sender, EventArgs e)
        {
            // The working date is used when set, otherwise today; both editors start on the same
            // day.
            dtpOd.Value = Module1.BIEZACA_DATA > DateTime.MinValue ? Module1.BIEZACA_DATA : DateTime.Today;
            dtpDo.Value = dtpOd.Value;
            await cntrl.DajGrupyPosilkow(ds);
            // The handler is attached only after the groups are loaded, so filling the combo does
            // not start a refresh alongside the one below.
            cbxGrupa.SelectedIndexChanged += cbxGrupa_SelectedIndexChanged;
            await Odswiez();
        }

        private async void cbxGrupa_SelectedIndexChanged(object sender, EventArgs e)
        {
            await Odswiez();
        }

        /// <summary>
        /// Wczytuje okresy wybranej grupy do siatki.
        /// </summary>
        async Task Odswiez()
        {
            // With no group selected the list is empty rather than requested.
            okresy = cbxGrupa.SelectedValue == null ? new DefOsobNaPosilkachDto[0]
                : await CallObiadekApi.DefOsobNaPosilkachDajWszystkoDlaGrupyPosilkow((int)cbxGrupa.SelectedValue);
            bdsOkresy.DataSource = okresy;
        }

        /// <summary>
        /// Wybrany w siatce okres trafia do pól edycji.
        /// </summary>
        private void bdsOkresy_PositionChanged(object sender, EventArgs e)
        {
            // Pozycja z tablicy okresów: Current w Mono zgłasza błąd, gdy pozycja zmienia się w trakcie wymiany listy.
            int i = bdsOkresy.Position;
            // This skips -1 for an empty list and any position past the array while the list is
            // being replaced.
            if (i < 0 || i >= okresy.Length)
                return;
            DefOsobNaPosilkachDto o = okresy[i];
            dtpOd.Value = o.DataOd;
            dtpDo.Value = o.DataDo;
            txtDzieci.Value = o.IloscDzieci;
            txtPersonel.Value = o.IloscPersonelu;
            txtPozost.Value = o.IloscPozost;
            txtRozklad.Text = o.RozkladOsob;
        }

        private async void ZapiszBtn_Click(object sender, EventArgs e)
        {
            if (cbxGrupa.SelectedValue == null)
            {
                OknaDialogowe.AsteriskSzablon("Wybierz grupę posiłków", "Uwaga!");
                return;
            }
            DateTime od = dtpOd.Value.Date, @do = dtpDo.Value.Date;
            // MinValue counts as no start date; an end date before the start is refused.
            if (od == DateTime.MinValue || @do < od)
            {
                OknaDialogowe.AsteriskSzablon("Podaj okres: data do nie może być wcześniejsza niż data od", "Uwaga!");
                return;
            }
            // Two periods overlap when each starts no later than the other ends, so an existing
            // period from the 1st to the 10th clashes with a new one from the 5th to the 15th. The
            // period with the same start date is skipped because it is the one being replaced.
            DefOsobNaPosilkachDto inny = okresy.FirstOrDefault(o => o.DataOd.Date != od && o.DataOd.Date <= @do && o.DataDo.Date >= od);
            if (inny != null)
            {
                OknaDialogowe.AsteriskSzablon("Okres zachodzi na okres " + inny.DataOd.ToString("yyyy-MM-dd") + " - " + inny.DataDo.ToString("yyyy-MM-dd"), "Uwaga!");
                return;
            }

            DefOsobNaPosilkachDto d = new DefOsobNaPosilkachDto
            {
                Podmiot = Module1.podmiot,
                IdGrupyPosilkow = (int)cbxGrupa.SelectedValue,
                DataOd = od,
                DataDo = @do,
                IloscDzieci = (int)(decimal)txtDzieci.Value,
                IloscPersonelu = (int)(decimal)txtPersonel.Value,
                IloscPozost = (int)(decimal)txtPozost.Value,
                RozkladOsob = txtRozklad.Text.Trim(),
                Oper = "Obiadek",
                DataCzas = DateTime.Now
            };
            try
            {
                // Okres o tej samej dacie od jest zmieniany, inny dopisywany.
                if (okresy.Any(o => o.DataOd.Date == od))
                    await CallObiadekApi.DefOsobNaPosilkachZmien(d);
                else
                    await CallObiadekApi.DefOsobNaPosilkachDopisz(d);
                await Odswiez();
                // The saved period is selected again, looked up in the freshly loaded array.
                bdsOkresy.Position = Array.FindIndex(okresy, o => o.DataOd.Date == od);
            }
            catch (Exception u) { OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, u); }
        }

        private async void UsunBtn_Click(object sender, EventArgs e)
        {
            // An empty grid has no Current, so nothing is deleted.
            if (!(bdsOkresy.Current is DefOsobNaPosilkachDto o))
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            try
            {
                // The period is deleted by the same key that Save matches on: the group and the
                // start date.
                await CallObiadekApi.DefOsobNaPosilkachUsun(o.IdGrupyPosilkow, o.DataOd);
            }
            catch { OknaDialogowe.UsuniecieNiePowiodloSie(this); }
            // The refresh runs even after a failed delete, so the grid shows whatever the server
            // now holds.
            await Odswiez();
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
