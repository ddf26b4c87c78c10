/*
 * Records one opening-stock delivery line for a single product in a modal dialog. Dodaj stores the
 * date, VAT rate, product id and VAT name, then blocks in ShowDialog. Four radio buttons choose
 * which amount the user types (gross value, net value, gross unit price or net unit price). Their
 * handlers make only that field editable. Leaving that field or the quantity field fills in the
 * other amounts and the VAT value, each rounded to 2 decimals. On OK the line is saved through
 * Dostawy.Dopisz, optionally split first into two records whose unit prices differ by one cent, so
 * that the gross totals add up exactly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    public partial class FrmDodajInwent0 : Form
    {
        bool modyfikacja;
        /// <summary>
        /// Reset to null by Dodaj; btnOK_Click fills it with each record just before saving it.
        /// </summary>
        DostawyDto dostawa;
        DateTime dataDostawy;
        int idProduktu;
        /// <summary>
        /// Held as a fraction, not a percent: Dodaj turns 23 into 0.23, so gross = net * (1 +
        /// stawkaVat).
        /// </summary>
        private decimal stawkaVat = 0.0M;
        /// <summary>
        /// Copied unchanged into VatNazwa of every saved record.
        /// </summary>
        private string nazwaStawkiVAT;

        public FrmDodajInwent0()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the parameters before ShowDialog, because the Shown and OK handlers read them
        /// while the dialog is open; each call appends the suffix to whatever title the form
        /// currently has.
        /// </summary>
        public void Dodaj(DateTime dDost, decimal pStawkaVat, int pIdProduktu, string pNazwaStawkiVAT, IWin32Window okno)
        {
            dataDostawy = dDost;
            dostawa = null;
            stawkaVat = pStawkaVat / 100;
            idProduktu = pIdProduktu;
            nazwaStawkiVAT = pNazwaStawkiVAT;
            modyfikacja = false;
            Text = Text + " - Dopisanie nowej pozycji";
            ShowDialog(okno);
        }

        private void FrmDodajInwent0_Shown(object sender, EventArgs e)
        {
            // Set on Shown rather than in the constructor, so the date Dodaj stored is already
            // there; the time part is dropped.
            dtpDataDost.Value = dataDostawy.Date;
        }

        /// <summary>
        /// Runs both when this button is checked and when it is unchecked. On uncheck it makes its
        /// own field read-only and the other three editable, so the final state comes from the
        /// newly checked button's handler.
        /// </summary>
        private void rbWartoscBrutto_CheckedChanged(object sender, EventArgs e)
        {
            wartBrutto.ReadOnly = !rbWartoscBrutto.Checked;
            warNetto.ReadOnly = rbWartoscBrutto.Checked;
            cenaBrutto.ReadOnly = rbWartoscBrutto.Checked;
            cenaNetto.ReadOnly = rbWartoscBrutto.Checked;
        }

        private void rbWartoscNetto_CheckedChanged(object sender, EventArgs e)
        {
            wartBrutto.ReadOnly = rbWartoscNetto.Checked;
            warNetto.ReadOnly = !rbWartoscNetto.Checked;
            cenaBrutto.ReadOnly = rbWartoscNetto.Checked;
            cenaNetto.ReadOnly = rbWartoscNetto.Checked;
        }

        private void rbCenaBrutto_CheckedChanged(object sender, EventArgs e)
        {
            wartBrutto.ReadOnly = rbCenaBrutto.Checked;
            warNetto.ReadOnly = rbCenaBrutto.Checked;
            cenaBrutto.ReadOnly = !rbCenaBrutto.Checked;
            cenaNetto.ReadOnly = rbCenaBrutto.Checked;
        }

        private void rbCenaNetto_CheckedChanged(object sender, EventArgs e)
        {
            wartBrutto.ReadOnly = rbCenaNetto.Checked;
            warNetto.ReadOnly = rbCenaNetto.Checked;
            cenaBrutto.ReadOnly = rbCenaNetto.Checked;
            cenaNetto.ReadOnly = !rbCenaNetto.Checked;
        }

        /// <summary>
        /// Selecting everything on click or focus lets a typed number replace the old one instead
        /// of being inserted into it.
        /// </summary>
        private void ilosc_MouseClick(object sender, MouseEventArgs e)
        {
            ilosc.SelectAll();
        }

        private void ilosc_Enter(object sender, EventArgs e)
        {
            ilosc.SelectAll();
        }

        private void wartBrutto_Enter(object sender, EventArgs e)
        {
            // Read-only (derived) fields are left unselected.
            if (wartBrutto.ReadOnly)
                return;
            wartBrutto.SelectAll();
        }

        private void wartBrutto_MouseClick(object sender, MouseEventArgs e)
        {
            if (wartBrutto.ReadOnly)
                return;
            wartBrutto.SelectAll();
        }

        private void warNetto_Enter(object sender, EventArgs e)
        {
            if (warNetto.ReadOnly)
                return;
            warNetto.SelectAll();
        }

        /// <summary>
        /// The designer wires this to ModalButtonClick rather than MouseClick, unlike the other
        /// amount fields.
        /// </summary>
        private void warNetto_ModalButtonClick(object sender, EventArgs e)
        {
            if (warNetto.ReadOnly)
                return;
            warNetto.SelectAll();
        }

        private void cenaBrutto_Enter(object sender, EventArgs e)
        {
            if (cenaBrutto.ReadOnly)
                return;
            cenaBrutto.SelectAll();
        }

        private void cenaBrutto_MouseClick(object sender, MouseEventArgs e)
        {
            if (cenaBrutto.ReadOnly)
                return;
            cenaBrutto.SelectAll();
        }

        private void cenaNetto_Enter(object sender, EventArgs e)
        {
            if (cenaNetto.ReadOnly)
                return;
            cenaNetto.SelectAll();
        }

        private void cenaNetto_MouseClick(object sender, MouseEventArgs e)
        {
            if (cenaNetto.ReadOnly)
                return;
            cenaNetto.SelectAll();
        }

        /// <summary>
        /// A new quantity changes every derived amount, so the leave handler of the current input
        /// field is rerun; the nulls are fine because those handlers ignore their arguments.
        /// </summary>
        private void ilosc_Leave(object sender, EventArgs e)
        {
            if (rbWartoscBrutto.Checked)
                wartBrutto_Leave(null, null);
            else if (rbWartoscNetto.Checked)
                warNetto_Leave(null, null);
            else if (rbCenaBrutto.Checked)
                cenaBrutto_Leave(null, null);
            else if (rbCenaNetto.Checked)
                cenaNetto_Leave(null, null);
        }

        /// <summary>
        /// Both positive guards the division by quantity; the radio check stops a recompute when
        /// focus merely passes through this field as a derived value. Example with gross 123.00,
        /// quantity 3, VAT 0.23: gross price 41.00, net 100.00, net price 33.33, VAT 23.00.
        /// </summary>
        private void wartBrutto_Leave(object sender, EventArgs e)
        {
            if ((decimal)wartBrutto.Value > 0 && (decimal)ilosc.Value > 0)
            {
                if (rbWartoscBrutto.Checked)
                {
                    cenaBrutto.Value = Math.Round((decimal)wartBrutto.Value / (decimal)ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    warNetto.Value = Math.Round((decimal)wartBrutto.Value / (1 + stawkaVat), 2, MidpointRounding.AwayFromZero);
                    cenaNetto.Value = Math.Round((decimal)warNetto.Value / (decimal)ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    warVAT.Value = Math.Round((decimal)wartBrutto.Value - (decimal)warNetto.Value, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Gross value is rounded first and the gross unit price is derived from it. Example with
        /// net 100.00, quantity 3, VAT 0.23: net price 33.33, gross 123.00, gross price 41.00, VAT
        /// 23.00.
        /// </summary>
        private void warNetto_Leave(object sender, EventArgs e)
        {
            if ((decimal)warNetto.Value > 0 && (decimal)ilosc.Value > 0)
            {
                if (rbWartoscNetto.Checked)
                {
                    cenaNetto.Value = Math.Round((decimal)warNetto.Value / (decimal)ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    wartBrutto.Value = Math.Round((decimal)warNetto.Value * (1 + stawkaVat), 2, MidpointRounding.AwayFromZero);
                    cenaBrutto.Value = Math.Round((decimal)wartBrutto.Value / (decimal)ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    warVAT.Value = Math.Round((decimal)wartBrutto.Value - (decimal)warNetto.Value, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Example with gross price 10.00, quantity 3, VAT 0.23: gross 30.00, net 30 / 1.23 =
        /// 24.39, net price 8.13, VAT 5.61.
        /// </summary>
        private void cenaBrutto_Leave(object sender, EventArgs e)
        {
            if ((decimal)cenaBrutto.Value > 0 && (decimal)ilosc.Value > 0)
            {
                if (rbCenaBrutto.Checked)
                {
                    wartBrutto.Value = Math.Round((decimal)cenaBrutto.Value * (decimal)ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    warNetto.Value = Math.Round((decimal)wartBrutto.Value / (1 + stawkaVat), 2, MidpointRounding.AwayFromZero);
                    cenaNetto.Value = Math.Round((decimal)warNetto.Value / (decimal)ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    warVAT.Value = Math.Round((decimal)wartBrutto.Value - (decimal)warNetto.Value, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Example with net price 10.00, quantity 3, VAT 0.23: net 30.00, gross 36.90, gross price
        /// 12.30, VAT 6.90.
        /// </summary>
        private void cenaNetto_Leave(object sender, EventArgs e)
        {
            if ((decimal)cenaNetto.Value > 0 && (decimal)ilosc.Value > 0)
            {
                if (rbCenaNetto.Checked)
                {
                    warNetto.Value = Math.Round((decimal)cenaNetto.Value * (decimal)ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    wartBrutto.Value = Math.Round((decimal)warNetto.Value * (1 + stawkaVat), 2, MidpointRounding.AwayFromZero);
                    cenaBrutto.Value = Math.Round((decimal)wartBrutto.Value / (decimal)ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    warVAT.Value = Math.Round((decimal)wartBrutto.Value - (decimal)warNetto.Value, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Declared async void because it is an event handler; the awaits keep the UI thread free
        /// while records are saved.
        /// </summary>
        private async void btnOK_Click(object sender, EventArgs e)
        {
            if ((decimal)ilosc.Value <= 0)
            {
                MessageBox.Show("Nie podano ilości", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ilosc.Focus();
                return;
            }

            // Snapshot of the displayed values; the split below adjusts these copies, not the
            // controls.
            decimal il = (decimal)ilosc.Value;
            decimal cj = (decimal)cenaBrutto.Value;
            decimal cjNetto = (decimal)cenaNetto.Value;
            decimal wBrutto = (decimal)wartBrutto.Value;
            decimal wNetto = (decimal)warNetto.Value;
            decimal wVAT = (decimal)warVAT.Value;

            // The IdentDostawcy returned for Module1.BRAK_DF is shared by both records.
            var identDostawcy = (await Dostawcy.DajObiektNazwa(Module1.BRAK_DF)).IdentDostawcy;

            // Checks whether the rounded gross unit price can reproduce the gross value. Example:
            // gross 100.00 with quantity 3 gives price 33.33, and 33.33 * 3 = 99.99, so it is 0.01
            // short.
            decimal wBrutto1 = Math.Round(il * (decimal)cenaBrutto.Value, 2, MidpointRounding.AwayFromZero);

            string s = "";

            if (wBrutto1 != wBrutto)
                s = "UWAGA: Obliczona i zaokrąglona cena jedn. brutto mnożona przez ilość nie jest równa pożądanej wartości brutto. " + Environment.NewLine +
                    Environment.NewLine + "          " + cj.ToString("n2") + "zł * " + il.ToString("n2") + "zł = " + wBrutto1.ToString("n2") + "zł = " +
                    wBrutto.ToString("n2") + "zł + " + (wBrutto1 - wBrutto).ToString("n2") + "zł";

            if (wBrutto1 > wBrutto)
                s = s + " [za dużo o " + (wBrutto1 - wBrutto).ToString("n2") + "zł]" + Environment.NewLine + Environment.NewLine;
            if (wBrutto1 < wBrutto)
                s = s + " [za mało o " + Math.Abs(wBrutto1 - wBrutto) + "zł]" + Environment.NewLine + Environment.NewLine;

            // The message is non-empty only on a mismatch. Cancel returns with the dialog still
            // open and nothing saved; No saves the single record unchanged.
            if (!string.IsNullOrWhiteSpace(s))
            {
                s = s + " Czy wykonać automatyczny podział dostawy na 2 pozycje?";
                DialogResult vOdpowiedz = MessageBox.Show(s, null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (vOdpowiedz == DialogResult.Cancel)
                    return;

                if (vOdpowiedz == DialogResult.Yes)
                {
                    // Each cent of difference moves one unit to a price one cent higher
                    // (shortfall) or lower (excess). In the example, cj1 = 33.34 and il1 = 0.01 *
                    // 100 = 1.
                    decimal cj1, il1;

                    if (wBrutto1 < wBrutto)
                    {
                        cj1 = cj + 0.01M;
                        il1 = (wBrutto - wBrutto1) * 100;
                    }
                    else
                    {
                        cj1 = cj - 0.01M;
                        il1 = (wBrutto1 - wBrutto) * 100;
                    }

                    // Example: the first record is 33.34 gross, 27.11 net and 6.23 VAT.
                    wBrutto1 = Math.Round(cj1 * il1, 2, MidpointRounding.AwayFromZero);
                    decimal wNetto1 = Math.Round(wBrutto1 / (1 + stawkaVat), 2, MidpointRounding.AwayFromZero);
                    decimal wVAT1 = wBrutto1 - wNetto1;

                    // The remaining quantity keeps the original price. Example: 2 * 33.33 = 66.66
                    // gross, 54.20 net, 12.46 VAT; 33.34 + 66.66 restores 100.00.
                    il -= il1;

                    wBrutto = Math.Round(cj * il, 2, MidpointRounding.AwayFromZero);
                    wNetto = Math.Round(wBrutto / (1 + stawkaVat), 2, MidpointRounding.AwayFromZero);
                    wVAT = wBrutto - wNetto;

                    // VatProcent turns the fraction back into a percent, and the short cast drops
                    // any fractional part.
                    dostawa = new DostawyDto
                    {
                        Podmiot = Module1.podmiot,
                        CenaJedn = cj1,
                        CzyEdytowane = false,
                        DataDostawy = dtpDataDost.Value.Date,
                        IdentDostawcy = identDostawcy,
                        IdProduktu = idProduktu,
                        Ilosc = il1,
                        Inwentaryzacja = true,
                        NrProtInwent = "",
                        VatNazwa = nazwaStawkiVAT,
                        VatProcent = (short)(stawkaVat * 100),
                        Wartosc = wBrutto1,
                        WartoscNetto = wNetto1,
                        WartoscVat = wVAT1,
                        LpFaktury = 0,
                        DataCzas = DateTime.Now,
                        Oper = "",
                        Faktura = Module1.INWENT0,
                        IdDostawy = 0
                    };

                    // The split-off record is saved before the main one.
                    await Dostawy.Dopisz(dostawa);
                }
            }

            // Runs whether or not the line was split; after a split it carries the reduced
            // quantity and the recomputed amounts.
            dostawa = new DostawyDto
            {
                Podmiot = Module1.podmiot,
                CenaJedn = cj,
                CzyEdytowane = false,
                DataDostawy = dtpDataDost.Value.Date,
                IdentDostawcy = identDostawcy,
                IdProduktu = idProduktu,
                Ilosc = il,
                Inwentaryzacja = true,
                NrProtInwent = "",
                VatNazwa = nazwaStawkiVAT,
                VatProcent = (short)(stawkaVat * 100),
                Wartosc = wBrutto,
                WartoscNetto = wNetto,
                WartoscVat = wVAT,
                LpFaktury = 0,
                DataCzas = DateTime.Now,
                Oper = "",
                Faktura = Module1.INWENT0,
                IdDostawy = 0
            };

            await Dostawy.Dopisz(dostawa);

            // Close is reached only after the awaited save has completed.
            Close();
        }
    }
}
