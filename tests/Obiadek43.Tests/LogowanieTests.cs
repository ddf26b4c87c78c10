using System.Windows.Forms;
using Infra.Narzedzia;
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
                ObslugaRejestru.ZapiszWartoscKlucza("Obiadek", "ConnStr431", "klucz-instalacji");
                using (IntroFrm intro = new IntroFrm())
                {
                    intro.Show();
                    Okna.Czekaj(() => intro.Visible);
                    Okna.Pole<TextBox>(intro, "tbxPodmiot").Text = "1";
                    Okna.Pole<TextBox>(intro, "HasloTxt").Text = "haslo";
                    Okna.Odpowiadaj(DialogResult.Yes);

                    intro.DalejBtn.PerformClick();
                    Okna.Czekaj(() => intro.rejestruj);

                    Assert.False(intro.logowanieOK);
                    Assert.Contains("Czy chcesz zarejestrować bazę danych dla podmiotu nr 1?", Okna.Komunikaty[0]);
                }
            });
        }
    }
}
