/*
 * Takes a numeric one-time code, sends it with the entity number to the web API, and stores a
 * non-blank answer in the registry before closing. Main opens this dialog inside its login loop,
 * so closing it, whether after success or not, brings the login window back.
 */
using System;
using System.Windows.Forms;
using Infra.Narzedzia;
using Obiadek43.WywolanieWebApi;

namespace Obiadek43
{
    /// <summary>
    /// Rejestracja bazy podmiotu: kod jednorazowy wymieniany w usłudze na klucz instalacji,
    /// zapisywany w rejestrze pod wartością ConnStr43{nr}, którą czyta Bezpieczenstwo.SprawdzPodmiot.
    /// </summary>
    public partial class RejestracjaFrm : Form
    {
        private readonly int nrPodmiotu;

        public RejestracjaFrm(int pNrPodmiotu)
        {
            InitializeComponent();
            // The entity number drives the title, the API call and the registry value name; for
            // entity 3 the name is ConnStr433.
            nrPodmiotu = pNrPodmiotu;
            Text = $"Rejestracja bazy danych podmiotu nr {nrPodmiotu}";
        }

        private async void RejestrujBtn_Click(object sender, EventArgs e)
        {
            // Blank text, letters or a number beyond the int range fail parsing here, so no
            // service call is made.
            if (!int.TryParse(KodTxt.Text, out int kod))
            {
                MessageBox.Show("Podaj kod jednorazowy.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string klucz = await ObiadekWebApi.DajIdentyfikator("", nrPodmiotu, kod);
            // A null, empty or whitespace-only answer counts as failure. Nothing is written and
            // the form stays open for another try.
            if (String.IsNullOrWhiteSpace(klucz))
            {
                MessageBox.Show("Rejestracja nie powiodła się.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ObslugaRejestru.ZapiszWartoscKlucza("Obiadek", $"ConnStr43{nrPodmiotu}", klucz);
            MessageBox.Show("Baza danych została zarejestrowana.", "Rejestracja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
