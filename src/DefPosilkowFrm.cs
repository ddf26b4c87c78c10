/*
 * Lists the meals of one group in dgMain, which is bound through bds to the DefPosilkow table of
 * ds. Loading, adding, changing and deleting go through cntrl. After each action, Odswiez reloads
 * the table and, when given a meal, moves the grid to that meal's row by Typ. A null result only
 * reloads.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Posiłki jednej grupy posiłków: dopisanie, zmiana, usunięcie.
    /// </summary>
    public partial class DefPosilkowFrm : Form
    {
        GrupyPosilkowDto grupa;
        ParametryCntrl cntrl;

        internal DefPosilkowFrm(GrupyPosilkowDto pGrupa, ParametryCntrl pCntrl)
        {
            InitializeComponent();
            grupa = pGrupa;
            cntrl = pCntrl;
            Text = "Posiłki grupy: " + grupa.NazwaGrupy;
        }

        private async void DefPosilkowFrm_Shown(object sender, EventArgs e)
        {
            await Odswiez(null);
        }

        /// <summary>
        /// Wczytuje posiłki grupy i ustawia siatkę na podanym posiłku.
        /// </summary>
        async Task Odswiez(DefPosilkowDto ent)
        {
            // cntrl fills ds, and the grid follows through the binding source without being set
            // again.
            await cntrl.DajDefPosilkow(grupa.IdGrupy, ds);
            if (ent != null)
                dgMain._UstawNaWierszu("Typ", ent.Typ.ToString());
        }

        private async void DodajBtn_Click(object sender, EventArgs e)
        {
            // The DTO returned by DodajDefPosilku goes straight to Odswiez, which also handles a
            // null.
            await Odswiez(cntrl.DodajDefPosilku(grupa, this));
        }

        private async void ZmienBtn_Click(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // The meal is fetched again from the service by the grid's Typ, so the dialog
                // works on the stored object and not on the grid row.
                DefPosilkowDto ent = await DefPosilkow.DajObiekt(int.Parse(dgMain._BiezacyRekord["Typ"].ToString()));
                await Odswiez(cntrl.ZmienDefPosilkow(grupa, ent, this));
            }
            catch (Exception u) { OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, u); }
        }

        private async void UsunBtn_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // Nothing is read or deleted until the user confirms.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            try
            {
                DefPosilkowDto ent = await DefPosilkow.DajObiekt(int.Parse(dgMain._BiezacyRekord["Typ"].ToString()));
                // Posiłku, na który już wydawano, nie można usunąć; usunięcie posiłku usuwa też
                // jego połączenia z innymi posiłkami.
                if (await Posilki.CzyIstniejePosilek(ent.Typ))
                {
                    // Returning here leaves the grid as it is, because nothing was changed.
                    MessageBox.Show("Dla tego posiłku były już wydania - usuwanie niemożliwe", "Błąd",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Links are removed first, then the meal is deleted through cntrl. An exception at
                // any step goes to the catch, and steps already done stay done.
                await PosilkiPowiazane.UsunPowiazanaDlaPosilku(ent.Typ);
                await cntrl.UsunPosilek(grupa, ent);
                await Odswiez(null);
            }
            catch { OknaDialogowe.UsuniecieNiePowiodloSie(this); }
        }
    }
}
