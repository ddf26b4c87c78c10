/*
 * Tests that drive the program's password-change, supervisor-settings, help-file and message
 * windows against the service stub started by the "Serwer" collection fixture. Each test runs its
 * body through Okna.Uruchom and starts with SerwerFixture.NowyPodmiot, so it works on a fresh,
 * empty entity number. It then seeds data, either through the program's own data classes or, for
 * records the program only reads, through Wstaw. Answers for upcoming dialogs are set with
 * Okna.Odpowiadaj before the click that shows them. Results are checked on the form controls and
 * by reading back what the service stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obiadek43.DataSety;
using Obiadek43.OProgramie;
using Obiadek43.Supervisor;
using ObiadekKlasyDto.Administrator;
using ObiadekKlasyDto.Klient;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Zmiana hasła, ustawienia nadzorcy, pliki pomocy.
    /// </summary>
    [Collection("Serwer")]
    public class UstawieniaTests
    {
        [Fact]
        public void ZmianaHaslaSprawdzaStareHaslo()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                PodmiotyDto podmiot = Okna.Wykonaj(Podmioty.DajObiekt());
                // A known password is stored first, so the form's check of the old password has
                // something to compare against.
                podmiot.HasloPodm = "stare";
                Okna.Wykonaj(Podmioty.Modyfikuj(podmiot));

                using (ZmianaHasla frm = new ZmianaHasla())
                {
                    frm.Show();
                    // The first attempt uses a wrong old password, so the save must be refused.
                    Okna.Pole<TextBox>(frm, "StareHasloTxt").Text = "zle";
                    Okna.Pole<TextBox>(frm, "NoweHasloTxt").Text = "nowe";
                    Okna.Pole<TextBox>(frm, "PowtorzHasloTxt").Text = "nowe";
                    // This answers the message box that the refused save raises.
                    Okna.Odpowiadaj(DialogResult.OK);
                    Okna.Pole<Button>(frm, "ZapiszBtn").PerformClick();
                    Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                    Assert.Contains("Niepoprawne hasło", Okna.Komunikaty[0]);
                    // The refused attempt must leave the stored password unchanged.
                    Assert.Equal("stare", Okna.Wykonaj(Podmioty.DajObiekt()).HasloPodm);

                    // Only the old password is corrected; the new and repeated fields still hold
                    // "nowe".
                    Okna.Pole<TextBox>(frm, "StareHasloTxt").Text = "stare";
                    Okna.Odpowiadaj(DialogResult.OK);
                    Okna.Pole<Button>(frm, "ZapiszBtn").PerformClick();
                    // The form hiding itself is the sign that the save went through.
                    Okna.Czekaj(() => !frm.Visible);
                    Assert.Equal("nowe", Okna.Wykonaj(Podmioty.DajObiekt()).HasloPodm);
                }
            });
        }

        [Fact]
        public void ZmianaBazyNaTechniczna()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                Okna.Wykonaj(GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = 1, NazwaGrupy = "Obiady" }));
                Okna.Wykonaj(GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = 2, NazwaGrupy = "Kolacje" }));
                Okna.Wykonaj(DefPosilkow.Dopisz(new DefPosilkowDto { Typ = 1, IdGrupy = 1, NazwaPosilku = "Zupa" }));
                Okna.Wykonaj(DefPosilkow.Dopisz(new DefPosilkowDto { Typ = 2, IdGrupy = 2, NazwaPosilku = "Kolacja" }));
                // The static flag marks the current database as the food one, so ticking the
                // technical box counts as a switch; it is shared state and is set back at the end
                // of the test.
                Module1.wybranoZywnosc = true;

                // Yes confirms the warning about switching from the food database to the technical
                // one.
                Okna.Odpowiadaj(DialogResult.Yes);
                // The settings window is driven from this handler, which is registered before
                // Pokaz opens the window.
                Okna.GdyOtwarte<FrmUstawienia>(f =>
                {
                    Okna.Pole<CheckBox>(f, "cbxTechniczna").Checked = true;
                    Okna.Pole<Button>(f, "btnOK").PerformClick();
                });
                Okna.Wykonaj(new CtrlSupervisor().Pokaz());

                Assert.Contains("Zmieniasz bazę z żywnościowej na techniczną", Okna.Komunikaty.Single());
                // After the switch, the parameter BazaŻywność holds "N".
                Assert.Equal("N", Okna.Wykonaj(Parametry.DajWartoscParametru("BazaŻywność")));
                Assert.False(Module1.wybranoZywnosc);
                // Worked case: groups 1 "Obiady" and 2 "Kolacje", holding types 1 and 2, collapse
                // into one group named "Wydania" that holds a single definition of type 1.
                GrupyPosilkowDto grupa = Okna.Wykonaj(GrupyPosilkow.DajWszystko()).Single();
                Assert.Equal("Wydania", grupa.NazwaGrupy);
                Assert.Equal(1, Okna.Wykonaj(DefPosilkow.DajWszystkoGrupa(grupa.IdGrupy)).Single().Typ);
                // Restores the shared flag for tests that run later.
                Module1.wybranoZywnosc = true;
            });
        }

        [Fact]
        public void PlikiPomocy()
        {
            Okna.Uruchom(() =>
            {
                int nr = SerwerFixture.NowyPodmiot();
                // The byte contents are short markers, so the saved file can be matched exactly
                // below.
                Okna.Wykonaj(Wstaw(nr, "qaPliki", new QAPlikiDto { Symbol = "Instrukcja", Opis = "Instrukcja obsługi", Plik = Encoding.ASCII.GetBytes("%PDF-1") }));
                Okna.Wykonaj(Wstaw(nr, "qaPliki", new QAPlikiDto { Symbol = "Jpk", Opis = "Jak wysłać JPK", Plik = Encoding.ASCII.GetBytes("%PDF-2") }));

                Okna.Odpowiadaj();
                using (FrmQA frm = new FrmQA())
                {
                    frm.Show();
                    ListBox lista = Okna.Pole<ListBox>(frm, "lbxLista");
                    // The list fills asynchronously, so the test waits until both entries are
                    // shown.
                    Okna.Czekaj(() => lista.Items.Count == 2);
                    // Index 1 is expected to be the "Jpk" entry, as the file checked below shows.
                    lista.SelectedIndex = 1;
                    // Podwójne kliknięcie listy: plik trafia do folderu tymczasowego (Mono go nie otwiera).
                    DateTime od = DateTime.Now.AddSeconds(-1);
                    // The double-click handler is private, so it is called through reflection.
                    typeof(FrmQA).GetMethod("lbxLista_DoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(frm, new object[] { lista, EventArgs.Empty });
                    // The one-second margin in od means older "*Jpk.pdf" files left in the temp
                    // folder by earlier runs do not satisfy the wait.
                    Okna.Czekaj(() => Directory.GetFiles(Path.GetTempPath(), "*Jpk.pdf").Any(f => File.GetLastWriteTime(f) >= od));
                }
                // The newest matching file is read, because earlier runs may have left others with
                // the same suffix.
                string zapisany = Directory.GetFiles(Path.GetTempPath(), "*Jpk.pdf").OrderBy(File.GetLastWriteTime).Last();
                Assert.Equal("%PDF-2", File.ReadAllText(zapisany));
            });
        }

        [Fact]
        public void KomunikatyIOdpowiedz()
        {
            Okna.Uruchom(() =>
            {
                int nr = SerwerFixture.NowyPodmiot();
                Okna.Wykonaj(Wstaw(nr, "komunikaty", new KomunikatyDto { DataKomunikatu = new DateTime(2024, 3, 1), Lp = 1, TypKomunikatu = "Szkolenie", Komunikat = Encoding.UTF8.GetBytes("<p>Szkolenie</p>") }));
                Okna.Wykonaj(Wstaw(nr, "komunikaty", new KomunikatyDto { DataKomunikatu = new DateTime(2024, 3, 5), Lp = 2, TypKomunikatu = "Nowa wersja", Komunikat = Encoding.UTF8.GetBytes("<a href='obiadek://odp?odp=tak'>TAK</a>") }));
                // The last read message is set to 2024-03-01 with Lp 1, so the first message
                // counts as read and the second as unread.
                GlownaCntrl cntrl = new GlownaCntrl { komunikatyOstatniData = new DateTime(2024, 3, 1), komunikatyOstatniLp = 1 };

                using (FrmKomunikaty frm = new FrmKomunikaty(cntrl))
                {
                    frm.Show();
                    // The panel becoming enabled is the sign that loading has finished.
                    Okna.Czekaj(() => Okna.Pole<Panel>(frm, "panel1").Enabled);
                    DSKomunikaty.KomunikatyDataTable tabela = Okna.Pole<DSKomunikaty>(frm, "dsKomunikaty").Komunikaty;
                    Assert.Equal(2, tabela.Count);
                    Assert.True(tabela.FindByDataKomunikatuLp(new DateTime(2024, 3, 1), 1).Przeczytany);
                    Assert.False(tabela.FindByDataKomunikatuLp(new DateTime(2024, 3, 5), 2).Przeczytany);

                    // Najnowszy jest na górze.
                    Infra.Formy.InfraFlexGrid grid = Okna.Pole<Infra.Formy.InfraFlexGrid>(frm, "grid");
                    // Rows.Fixed is the count of header rows, so this selects the first data row,
                    // which must be the newest message, Lp 2.
                    grid.Row = grid.Rows.Fixed;
                    Assert.Equal(2, Convert.ToInt32(grid[grid.Row, "Lp"]));
                    string tytul = null;
                    // Sets the dialog answers, replies through the content window, clicks Pokaz,
                    // then waits for the expected number of messages and for KomunikatyOstatniLp
                    // to be stored as "2".
                    void Pokaz(bool zainteresowany, int komunikatow, params DialogResult[] odpowiedzi)
                    {
                        Okna.Odpowiadaj(odpowiedzi);
                        Okna.GdyOtwarte<FrmKomunikatTresc>(f =>
                        {
                            // The window title is kept for the check of which message was shown.
                            tytul = f.Text;
                            // Mono nie pokazuje treści w WebBrowser ani nie zgłasza nawigacji: link odpowiedzi
                            // idzie do obsługi, którą lista przekazała oknu treści (poza zegarem komunikatów).
                            f.BeginInvoke((Action)(() => { Okna.Pole<Action<bool>>(f, "odpowiedzCallback")(zainteresowany); f.Close(); }));
                        });
                        Okna.Pole<Button>(frm, "btnPokaz").PerformClick();
                        Okna.Czekaj(() => Okna.Komunikaty.Count == komunikatow && Okna.Wykonaj(Parametry.DajWartoscParametru("KomunikatyOstatniLp")) == "2");
                    }
                    // First reply: interested, one message expected, and no dialog answers needed.
                    Pokaz(true, 1);

                    Assert.Equal("Nowa wersja", tytul);
                    Assert.Contains("Zarejestrowano odpowiedź: TAK.", Okna.Komunikaty.Single());
                    // The service now holds the reply to message 2 as the "yes" text.
                    Assert.Equal("TAK, jesteśmy zainteresowani", Okna.Wykonaj(WywolanieWebApi.ObiadekWebApi.Odpowiedzi_DajObiekt(Module1.obiadekId, nr, 2, "Nowa wersja")).TrescOdpowiedzi);
                    // The last read date is stored in year-month-day form.
                    Assert.Equal("2024-03-05", Okna.Wykonaj(Parametry.DajWartoscParametru("KomunikatyOstatniData")));
                    Assert.True(tabela.FindByDataKomunikatuLp(new DateTime(2024, 3, 5), 2).Przeczytany);

                    // Inna odpowiedź na ten sam komunikat zmienia zapisaną po potwierdzeniu.
                    Pokaz(false, 2, DialogResult.Yes);
                    // The second reply raises a change-of-decision question first, answered Yes,
                    // and then the confirmation, which makes two messages.
                    Assert.Contains("Czy nastąpiła zmiana decyzji?", Okna.Komunikaty[0]);
                    Assert.Equal("NIE, nie interesuje nas", Okna.Wykonaj(WywolanieWebApi.ObiadekWebApi.Odpowiedzi_DajObiekt(Module1.obiadekId, nr, 2, "Nowa wersja")).TrescOdpowiedzi);
                }
            });
        }

        /// <summary>
        /// Własne wywołanie testu: wstawia komunikat lub plik pomocy do zastępnika usługi (program
        /// tylko je czyta).
        /// </summary>
        internal static async Task Wstaw(int nrEwid, string tabela, object rekord)
        {
            using (HttpClient klient = new HttpClient())
            {
                // The NrEwid header places the record under this test's entity number.
                klient.DefaultRequestHeaders.Add("NrEwid", nrEwid.ToString());
                // The record is serialized to JSON and posted to AdresUslugi plus "/obiadek/" plus
                // the table name; EnsureSuccessStatusCode makes a failed insert fail the test.
                var tresc = new StringContent(JsonConvert.SerializeObject(rekord), Encoding.UTF8, "application/json");
                (await klient.PostAsync(System.Configuration.ConfigurationManager.AppSettings["AdresUslugi"] + "/obiadek/" + tabela, tresc)).EnsureSuccessStatusCode();
            }
        }
    }
}
