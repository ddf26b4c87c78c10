/*
 * The constructor presets the date range. The OK handler awaits the correction with the button
 * disabled, then reports success or the exception message.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Poprawa zaokrągleń wartości wydań dostaw z podanego okresu (CtrlWydania.PoprawZaokraglenia).
    /// </summary>
    public partial class PoprawZaokraglenFrm : Form
    {
        public PoprawZaokraglenFrm()
        {
            InitializeComponent();
            // The range runs from day 1 of the month of Module1.BIEZACA_DATA to that value itself;
            // for example, day 17 gives days 1 to 17.
            dtpDataOd.Value = new DateTime(Module1.BIEZACA_DATA.Year, Module1.BIEZACA_DATA.Month, 1);
            dtpDataDo.Value = Module1.BIEZACA_DATA;
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            btnOK.Enabled = false;
            try
            {
                // .Date drops any time part the pickers hold, so both bounds are midnight.
                await CtrlWydania.PoprawZaokraglenia(lblSlad, dtpDataOd.Value.Date, dtpDataDo.Value.Date);
                MessageBox.Show("Poprawiono zaokrąglenia wydań", "Poprawa zaokrągleń", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Poprawa nie powiodła się: " + exc.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            btnOK.Enabled = true;
        }
    }
}
