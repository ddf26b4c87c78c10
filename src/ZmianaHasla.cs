/*
 * Checks the typed old password against HasloPodm of the object from Podmioty.DajObiekt(), then
 * checks that the new password matches its repeat, and only then saves it with
 * Bezpieczenstwo.ZapiszHaslo and closes.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Zmiana hasła do bazy danych podmiotu: stare hasło sprawdzane jak przy logowaniu, nowe
    /// wpisywane dwa razy.
    /// </summary>
    public partial class ZmianaHasla : Form
    {
        public ZmianaHasla()
        {
            InitializeComponent();
        }

        private async void ZapiszBtn_Click(object sender, EventArgs e)
        {
            // A failed check clears only the wrong field and focuses it, so the form stays open
            // and only that entry is retyped.
            if (StareHasloTxt.Text != (await Podmioty.DajObiekt()).HasloPodm)
            {
                MessageBox.Show("Niepoprawne hasło do bazy danych!", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                StareHasloTxt.Text = "";
                StareHasloTxt.Focus();
                return;
            }
            // Two empty boxes are equal, so an empty new password passes this check.
            if (NoweHasloTxt.Text != PowtorzHasloTxt.Text)
            {
                MessageBox.Show("Nowe hasło i jego powtórzenie różnią się.", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                PowtorzHasloTxt.Text = "";
                PowtorzHasloTxt.Focus();
                return;
            }
            await Bezpieczenstwo.ZapiszHaslo(NoweHasloTxt.Text);
            MessageBox.Show("Hasło zostało zmienione.", "Zmiana hasła", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        /// <summary>
        /// Escape also lands here, since this button is the form's CancelButton.
        /// </summary>
        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
