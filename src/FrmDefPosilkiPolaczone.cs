/*
 * A grid listing linked meal pairs, each keyed by the pair Typ1 and Typ2. The constructor builds
 * one table from the DTO columns plus text display columns and binds it to the grid once. Odswiez
 * clears that same table, reloads it through PosilkiPowiazane.DajWszystko, and fills the display
 * columns from the group and meal lists. Adding, editing and deleting each end by calling Odswiez,
 * so the grid reflects the stored data.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Standardy;
using Narzedzia;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Posiłki połączone: posiłek, na który wydaje się z magazynu, i posiłek powiązany z nim
    /// (z grupy o wyższym numerze), z okresem obowiązywania.
    /// </summary>
    public partial class FrmDefPosilkiPolaczone : Form
    {
        /// <summary>
        /// The constructor and Odswiez share this set; its "PosilkiPowiazane" table stays bound to
        /// the grid for the form's lifetime.
        /// </summary>
        DataSet ds = new DataSet();

        public FrmDefPosilkiPolaczone()
        {
            InitializeComponent();
            // Kolumny z PosilkiPowiazaneDto (wypełnia PosilkiPowiazane.DajWszystko) i nazwy do siatki.
            DataTable t = new PosilkiPowiazaneDto[0].ConvertToDataSet(ds, "PosilkiPowiazane").Tables["PosilkiPowiazane"];
            // These columns are string-typed and are not part of the DTO; only Odswiez fills them,
            // with names and the end-date text.
            foreach (string k in new[] { "Grupa1", "Posilek1", "Grupa2", "Posilek2", "Do" })
                t.Columns.Add(k);
            dgMain.DataSource = t;
        }

        private async void FrmDefPosilkiPolaczone_Shown(object sender, EventArgs e)
        {
            await Odswiez();
        }

        async Task Odswiez()
        {
            DataTable t = ds.Tables["PosilkiPowiazane"];
            // Clearing first leaves only the rows from the current load in the table.
            t.Clear();
            await PosilkiPowiazane.DajWszystko(ds);
            // Both lists are loaded once per refresh, and each row then searches them for its two
            // groups and two meals.
            GrupyPosilkowDto[] grupy = await GrupyPosilkow.DajWszystko();
            DefPosilkowDto[] posilki = await DefPosilkow.DajWszystko();
            foreach (DataRow w in t.Rows)
            {
                w["Grupa1"] = grupy.FirstOrDefault(g => g.IdGrupy == (int)w["IdGrupy1"])?.NazwaGrupy;
                w["Posilek1"] = posilki.FirstOrDefault(p => p.Typ == (short)w["Typ1"])?.NazwaPosilku;
                w["Grupa2"] = grupy.FirstOrDefault(g => g.IdGrupy == (int)w["IdGrupy2"])?.NazwaGrupy;
                w["Posilek2"] = posilki.FirstOrDefault(p => p.Typ == (short)w["Typ2"])?.NazwaPosilku;
                DateTime dataDo = (DateTime)w["DataDo"];
                // An end date on the same day as DateTime.MaxValue means "no end date" and is
                // shown as "Bezterminowo"; any other date uses the culture's short date format.
                w["Do"] = dataDo.Date == DateTime.MaxValue.Date ? "Bezterminowo" : dataDo.ToShortDateString();
            }
        }

        private async void DodajBtn_Click(object sender, EventArgs e)
        {
            using (FrmDefPosilkowPolaczonychDM f = new FrmDefPosilkowPolaczonychDM(true))
            {
                f.ShowDialog(this);
            }
            // The list is reloaded whether or not the dialog saved anything.
            await Odswiez();
        }

        private async void ZmienBtn_Click(object sender, EventArgs e)
        {
            // An index of -1 means no row is selected.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            DataRow w = dgMain._BiezacyRekord;
            using (FrmDefPosilkowPolaczonychDM f = new FrmDefPosilkowPolaczonychDM(false))
            {
                // The dialog gets a freshly loaded record for the selected row's key, not the grid
                // row itself.
                f.posilkiPowiazaneDto = await PosilkiPowiazane.DajObiekt((short)w["Typ1"], (short)w["Typ2"]);
                f.ShowDialog(this);
            }
            await Odswiez();
        }

        private async void UsunBtn_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            DataRow w = dgMain._BiezacyRekord;
            try
            {
                await PosilkiPowiazane.Usun((short)w["Typ1"], (short)w["Typ2"]);
            }
            catch { OknaDialogowe.UsuniecieNiePowiodloSie(this); }
            await Odswiez();
        }
    }
}
