/*
 * Shows a modal dialog that adds or edits one meal definition of a group. Dodaj and Zmien set
 * posilek, where null means a new meal, then show the form. The Shown handler fills the fields
 * from posilek or proposes the next free number. Save checks the input and the group's percentage
 * sum, writes through DefPosilkow, stores the saved object in wynik and closes. wynik is what both
 * entry methods return.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Dopisanie lub zmiana definicji posiłku w grupie: numer (typ) posiłku, nazwa, procent
    /// dziennego spożycia. Suma procentów posiłków grupy nie może przekroczyć 100.
    /// </summary>
    public partial class DefPosilkowDMFrm : Form
    {
        GrupyPosilkowDto grupa;
        DefPosilkowDto posilek;
        /// <summary>
        /// Set only after a successful write, so closing without saving leaves it null.
        /// </summary>
        DefPosilkowDto wynik;

        public DefPosilkowDMFrm(GrupyPosilkowDto pGrupa)
        {
            InitializeComponent();
            grupa = pGrupa;
        }

        /// <summary>
        /// Zwraca dopisany posiłek albo null, gdy zamknięto bez zapisu.
        /// </summary>
        public DefPosilkowDto Dodaj(IWin32Window okno)
        {
            posilek = null;
            ShowDialog(okno);
            return wynik;
        }

        public DefPosilkowDto Zmien(DefPosilkowDto pPosilek, IWin32Window okno)
        {
            posilek = pPosilek;
            ShowDialog(okno);
            return wynik;
        }

        private async void DefPosilkowDMFrm_Shown(object sender, EventArgs e)
        {
            Text = "Posiłek grupy: " + grupa.NazwaGrupy;
            if (posilek == null)
            {
                // Numer posiłku jest wspólny dla wszystkich grup: ostatni + 1.
                txtTyp.Value = await DefPosilkow.DajOstatniNrPosilku() + 1;
                return;
            }
            txtTyp.Value = posilek.Typ;
            txtNazwa.Text = posilek.NazwaPosilku;
            txtProc.Value = posilek.ProcDziennegoSpozycia;
        }

        private async void ZapiszBtn_Click(object sender, EventArgs e)
        {
            // Casting from decimal to short throws an OverflowException for values outside the
            // short range.
            short typ = (short)(decimal)txtTyp.Value;
            decimal proc = (decimal)txtProc.Value;
            if (typ <= 0 || string.IsNullOrWhiteSpace(txtNazwa.Text))
            {
                OknaDialogowe.AsteriskSzablon("Podaj nazwę posiłku", "Uwaga!");
                return;
            }
            // Takes the stored group total, removes the old share of the edited meal and adds the
            // new one. For example, with a group total of 90 that includes this meal at 30, a new
            // value of 40 gives 90 - 30 + 40 = 100, which is accepted, while 41 gives 101, which
            // is rejected. For a new meal nothing is subtracted.
            decimal suma = await DefPosilkow.DajSumeSpozyciaWGrupie(grupa.IdGrupy) - (posilek?.ProcDziennegoSpozycia ?? 0) + proc;
            if (proc < 0 || suma > 100)
            {
                OknaDialogowe.AsteriskSzablon("Suma procentów dziennego spożycia posiłków grupy wyniosłaby " + suma.ToString("0.##") + "% (najwyżej 100%)", "Uwaga!");
                return;
            }

            // In edit mode d is the caller's own object, so its fields change before the call even
            // if the write then fails. Podmiot, Typ and IdGrupy are set only for a new meal.
            DefPosilkowDto d = posilek ?? new DefPosilkowDto { Podmiot = Module1.podmiot, Typ = typ, IdGrupy = grupa.IdGrupy };
            d.NazwaPosilku = txtNazwa.Text.Trim();
            d.ProcDziennegoSpozycia = proc;
            d.Oper = "Obiadek";
            d.DataCzas = DateTime.Now;
            try
            {
                if (posilek == null)
                    await DefPosilkow.Dopisz(d);
                else
                    await DefPosilkow.Modyfikuj(d);
                // An exception skips this line, so the form stays open with wynik unchanged.
                wynik = d;
                Close();
            }
            catch (Exception u) { OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, u); }
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
