/*
 * Drives the supplier windows through xUnit tests. Each test runs inside Okna.Uruchom and seeds a
 * fresh entity with Start and server-side Dopisz calls. It then opens a form, queues answers to
 * message boxes with Okna.Odpowiadaj and fills dialogs from handlers that Okna.GdyOtwarte
 * schedules with BeginInvoke. It clicks buttons and waits with Okna.Czekaj before asserting on
 * grids, the DSDostawcyFaktury data set, the collected messages and the objects read back from the
 * server. Each dialog handler is registered before the click that opens its dialog, so it is in
 * place when the window appears. The "Serwer" collection keeps these tests from running in
 * parallel with others sharing the static Module1 state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Formy;
using ObiadekKlasyDto.Klient;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Dostawcy, ich faktury, pozycje i korekty, faktury zbiorcze i umowy przez okna programu
    /// (okno dostawców, jego dialogi, umowy z dostawcami).
    /// </summary>
    [Collection("Serwer")]
    public class DostawcyTests
    {
        /// <summary>
        /// Short alias for Okna.Wykonaj, wrapped around every server call whose result or
        /// completion a test needs before going on.
        /// </summary>
        private static T W<T>(Task<T> t) => Okna.Wykonaj(t);
        private static void W(Task t) => Okna.Wykonaj(t);
        /// <summary>
        /// Siatka and Ds fetch a form's grid or its supplier-and-invoice data set by field name, so
        /// tests can read what the window shows.
        /// </summary>
        private static InfraFlexGrid Siatka(Form f, string nazwa) => Okna.Pole<InfraFlexGrid>(f, nazwa);
        private static DSDostawcyFaktury Ds(Form f) => Okna.Pole<DSDostawcyFaktury>(f, "dsDostawcyFaktury");
        /// <summary>
        /// Read once when the class is first used, so every test and every comparison uses the same
        /// day even if a run crosses midnight.
        /// </summary>
        private static readonly DateTime Dzis = DateTime.Today;

        /// <summary>
        /// Nowy podmiot za sprawdzeniem licencji, dzisiejsza data robocza, kwota CPV 1000 (10 %);
        /// dostawca HURT. Zwraca jego klucz.
        /// </summary>
        private static int Start()
        {
            SerwerFixture.NowyPodmiot();
            Module1.BIEZACA_DATA = Dzis;
            // With 1000 as the CPV amount, supplier turnover percentages trace simply: 100 net
            // gives 10 %, 123 gross gives 12.3 %.
            Module1.KwotaCPV = 1000m;
            Module1.ProcentCPV = 10m;
            // The supplier key is assigned by the server and returned to the caller for building
            // invoices and agreements.
            return W(Dostawcy.Dopisz(new DostawcyDto { IdDostawcy = "HURT", Nazwa = "Hurtownia" })).IdentDostawcy;
        }

        /// <summary>
        /// Gross is always netto + vat, so headers written here never trip the gross check; wz
        /// marks the invoice as a WZ document for the collective-invoice test.
        /// </summary>
        private static void Faktura(int ident, string nr, decimal netto, decimal vat, bool wz = false)
        {
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = ident, Faktura = nr, DokWz = wz, DataDostawy = Dzis, DataWystawienia = Dzis, WartoscNetto = netto, WartoscVat = vat, Wartosc = netto + vat }));
        }

        /// <summary>
        /// Okno dostawców po pierwszym pobraniu, z wybranym dostawcą HURT.
        /// </summary>
        private static DostawcyFrm Otworz(GlownaCntrl glowna = null)
        {
            DostawcyFrm frm = new DostawcyFrm(new DostawcyCntrl(glowna ?? new GlownaCntrl()));
            frm.Show();
            // The sort of the invoice binding source is the signal that the first load has
            // finished; selecting HURT before it could find an empty grid.
            Okna.Czekaj(() => Okna.Pole<BindingSource>(frm, "bdsFaktury").Sort == "DataWystawienia desc");
            Siatka(frm, "gridDostawcy")._UstawNaWierszu("IdDostawcy", "HURT");
            return frm;
        }

        [Fact]
        public void DostawcaDopisanyIZmienionySymbolZastrzezonyOdrzucony()
        {
            Okna.Uruchom(() =>
            {
                Start();
                // A second supplier whose symbol the rename below tries to take, to provoke the
                // duplicate-symbol message.
                W(Dostawcy.Dopisz(new DostawcyDto { IdDostawcy = "PIEK", Nazwa = "Piekarnia" }));
                using (DostawcyFrm frm = Otworz())
                {
                    InfraFlexGrid dostawcy = Siatka(frm, "gridDostawcy");
                    // Pre-answers the message box that rejects the first symbol, so the dialog can
                    // go on to the valid one.
                    Okna.Odpowiadaj();
                    Okna.GdyOtwarte<DodajDostawceFrm>(f => f.BeginInvoke((Action)(() =>
                    {
                        // The first save with this symbol is expected to fail with the "invalid
                        // symbol" message; the dialog stays open for the second attempt.
                        f.SymbolTxt.Text = "INWENT+";
                        Okna.Kliknij(f, "ZapiszBtn");
                        f.SymbolTxt.Text = "MLEKO";
                        Okna.Pole<TextBox>(f, "txtNazwa").Text = "Mleczarnia";
                        Okna.Kliknij(f, "ZapiszBtn");
                    })));
                    Okna.Kliknij(frm, "DodajDostBtn");
                    // The new supplier becoming the current grid row shows the dialog saved and
                    // the grid refreshed.
                    Okna.Czekaj(() => dostawcy._BiezacyRekord?["IdDostawcy"] as string == "MLEKO");
                    Assert.Contains("Niepoprawny symbol dostawcy", Okna.Komunikaty.Single());

                    // Zmiana symbolu na zajęty jest odrzucona, na wolny zapisana razem z NIP.
                    Okna.Odpowiadaj();
                    Okna.GdyOtwarte<DodajDostawceFrm>(f => f.BeginInvoke((Action)(() =>
                    {
                        // Waits until the edit dialog has loaded the current supplier before
                        // changing anything.
                        Okna.Czekaj(() => Okna.Pole<TextBox>(f, "txtNazwa").Text == "Mleczarnia");
                        f.SymbolTxt.Text = "PIEK";
                        Okna.Kliknij(f, "ZapiszBtn");
                        // Waits for the duplicate-symbol message so the second save cannot start
                        // before the first was refused.
                        Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                        f.SymbolTxt.Text = "MLECZ";
                        Okna.Pole<TextBox>(f, "txtNIP").Text = "5260001122";
                        Okna.Kliknij(f, "ZapiszBtn");
                    })));
                    Okna.Kliknij(frm, "ZmienDostBtn");
                    Okna.Czekaj(() => Ds(frm).Dostawcy.FindByPodmiotIdDostawcy(Module1.podmiot, "MLECZ") != null);
                    Assert.Contains("jest już dopisany", Okna.Komunikaty.Single());
                    DostawcyDto d = W(Dostawcy.DajObiektNazwa("MLECZ"));
                    Assert.Equal(("Mleczarnia", "5260001122"), (d.Nazwa, d.NIP));
                    // The old symbol no longer exists: the rename replaced the record instead of
                    // adding one.
                    Assert.Null(W(Dostawcy.DajObiektNazwa("MLEKO")));

                    // Faktury zbiorcze dostawcy, który nie ma żadnych: pusty widok.
                    Okna.Pole<RadioButton>(frm, "rbnFakturyZbiorcze").Checked = true;
                    // Read with no wait, so this check relies on the radio switch refreshing the
                    // view at once.
                    Assert.Equal(0, Okna.Pole<BindingSource>(frm, "bdsFaktury").Count);
                }
            });
        }

        [Fact]
        public void FakturaDopisanaBruttoNiezgodneOdrzuconeObrotDostawcyWProcentachCPV()
        {
            Okna.Uruchom(() =>
            {
                int ident = Start();
                // This invoice has no delivery date, so it stays hidden and out of the turnover
                // until the checkbox below shows such invoices.
                W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = ident, Faktura = "FV/0", WartoscNetto = 10m, Wartosc = 10m }));
                using (DostawcyFrm frm = Otworz())
                {
                    Okna.Odpowiadaj();
                    Okna.GdyOtwarte<FakturaFrm>(f => f.BeginInvoke((Action)(() =>
                    {
                        f.txtNazwa.Text = "FV/1";
                        Okna.Pole<InfraNumericEdit>(f, "txtWartoscNetto").Value = 100m;
                        Okna.Pole<InfraNumericEdit>(f, "txtWartoscVAT").Value = 23m;
                        // 100 + 23 is 123, not 124, so the first save is refused with the
                        // gross-sum message and the second, at 123, succeeds.
                        Okna.Pole<InfraNumericEdit>(f, "txtWartosc").Value = 124m;
                        Okna.Kliknij(f, "ZapiszBtn");
                        Okna.Pole<InfraNumericEdit>(f, "txtWartosc").Value = 123m;
                        Okna.Kliknij(f, "ZapiszBtn");
                    })));
                    Okna.Kliknij(frm, "DodajFaktBtn");
                    // One row in the invoices table: FV/0 is still hidden, only FV/1 is loaded.
                    Okna.Czekaj(() => Ds(frm).Faktury.Rows.Count == 1);
                    Assert.Contains("Wartość brutto nie równa się sumie wartości netto i VAT", Okna.Komunikaty.Single());
                    FakturyDto fv = W(Faktury.DajObiekt(ident, "FV/1"));
                    // No issue date is typed, so the test expects the dialog to store the working
                    // date.
                    Assert.Equal((123m, 100m, 23m, Dzis), (fv.Wartosc, fv.WartoscNetto, fv.WartoscVat, fv.DataWystawienia.Value));
                    // Obrót 100 netto / 123 brutto to 10 % / 12,3 % kwoty CPV 1000.
                    DSDostawcyFaktury.DostawcyRow hurt = Ds(frm).Dostawcy.FindByPodmiotIdDostawcy(Module1.podmiot, "HURT");
                    Assert.Equal((100m, 10m, 123m, 12.3m), (hurt.WartoscNetto, hurt.ProcentNetto, hurt.WartoscBrutto, hurt.ProcentBrutto));

                    // Faktura bez daty dostawy (FV/0) pokazana na życzenie, z obrotem dostawcy.
                    Okna.Pole<CheckBox>(frm, "cbxPokazDatyNull").Checked = true;
                    Okna.Czekaj(() => Okna.Pole<BindingSource>(frm, "bdsFaktury").Count == 2);
                    // Turnover grows from 100 to 110 net once FV/0's 10 net is counted.
                    Okna.Czekaj(() => Ds(frm).Dostawcy.FindByPodmiotIdDostawcy(Module1.podmiot, "HURT")?.WartoscNetto == 110m);
                }
            });
        }

        private static void Pozycja(Form f, string produkt, decimal ilosc, decimal netto, string vat)
        {
            ComboBox produkty = Okna.Pole<ComboBox>(f, "cbxProdukt");
            // FindStringExact returns -1 when the text is missing, which leaves no product
            // selected.
            produkty.SelectedIndex = produkty.FindStringExact(produkt);
            Okna.Pole<InfraNumericEdit>(f, "txtIlosc").Value = ilosc;
            Okna.Pole<InfraNumericEdit>(f, "txtNetto").Value = netto;
            Okna.Pole<ComboBox>(f, "cbxVAT").SelectedItem = vat;
        }

        [Fact]
        public void DwiePozycjeFakturySumyPozycjiISumyVatZgodne()
        {
            Okna.Uruchom(() =>
            {
                int ident = Start();
                // Header set to what the two positions below add up to: net 100 + 50, VAT 23 + 4.
                Faktura(ident, "FV/1", 150m, 27m);
                W(Produkty.Dopisz(new ProduktyDto { Nazwa = "Mąka", Jedn = "kg" }));
                W(Produkty.Dopisz(new ProduktyDto { Nazwa = "Chleb", Jedn = "szt" }));
                using (DostawcyFrm frm = Otworz())
                {
                    Okna.Odpowiadaj();
                    Okna.GdyOtwarte<PozycjeFakturFrm>(f => f.BeginInvoke((Action)(() =>
                    {
                        InfraFlexGrid pozycje = Siatka(f, "gridPozycje");
                        // The invoice label being filled shows the dialog has loaded its invoice.
                        Okna.Czekaj(() => Okna.Pole<Label>(f, "lblFaktura").Text.Length > 0);
                        Pozycja(f, "Mąka", 10, 100m, "23%");
                        Okna.Kliknij(f, "DodajBtn");
                        // Each add waits for one more row after the fixed header rows, so the next
                        // position is entered only after the previous one is saved.
                        Okna.Czekaj(() => pozycje.Rows.Count == pozycje.Rows.Fixed + 1);
                        Pozycja(f, "Chleb", 20, 50m, "8%");
                        Okna.Kliknij(f, "DodajBtn");
                        Okna.Czekaj(() => pozycje.Rows.Count == pozycje.Rows.Fixed + 2);
                        Okna.Kliknij(f, "ZamknijBtn");
                    })));
                    Okna.Kliknij(frm, "btnSzczegoly");
                    // A positive position gross in the reloaded header row shows the window
                    // refreshed after the dialog closed.
                    Okna.Czekaj(() => Ds(frm).Faktury.Rows.Count == 1 && (decimal)Ds(frm).Faktury.Rows[0]["BruttoPoz"] > 0);
                    // Unit price is gross over quantity: 100 net at 23 % is 123 gross, 123 / 10 =
                    // 12.3; 50 net at 8 % is 54, 54 / 20 = 2.7.
                    Assert.Equal(new[] { (1, "Mąka", 10m, 12.3m, 123m), (2, "Chleb", 20m, 2.7m, 54m) },
                        W(CallObiadekApi.DostawyNazwa_ZaOkres(Dzis, Dzis, true)).OrderBy(d => d.LpFaktury).Select(d => (d.LpFaktury, d.Nazwa, d.Ilosc, d.CenaJedn, d.Wartosc)));
                    Assert.Equal(new[] { ("23%", 100m, 23m, 123m), ("8%", 50m, 4m, 54m) },
                        W(FakturySumyVat.DajWszystkoDlaFaktury(ident, "FV/1")).OrderBy(s => s.VatProcent * -1).Select(s => (s.VatNazwa, s.WartoscNetto, s.WartoscVat, s.Wartosc)));
                    // Sumy pozycji równe nagłówkowi 150 + 27 = 177: faktura nie jest wyróżniona.
                    DSDostawcyFaktury.FakturyRow fv = (DSDostawcyFaktury.FakturyRow)Ds(frm).Faktury.Rows[0];
                    Assert.Equal((177m, 150m, 27m), (fv.BruttoPoz, fv.NettoPoz, (decimal)fv["VatPoz"]));
                }
            });
        }

        [Fact]
        public void KorektaPozycjiZapisanaWydanieWyrownane()
        {
            Okna.Uruchom(() =>
            {
                int ident = Start();
                Faktura(ident, "FV/1", 100m, 23m);
                int maka = W(Produkty.Dopisz(new ProduktyDto { Nazwa = "Mąka", Jedn = "kg" })).IdProduktu;
                // One position: 10 kg at 12.3, gross 123 = 100 net + 23 VAT.
                DostawyDto d = W(Dostawy.Dopisz(new DostawyDto { IdProduktu = maka, IdentDostawcy = ident, DataDostawy = Dzis, Faktura = "FV/1", LpFaktury = 1, Ilosc = 10, CenaJedn = 12.3m, Wartosc = 123m, WartoscNetto = 100m, WartoscVat = 23m, VatNazwa = "23%", VatProcent = 23 }));
                // The whole delivery is issued, so its issue value has to follow the correction.
                W(Wydanie.Dopisz(new WydanieDto { DataPosilku = Dzis, Typ = 1, IdDostawy = d.IdDostawy, Ilosc = 10, WartoscP = 123m, ProcSpozycia = 1 }));
                using (DostawcyFrm frm = Otworz())
                {
                    Okna.Odpowiadaj();
                    Okna.GdyOtwarte<PozycjeFakturFrm>(f => f.BeginInvoke((Action)(() =>
                    {
                        // Three grid rows hold the single position, which is row 2, the last one.
                        Okna.Czekaj(() => Siatka(f, "gridPozycje").Rows.Count == 3);
                        Siatka(f, "gridPozycje").Row = 2;
                        Assert.Equal(10m, (decimal)Okna.Pole<InfraNumericEdit>(f, "txtIlosc").Value);
                        // Cena po korekcie: 90 netto, 20,70 VAT, 110,70 brutto.
                        Okna.Pole<InfraNumericEdit>(f, "txtNetto").Value = 90m;
                        // Marked as a correction, so the change is also recorded as an invoice
                        // correction with its description.
                        Okna.Pole<CheckBox>(f, "cbxKorekta").Checked = true;
                        Okna.Pole<TextBox>(f, "txtOpisKorekty").Text = "Rabat";
                        Okna.Kliknij(f, "ZmienBtn");
                        // The correction grid growing shows the correction was saved before the
                        // dialog is closed.
                        Okna.Czekaj(() => Siatka(f, "gridKorekty").Rows.Count == 3);
                        Okna.Kliknij(f, "ZamknijBtn");
                    })));
                    Okna.Kliknij(frm, "btnSzczegoly");
                    Okna.Czekaj(() => (decimal)Ds(frm).Faktury.Rows[0]["BruttoPoz"] == 110.7m);
                }
                FakturyKorektyDto k = W(FakturyKorekty.DajObiekt(ident, "FV/1", 1));
                // The correction stores the difference: 110.7 − 123 = −12.3 gross, 90 − 100 = −10
                // net, 20.7 − 23 = −2.3 VAT.
                Assert.Equal((-12.3m, -10m, -2.3m, "Rabat"), (k.Wartosc, k.WartoscNetto, k.WartoscVat, k.Opis));
                DostawyKorektyDto dk = W(DostawyKorekty.DajObiekt(ident, "FV/1", 1, 1));
                // The delivery correction keeps the position's values from before the change.
                Assert.Equal((d.IdDostawy, 10m, 12.3m, 123m), (dk.IdDostawy, dk.Ilosc, dk.CenaJedn, dk.Wartosc));
                DostawyDto po = W(Dostawy.DajObiekt(d.IdDostawy));
                // The new unit price is 110.7 / 10 = 11.07; the quantity is unchanged.
                Assert.Equal((10m, 11.07m, 110.7m, 90m), (po.Ilosc, po.CenaJedn, po.Wartosc, po.WartoscNetto));
                // Dostawa była wydana w całości: wydanie wyrównane do jej nowej wartości.
                Assert.Equal(110.7m, W(Wydanie.DajObiekt(Dzis, 1, d.IdDostawy)).WartoscP);
            });
        }

        [Fact]
        public void FakturaZbiorczaZDwomaDokumentamiWZPokazujeIchSumy()
        {
            Okna.Uruchom(() =>
            {
                int ident = Start();
                Faktura(ident, "WZ/1", 100m, 8m, true);
                // The two WZ documents add up to 108 + 54 = 162 gross, matching the FZ/1 header.
                Faktura(ident, "WZ/2", 50m, 4m, true);
                W(FakturyZbiorcze.Dopisz(new FakturyZbiorczeDto { IdentDostawcy = ident, FakturaZbiorcza = "FZ/1", DataWystawienia = Dzis, WartoscNetto = 150m, WartoscVat = 12m, Wartosc = 162m }));
                // Another supplier's WZ document, which must not show up in HURT's list or its
                // pool.
                Faktura(W(Dostawcy.Dopisz(new DostawcyDto { IdDostawcy = "PIEK" })).IdentDostawcy, "WZ/9", 10m, 1m, true);
                using (DostawcyFrm frm = Otworz())
                {
                    Okna.Pole<RadioButton>(frm, "rbnFakturyZbiorcze").Checked = true;
                    InfraFlexGrid zbiorcze = Siatka(frm, "gridFakturyZbiorcze");
                    // Two data rows: FZ/1 and the "0BRAK" pool of unassigned WZ documents.
                    Assert.Equal(2, zbiorcze.Rows.Count - zbiorcze.Rows.Fixed);
                    // Pierwszy wiersz danych też jest wyróżniony (obie grupy bez sum pozycji: brutto niezgodne).
                    zbiorcze.Row = zbiorcze.Rows.Fixed;
                    C1.Win.C1FlexGrid.OwnerDrawCellEventArgs rysuj = new C1.Win.C1FlexGrid.OwnerDrawCellEventArgs(zbiorcze.Rows.Fixed, 1, null);
                    // Calls the private owner-draw handler by reflection with fresh event
                    // arguments for the first data row and checks the style it assigns.
                    typeof(DostawcyFrm).GetMethod("gridFakturyZbiorcze_OwnerDrawCell", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(frm, new object[] { zbiorcze, rysuj });
                    Assert.Same(frm.stylCzerwonyZB, rysuj.Style);
                    Label brutto = Okna.Pole<Label>(frm, "lblBrutto");
                    // Tylko faktury zbiorcze dostawcy i jego dokumenty WZ bez faktury zbiorczej (pula
                    // "0BRAK"); sumy dokumentów idą za wybranym wierszem.
                    zbiorcze._UstawNaWierszu("FakturaZbiorcza", "0BRAK");
                    // The pool holds both WZ documents, 108 + 54 = 162.
                    Assert.Equal("162,00", brutto.Text);
                    zbiorcze._UstawNaWierszu("FakturaZbiorcza", "FZ/1");
                    // Nothing is assigned to FZ/1 yet, so its total is 0.00 and shown in red
                    // against its 162 header.
                    Assert.Equal(("0,00", Color.Red), (brutto.Text, brutto.ForeColor));

                    // Answers Yes to the assignment question.
                    Okna.Odpowiadaj(DialogResult.Yes);
                    Okna.Kliknij(frm, "btnPrzydzialDoFaktZbiorczej");
                    Okna.Czekaj(() => brutto.Text == "162,00");
                    Assert.Contains("przydzielone dokumenty WZ 0 na 0,00 zł", Okna.Komunikaty.Single());
                    // Both parts of the text are checked in the same single message.
                    Assert.Contains("bez faktury zbiorczej (2) na 162,00 zł?", Okna.Komunikaty.Single());
                    // After assignment the totals match the 150 net / 162 gross header and the
                    // labels turn black.
                    Assert.Equal(("FZ/1", "150,00", Color.Black, Color.Black), (zbiorcze._BiezacyRekord["FakturaZbiorcza"], Okna.Pole<Label>(frm, "lblNetto").Text, brutto.ForeColor, Okna.Pole<Label>(frm, "lblNetto").ForeColor));
                    Assert.Equal(new[] { "WZ/1", "WZ/2" }, W(Faktury.WZDoFakturyZbiorczej(ident, "FZ/1")).Select(f => f.Faktura));
                }
            });
        }

        [Fact]
        public void FakturaBezDostawUsunietaZDostawamiNie()
        {
            Okna.Uruchom(() =>
            {
                int ident = Start();
                Faktura(ident, "FV/1", 100m, 23m);
                Faktura(ident, "FV/2", 50m, 4m);
                int maka = W(Produkty.Dopisz(new ProduktyDto { Nazwa = "Mąka", Jedn = "kg" })).IdProduktu;
                // A delivery on FV/1 makes its deletion refused; FV/2 has none.
                W(Dostawy.Dopisz(new DostawyDto { IdProduktu = maka, IdentDostawcy = ident, DataDostawy = Dzis, Faktura = "FV/1", LpFaktury = 1, Ilosc = 10, Wartosc = 123m }));
                using (DostawcyFrm frm = Otworz())
                {
                    InfraFlexGrid faktury = Siatka(frm, "gridFaktury");
                    faktury._UstawNaWierszu("Faktura", "FV/1");
                    Okna.Odpowiadaj(DialogResult.Yes);
                    Okna.Kliknij(frm, "UsunFaktBtn");
                    // The Yes queued above is not needed here: the only message expected is the
                    // refusal.
                    Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                    Assert.Contains("przypisano do niej dostawy", Okna.Komunikaty.Single());

                    faktury._UstawNaWierszu("Faktura", "FV/2");
                    Okna.Odpowiadaj(DialogResult.Yes);
                    Okna.Kliknij(frm, "UsunFaktBtn");
                    // Deletion of FV/2 is confirmed with Yes and leaves one invoice in the window.
                    Okna.Czekaj(() => Ds(frm).Faktury.Rows.Count == 1);
                    Assert.Contains("Na pewno usunąć fakturę HURT: FV/2", Okna.Komunikaty.Single());
                }
                // Read back from the server: only FV/1 remains.
                Assert.Equal("FV/1", W(Faktury.DajWszystko()).Single().Faktura);
            });
        }

        [Fact]
        public void UmowaZDostawcaWRokuRoboczymNaLiscie()
        {
            Okna.Uruchom(() =>
            {
                int ident = Start();
                int rok = Dzis.Year;
                // Umowa dostawcy, którego już nie ma, też jest na liście (bez nazwy); umowa z zeszłego roku nie.
                W(UmowyRamowe.Dopisz(new UmowyRamoweDto { IdUmowy = "U/0", IdentDostawcy = 999, DataOd = new DateTime(rok, 1, 1), DataDo = new DateTime(rok, 12, 31) }));
                W(UmowyRamowe.Dopisz(new UmowyRamoweDto { IdUmowy = "U/9", IdentDostawcy = ident, DataOd = new DateTime(rok - 1, 1, 1), DataDo = new DateTime(rok - 1, 12, 31) }));
                GlownaCntrl glowna = new GlownaCntrl();
                using (FrmDostawcyUmowy frm = new FrmDostawcyUmowy(new DostawcyCntrl(glowna), glowna))
                {
                    frm.Show();
                    InfraFlexGrid umowy = Siatka(frm, "grid");
                    // Three rows: the fixed header rows plus U/0; last year's U/9 is not listed.
                    Okna.Czekaj(() => umowy.Rows.Count == 3);
                    Okna.Odpowiadaj();
                    Okna.GdyOtwarte<FrmDostawcyUmowyDM>(f => f.BeginInvoke((Action)(() =>
                    {
                        ComboBox dostawcy = Okna.Pole<ComboBox>(f, "cbxDostawca");
                        // The supplier list holds only HURT.
                        Okna.Czekaj(() => dostawcy.Items.Count == 1);
                        Okna.Pole<TextBox>(f, "txtIdUmowy").Text = "U/1";
                        dostawcy.SelectedIndex = 0;
                        // An end date in the next year is refused with the "must fit in the year"
                        // message; the second save uses a date inside the year.
                        Okna.Pole<DateTimePicker>(f, "datDo").Value = new DateTime(rok + 1, 1, 31);
                        Okna.Kliknij(f, "ZapiszBtn");
                        Okna.Pole<DateTimePicker>(f, "datDo").Value = new DateTime(rok, 6, 30);
                        Okna.Pole<InfraNumericEdit>(f, "txtWartBrutto").Value = 5000m;
                        Okna.Kliknij(f, "ZapiszBtn");
                    })));
                    Okna.Kliknij(frm, "DodajDostBtn");
                    Okna.Czekaj(() => umowy.Rows.Count == 4);
                    Assert.Contains("Okres umowy musi mieścić się w roku " + rok, Okna.Komunikaty.Single());
                    // Rows 2 and 3 are the two data rows, sorted by agreement id because their
                    // order in the grid is not checked.
                    Assert.Equal(new[] { ("U/0", null), ("U/1", "Hurtownia") }, new[] { 2, 3 }.Select(r => ((string)umowy[r, "IdUmowy"], (string)umowy[r, "NazwaSkr"])).OrderBy(u => u.Item1));
                }
                UmowyRamoweDto u1 = W(UmowyRamowe.DajObiekt("U/1"));
                // The start date was never set, so the test expects 1 January of the working year.
                Assert.Equal((ident, new DateTime(rok, 1, 1), new DateTime(rok, 6, 30), 5000m), (u1.IdentDostawcy.Value, u1.DataOd.Value, u1.DataDo.Value, u1.WartBrutto));
            });
        }

        [Fact]
        public void DokumentPZFakturyWFolderzeWydrukow()
        {
            Okna.Uruchom(() =>
            {
                int ident = Start();
                Faktura(ident, "FV/1", 100m, 23m);
                // Print parameters the PZ printout reads before writing its file.
                foreach (var p in new[] { ("Wydruk101", "PZ"), ("WydrukZnakRozdzielenia", "_"), ("WydrukCzłon1", "1") })
                    W(Parametry.Dopisz(new ParametryDto { Symbol = p.Item1, Wartosc = p.Item2 }));
                // A folder per entity keeps files from earlier runs or other entities apart.
                string folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PZ" + Module1.podmiot)).FullName;
                string plik = System.IO.Path.Combine(folder, "PZ.pdf");
                using (DostawcyFrm frm = Otworz(new GlownaCntrl { wydrukiDoPliku = true, wydrukiDoPlikuFolder = folder }))
                {
                    // Mono nie otwiera pliku .pdf (Process.Start): program o tym powie, plik już jest.
                    Okna.Odpowiadaj();
                    Okna.Kliknij(frm, "btnDrukPZ");
                    // The message shown after printing is the signal that the file has been
                    // written.
                    Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                }
                // The PDF's description names the supplier and the invoice the window had
                // selected.
                Assert.Contains("dostawca: Hurtownia, faktura FV/1", RaportyTests.Opis(plik));
            });
        }
    }
}
