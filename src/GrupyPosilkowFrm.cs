/*
 * Shows meal groups bound from the typed dataset ds through bds into the grid dgMain, loading them
 * through cntrl when the form is first shown and relabelling the form as cost types when
 * Module1.wybranoZywnosc is false. DajGrupyPosilkow is the shared reload step: it fills ds, turns
 * each stored fraction into a percentage, and writes back any group whose percentage differs from
 * the summed meal definitions. Every button handler except Add first checks that a record is
 * current, looks up the group's DTO by IdGrupy, hands it to a cntrl method, reloads with
 * DajGrupyPosilkow and then tries to put the selection back on the saved grid row.
 */
using Infra;
using Infra.Standardy;
using Newtonsoft.Json;
using ObiadekKlasyDto.Klient;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Tools;
using Narzedzia;
using C1.Win.C1FlexGrid;
using Infra.Narzedzia;
using Infra.Formy;

namespace Obiadek43
{
    ///2021.07.15 zmiana na async-await
    public partial class GrupyPosilkowFrm : Form
    {
        /// <summary>
        /// Data access and edit dialogs go through this object; it is set in the constructor and
        /// used from the Shown handler onward.
        /// </summary>
        ParametryCntrl cntrl;
        internal GrupyPosilkowFrm(ParametryCntrl pCntrl)
        {
            InitializeComponent();

            cntrl = pCntrl;
        }
        async void GrupyPosilkowFrm_Shown(object sender, EventArgs e)
        {
            // The default-counts button is visible only when Module1.wstepnaDefOsob is false;
            // SetData may hide it again in cost-type mode.
            btnDomIlosci.Visible = !Module1.wstepnaDefOsob;

            await SetData();
        }
        ///2021.07.15 zmiana na async-await
        async Task DajGrupyPosilkow()
        {
            await cntrl.DajGrupyPosilkow(ds);
            foreach (DataRow w in ds.Tables["GrupyPosilkow"].Rows)
            {
                GrupyDefPosilkow.GrupyPosilkowRow wr = (GrupyDefPosilkow.GrupyPosilkowRow)w;
                // The stored value is a fraction, so 0.25 becomes 25 here for display and for the
                // comparison below.
                wr.ProcDziennegoSpoz = wr.ProcDziennegoSpoz * 100;
                ///2021.07.15 zmiana na async-await
                decimal procPosilki = await DefPosilkow.DajSumeSpozyciaWGrupie(wr.IdGrupy);
                // Both sides are percentages; with a row at 25 and meals summing to 30, the DTO is
                // saved with 0.30 and the row then shows 30.
                if (wr.ProcDziennegoSpoz != procPosilki)
                {
                    GrupyPosilkowDto gp = await GrupyPosilkow.DajObiekt(wr.IdGrupy);
                    gp.ProcDziennegoSpoz = procPosilki / 100;
                    await GrupyPosilkow.Modyfikuj(gp);
                    wr.ProcDziennegoSpoz = procPosilki;
                }
            }
        }
        ///2021.07.15 zmiana na async-await
        async Task SetData()
        {
            await DajGrupyPosilkow();
            // In non-food mode the same grid is reused for cost types, so meal-only buttons and
            // the norm and default-count columns are hidden.
            if (Module1.wybranoZywnosc)
                await cntrl.DajGrupyNorm(ds);
            else
            {
                Text = "Rodzaje kosztów (wydań z magazynu)";
                btnPosilki.Visible = false;
                btnDomIlosci.Visible = false;
                DodajBtn.Text = "Dodaj";
                ZmienKatBtn.Text = "Zmień";
                UsunKatBtn.Text = "Usuń";
                dgMain.Cols["IdGrupy"].Caption = "Nr";
                dgMain.Cols["NazwaGrupy"].Caption = "Rodzaj kosztów";
                dgMain.Cols["NazwaGrupy"].Width = -1;
                dgMain.Cols["GrupaNorm"].Visible = false;
                dgMain.Cols["DomyslnaIloscDzieci"].Visible = false;
                dgMain.Cols["DomyslnaIloscPersonelu"].Visible = false;
                dgMain.Cols["DomyslnaIloscPozost"].Visible = false;
            }
        }	///2021.07.15 zmiana na async-await
        private async void DodajBtn_Click(object sender, EventArgs e)
        {
            // The grid row is saved before the dialog because DajGrupyPosilkow refills the table
            // underneath the grid.
            int row = dgMain.Row;
            // This call is synchronous; a null result means no new group to select, so the old row
            // index is restored instead.
            GrupyPosilkowDto ent = cntrl.DodajGrupePosilkow(this);
            await DajGrupyPosilkow();
            if (ent != null)
                dgMain._UstawNaWierszu("IdGrupy", ent.IdGrupy.ToString());
            else
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    // If setting the saved index throws, the selection falls back to the last grid
                    // row.
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
        }
        ///2021.07.15 zmiana na async-await
        private async void ZmienKatBtn_Click(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // A non-numeric IdGrupy or a failed lookup or edit is caught below and reported as
                // a failed modification.
                GrupyPosilkowDto ent = await GrupyPosilkow.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdGrupy"].ToString()));
                int row = dgMain.Row;
                ent = cntrl.ZmienGrupePosilkow(ent, this);

                await DajGrupyPosilkow();
                // A returned DTO lets the grid move to its row by IdGrupy, which still works when
                // the reload changed row order.
                if (ent != null)
                    dgMain._UstawNaWierszu("IdGrupy", ent.IdGrupy.ToString());
                else
                    try
                    {
                        dgMain.Row = row;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
            }
            catch (Exception u) 
                { OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, u); }
        }
        ///2021.07.15 zmiana na async-await
        private async void UsunKatBtn_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // The user must confirm before any lookup or check against the database is made.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            try
            {
                GrupyPosilkowDto ent = await GrupyPosilkow.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdGrupy"].ToString()));
                // Deletion is refused when meal records already use this group, and again below
                // when planned records exist for it; either check returns without deleting.
                if (await Posilki.CzyIstniejeGrupa(ent.IdGrupy))
                {
                    MessageBox.Show("Dla tej pozycji były już wydannia - usuwanie niemożliwe", "Błąd", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (await PosilkiNext.CzyIstniejeDlaGrupyPosilkow(ent.IdGrupy))
                {
                    MessageBox.Show("Dla tej pozycji zadysponowano już wydannia - usuwanie niemożliwe", "Błąd",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The row is captured only after both checks pass, right before the delete and
                // reload.
                int row = dgMain.Row;
                await cntrl.UsunGrupePosilkow(ent);
                await DajGrupyPosilkow();
                // This catch covers only restoring the selection; failures of the lookup, checks
                // or delete fall to the outer catch, which shows a generic message without the
                // exception.
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch { OknaDialogowe.UsuniecieNiePowiodloSie(this); }
        }
        ///2021.07.15 zmiana na async-await
        private async void btnPosilki_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                GrupyPosilkowDto ent = await GrupyPosilkow.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdGrupy"].ToString()));
                int row = dgMain.Row;
                // This call is not awaited; the reload afterwards picks up any change to the
                // group's meals, which DajGrupyPosilkow then reconciles into the stored
                // percentage.
                cntrl.PosilkiGrupyPosilkow(ent, this);
                await DajGrupyPosilkow();
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch (Exception w) { MessageBox.Show(w.Message); }
        }
        ///2021.07.15 zmiana na async-await
        private async void btnDomIlosci_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                GrupyPosilkowDto ent = await GrupyPosilkow.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdGrupy"].ToString()));
                int row = dgMain.Row;
                // Unlike the meals dialog, this call is awaited before the grid is reloaded.
                await cntrl.IlosciGrupyPosilkow(ent, this);
                await DajGrupyPosilkow();
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch (Exception w) { MessageBox.Show(w.Message); }
        }
    }
}
