/*
 * Checks two refused paths, logging in and registering, both run on the Okna window thread with
 * message boxes answered automatically. The first test writes an installation key for podmiot 1
 * into the current user's registry and expects the intro form to ask about registering the
 * database. It removes that value in finally so later tests start without it. The second enters a
 * one-time code in the registration form and expects a failure message, with no key written for
 * the new podmiot.
 */
using System.Windows.Forms;
using Infra.Narzedzia;
using Microsoft.Win32;
using Xunit;

namespace Obiadek43.Tests
{
    [Collection("Serwer")]
    public class LogowanieTests
    {
        /// <summary>
        /// Podmiot 1 z zapisanym kluczem instalacji: zastępnik licencji odmawia, więc logowanie
        /// kończy się pytaniem o rejestrację bazy.
        /// </summary>
        [Fact]
        public void LogowanieOdrzuconeBezLicencjiPytaORejestracje()
        {
            Okna.Uruchom(() =>
            {
                // The value name is ConnStr43 followed by podmiot number 1; the finally block
                // deletes the same name.
                ObslugaRejestru.ZapiszWartoscKlucza("Obiadek", "ConnStr431", "klucz-instalacji");
                try
                {
                    using (IntroFrm intro = new IntroFrm())
                    {
                        intro.Show();
                        Okna.Czekaj(() => intro.Visible);
                        Okna.Pole<TextBox>(intro, "tbxPodmiot").Text = "1";
                        Okna.Pole<TextBox>(intro, "HasloTxt").Text = "haslo";
                        Okna.Odpowiadaj(DialogResult.Yes);

                        intro.DalejBtn.PerformClick();
                        // Waits on the public rejestruj flag set after the question is answered
                        // Yes, then checks that login was not marked successful.
                        Okna.Czekaj(() => intro.rejestruj);

                        Assert.False(intro.logowanieOK);
                        Assert.Contains("Czy chcesz zarejestrować bazę danych dla podmiotu nr 1?", Okna.Komunikaty[0]);
                    }
                }
                finally
                {
                    // The null-conditional call and DeleteValue with false keep the cleanup from
                    // throwing when the key or the value is missing.
                    using (RegistryKey klucz = Registry.CurrentUser.OpenSubKey(@"Software\Obiadek", true))
                        klucz?.DeleteValue("ConnStr431", false);
                }
            });
        }

        /// <summary>
        /// Kod jednorazowy: zastępnik odmawia klucza, więc nic nie trafia do rejestru.
        /// </summary>
        [Fact]
        public void RejestracjaOdrzuconaBezKlucza()
        {
            Okna.Uruchom(() =>
            {
                int nr = SerwerFixture.NowyPodmiot();
                using (RejestracjaFrm frm = new RejestracjaFrm(nr))
                {
                    frm.Show();
                    Okna.Pole<TextBox>(frm, "KodTxt").Text = "123456";
                    // No answers are queued, so the failure message is closed with Cancel.
                    Okna.Odpowiadaj();
                    Okna.Pole<Button>(frm, "RejestrujBtn").PerformClick();
                    Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                }
                Assert.Contains("Rejestracja nie powiodła się.", Okna.Komunikaty[0]);
                // Looks up the same ConnStr43 plus podmiot number pattern used in the first test.
                Assert.Null(ObslugaRejestru.DajWartoscKlucza("Obiadek", "ConnStr43" + nr));
            });
        }
    }
}
