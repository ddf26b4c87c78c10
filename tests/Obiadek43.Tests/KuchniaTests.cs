/*
 * Exercises the kitchen workflow against the shared server collection. Each test builds a new
 * podmiot through Kuchnia, seeds products and deliveries, then issues goods through a form or
 * GlownaCntrl. It then asserts on the stored issue rows and on the stock held in Module1.MagObj.
 * Tests that open forms run inside Okna.Uruchom so every window lives on one thread. W waits on
 * server tasks by pumping window events, so awaits that resume on that thread can complete.
 * Kuchnia must come first because it sets the working date, creates Module1.MagObj and makes group
 * 1 current.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Formy;
using ObiadekKlasyDto.Klient;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Kuchnia: wydanie z magazynu na posiłek (też na posiłki powiązane), posiłki dnia z planu,
    /// stan początkowy produktu i poprawa zaokrągleń wydań.
    /// </summary>
    [Collection("Serwer")]
    public class KuchniaTests
    {
        /// <summary>
        /// The working day for every test: Kuchnia copies it into Module1.BIEZACA_DATA, and the
        /// assertions look up meals and issues by it.
        /// </summary>
        private static readonly DateTime Dzien = new DateTime(2024, 3, 12);

        /// <summary>
        /// Waits on a server task while Okna.Wykonaj keeps processing window events, and rethrows
        /// the task's exception through GetResult; the overload below does the same for tasks
        /// without a result.
        /// </summary>
        private static T W<T>(Task<T> t) => Okna.Wykonaj(t);
        private static void W(Task t) => Okna.Wykonaj(t);

        /// <summary>
        /// Nowy podmiot z grupą 1 (norma N1, 20 dzieci) i jej posiłkiem typu 1, dostawcą ABC,
        /// datą roboczą 12.03.2024; grupa 1 i posiłek 1 są bieżące.
        /// </summary>
        private static GlownaCntrl Kuchnia()
        {
            SerwerFixture.NowyPodmiot();
            Grupa(1, "N1", 20);
            W(Dostawcy.Dopisz(new DostawcyDto { IdDostawcy = "ABC" }));
            Module1.BIEZACA_DATA = Dzien;
            GlownaCntrl g = new GlownaCntrl();
            // The working date and Module1.MagObj are set before the group is chosen, and the
            // warehouse object is bound to this controller.
            Module1.MagObj = new MagazynCls(g);
            // Nested W: the group 1 DTO is fetched first, then the UstawGrupe task is awaited, so
            // group 1 with its meal type 1 becomes current.
            W(g.UstawGrupe(W(GrupyPosilkow.DajObiekt(1))));
            return g;
        }

        /// <summary>
        /// Adds a group and one meal definition whose type equals the group id, so in these tests
        /// group n always owns meal type n.
        /// </summary>
        private static void Grupa(int id, string grupaNorm, int dzieci)
        {
            W(GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = id, NazwaGrupy = "Grupa " + id, GrupaNorm = grupaNorm, DomyslnaIloscDzieci = dzieci }));
            W(DefPosilkow.Dopisz(new DefPosilkowDto { Typ = (short)id, IdGrupy = id, NazwaPosilku = "Posiłek " + id }));
        }

        /// <summary>
        /// Returns the id assigned by the server; the unit defaults to kg, which the message texts
        /// asserted below contain.
        /// </summary>
        private static int Produkt(string nazwa, string jedn = "kg") => W(Produkty.Dopisz(new ProduktyDto { Nazwa = nazwa, Jedn = jedn })).IdProduktu;

        /// <summary>
        /// Quantity, unit price and value are passed separately, so a test can store a value that
        /// differs from ilosc × cena (3 × 3.33 recorded as 10.00).
        /// </summary>
        private static int Dostawa(int idProduktu, DateTime data, decimal ilosc, decimal cena, decimal wartosc)
        {
            return W(Dostawy.Dopisz(new DostawyDto { IdProduktu = idProduktu, IdentDostawcy = 1, DataDostawy = data, Faktura = "FV/1", Ilosc = ilosc, CenaJedn = cena, Wartosc = wartosc })).IdDostawy;
        }

        [Fact]
        public void WydanieZeStarszejDostawyNaBiezacyPosilek()
        {
            Okna.Uruchom(() =>
            {
                GlownaCntrl g = Kuchnia();
                int p = Produkt("Ziemniaki");
                // Two deliveries of the same product, the older one cheaper; the form is expected
                // to list them oldest first.
                int starsza = Dostawa(p, new DateTime(2024, 3, 1), 10, 2.5m, 25m);
                int nowsza = Dostawa(p, new DateTime(2024, 3, 10), 5, 3m, 15m);
                // A prior issue dated after the working day already takes 3 of the newer
                // delivery's 5 kg, leaving 2 kg on it.
                W(Wydanie.Dopisz(new WydanieDto { DataPosilku = new DateTime(2024, 3, 14), Typ = 1, IdDostawy = nowsza, Ilosc = 3, WartoscP = 9m }));
                W(g.WczytajStanMagazynu());

                using (WydanieFrm frm = new WydanieFrm(p))
                {
                    frm.Show();
                    // Enabled btnOK is taken as the point at which the delivery list is filled;
                    // both deliveries start checked.
                    Okna.Czekaj(() => Okna.Pole<Button>(frm, "btnOK").Enabled);
                    CheckedListBox dostawy = Okna.Pole<CheckedListBox>(frm, "clbDostawy");
                    Assert.Equal(2, dostawy.CheckedItems.Count);
                    Assert.StartsWith("01-03-2024", (string)dostawy.Items[0]);

                    // Bez starszej dostawy zostaje 5 kg bez 3 kg wydanych 14.03: 3 kg nie da się wydać.
                    dostawy.SetItemChecked(0, false);
                    Okna.Pole<InfraNumericEdit>(frm, "numIlosc").Value = 3m;
                    // Odpowiadaj clears Komunikaty and queues one OK, so Komunikaty[0] below is
                    // the shortage message produced by this click.
                    Okna.Odpowiadaj(DialogResult.OK);
                    Okna.Pole<Button>(frm, "btnOK").PerformClick();
                    Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                    // Formatting with n3 in the current culture keeps the assertion independent of
                    // the decimal separator.
                    Assert.Contains("tylko " + 2m.ToString("n3") + " kg", Okna.Komunikaty[0]);

                    // With the older delivery checked again and only 2 kg requested, the form
                    // closes with OK; the single queued OK was already used, so any further
                    // message would get Cancel.
                    dostawy.SetItemChecked(0, true);
                    Okna.Pole<InfraNumericEdit>(frm, "numIlosc").Value = 2m;
                    Okna.Pole<Button>(frm, "btnOK").PerformClick();
                    Okna.Czekaj(() => frm.DialogResult == DialogResult.OK);
                }

                // 2 kg po 2,50 ze starszej dostawy na posiłek 1 z 20 dziećmi grupy; stan 15 - 2 = 13 kg.
                WydanieDto w = W(Wydanie.DlaPosilkuProduktu(Dzien, 1, p)).Single();
                // Single() proves exactly one issue was written for meal 1 on the working day, and
                // it was drawn from the older delivery.
                Assert.Equal(new[] { starsza, 1 }, new[] { w.IdDostawy, w.Typ });
                Assert.Equal(new[] { 2m, 5m, 1m }, new[] { w.Ilosc, w.WartoscP, w.ProcSpozycia });
                Assert.Equal(20, W(Posilki.DajObiekt(Dzien, 1)).IloscDzieci);
                Assert.Equal(13m, Module1.MagObj.DajStan("p" + p));
                // The newer delivery still has only its earlier issue, so nothing was taken from
                // it.
                Assert.Single(W(Wydanie.ZDostawyZaOkres(nowsza, new DateTime(1900, 1, 1), new DateTime(2200, 12, 31))));
            });
        }

        [Fact]
        public void WydanieNaPosilekPowiazanyDzielonePoNormieILiczbieOsob()
        {
            // Runs without Okna.Uruchom because no form is opened; W still pumps events on the
            // xunit thread.
            GlownaCntrl g = Kuchnia();
            Grupa(2, "N6", 5);
            // Links meal 1 of group 1 to meal 2 of group 2 from a start before the working day,
            // with DataDo left unset, so an issue to meal 1 is shared with meal 2.
            W(PosilkiPowiazane.Dopisz(new PosilkiPowiazaneDto { Typ1 = 1, IdGrupy1 = 1, Typ2 = 2, IdGrupy2 = 2, DataOd = new DateTime(2024, 1, 1) }));
            int p = Produkt("Jabłka");
            // 3 kg at 3.33 with a recorded value of 10.00: the split must distribute the stored
            // 10.00, not 3 × 3.33 = 9.99.
            Dostawa(p, new DateTime(2024, 3, 1), 3, 3.33m, 10m);
            W(g.WczytajStanMagazynu());

            // Całe 3 kg za pozostałe 10,00: normy energii nowej bazy, N1 1000 kcal × 20 osób wobec
            // N6 (średnio 2400 kcal) × 5, to 62,5% i 37,5%: 1,875 kg za 6,24 i 1,125 kg za 3,75;
            // brakujący grosz bierze większa część (6,25).
            W(GlownaCntrl.WydajZMagazynu(p, 3, 0, W(GlownaCntrl.DostawyDoWydania(p))));
            // Ordering by meal type puts the meal the issue was made for at index 0 and the linked
            // meal at 1.
            WydanieDto[] w = W(Wydanie.ZaOkres(Dzien, Dzien)).OrderBy(x => x.Typ).ToArray();
            Assert.Equal(new short[] { 1, 2 }, w.Select(x => x.Typ));
            Assert.Equal(new[] { 1.875m, 1.125m }, w.Select(x => x.Ilosc));
            Assert.Equal(new[] { 6.25m, 3.75m }, w.Select(x => x.WartoscP));
            // Both rows carry Powiazanie, including the one for the meal named in the call.
            Assert.All(w, x => Assert.True(x.Powiazanie));
            // The linked meal row is created with group 2's default of 5 children.
            Assert.Equal(5, W(Posilki.DajObiekt(Dzien, 2)).IloscDzieci);
            // All 3 kg were issued, so nothing is left in stock.
            Assert.Equal(0m, Module1.MagObj.DajStan("p" + p));

            // Posiłki bez jedzących nie dają wag: 2 kg po równo.
            foreach (short typ in new short[] { 1, 2 })
            {
                // The loop sets children, staff and others to 0 on both meals and stores each with
                // Modyfikuj, so the next issue has no head counts to weigh by.
                PosilkiDto posilek = W(Posilki.DajObiekt(Dzien, typ));
                posilek.IloscDzieci = posilek.IloscPersonelu = posilek.IloscPozost = 0;
                W(Posilki.Modyfikuj(posilek));
            }
            int gruszki = Produkt("Gruszki");
            // 2 kg for 10.00, so an even split gives 1 kg for 5.00 to each meal with no leftover
            // grosz.
            Dostawa(gruszki, new DateTime(2024, 3, 1), 2, 5m, 10m);
            W(GlownaCntrl.WydajZMagazynu(gruszki, 2, 0, W(GlownaCntrl.DostawyDoWydania(gruszki))));
            // Each meal type must hold exactly one issue of the second product, compared as
            // (quantity, value) pairs.
            Assert.Equal(new[] { (1m, 5m), (1m, 5m) }, new short[] { 1, 2 }.Select(t => W(Wydanie.DlaPosilkuProduktu(Dzien, t, gruszki)).Single()).Select(x => (x.Ilosc, x.WartoscP)));
        }

        [Fact]
        public void PosilkiZPlanuZBrakiemTowaruWRaporcie()
        {
            Okna.Uruchom(() =>
            {
                GlownaCntrl g = Kuchnia();
                int mleko = Produkt("Mleko", "l"), maka = Produkt("Mąka");
                Dostawa(mleko, new DateTime(2024, 3, 1), 3, 4m, 12m);
                Dostawa(maka, new DateTime(2024, 3, 1), 10, 2m, 20m);
                W(g.WczytajStanMagazynu());
                // Plan for meal 1 on the working day: 15 children and a menu text.
                W(PosilkiNext.Dopisz(new PosilkiNextDto { DataPosilku = Dzien, Typ = 1, IloscDzieci = 15, Menu = "naleśniki" }));
                // The plan asks for 5 l of milk against 3 l in stock, and 2 kg of flour against 10
                // kg at 2.00, with ProcSpozycia 0.9.
                W(WydanieNext.Dopisz(new WydanieNextDto { DataPosilku = Dzien, Typ = 1, IdProduktu = mleko, Ilosc = 5, ProcSpozycia = 1 }));
                W(WydanieNext.Dopisz(new WydanieNextDto { DataPosilku = Dzien, Typ = 1, IdProduktu = maka, Ilosc = 2, ProcSpozycia = 0.9m }));
                // TypPosilku is zeroed here, and the assertion after the run checks that it is
                // still 0.
                Module1.TypPosilku = 0;

                // Clears earlier messages and queues one OK for the first message box the run
                // shows.
                Okna.Odpowiadaj(DialogResult.OK);
                W(g.UtworzPosilkiZPlanu());

                PosilkiDto posilek = W(Posilki.DajObiekt(Dzien, 1));
                // The meal takes its head count and menu from the plan.
                Assert.Equal(15, posilek.IloscDzieci);
                Assert.Equal("naleśniki", posilek.Menu);
                // Milk is capped at the 3 l in stock rather than the planned 5 l.
                Assert.Equal(3m, W(Wydanie.DlaPosilkuProduktu(Dzien, 1, mleko)).Single().Ilosc);
                WydanieDto m = W(Wydanie.DlaPosilkuProduktu(Dzien, 1, maka)).Single();
                // Flour: 2 kg × 2.00 = 4.00, with the plan's ProcSpozycia carried into the issue.
                Assert.Equal(new[] { 2m, 4m, 0.9m }, new[] { m.Ilosc, m.WartoscP, m.ProcSpozycia });
                // Stock afterwards: milk 3 − 3 = 0 and flour 10 − 2 = 8.
                Assert.Equal(new[] { 0m, 8m }, new[] { Module1.MagObj.DajStan("p" + mleko), Module1.MagObj.DajStan("p" + maka) });
                Assert.Equal(0, Module1.TypPosilku);
                Assert.False(Module1.nextPosilek);

                // Brak: mleko 5 l zaplanowane, 3 l wydane; mąki starczyło.
                string raport = File.ReadAllText(Path.Combine(Path.GetTempPath(), "RaportRoznic.txt"));
                // The report is read from the system temp folder under the name RaportRoznic.txt.
                Assert.Contains("RAPORT BRAKÓW", raport);
                Assert.Contains("Posiłek 1", raport);
                // The shortage line uses n3 formatting with the unit l appended: planned 5, issued
                // 3, short 2.
                Assert.Contains("Zaplanowano " + 5m.ToString("n3") + "l   Wydano " + 3m.ToString("n3") + "l   Zabrakło " + 2m.ToString("n3") + "l", raport);
                // Flour does not appear because its planned amount was issued in full.
                Assert.DoesNotContain("Mąka", raport);

                // Drugi raz nic nie jest wydawane podwójnie.
                W(g.UtworzPosilkiZPlanu());
                // A second run still leaves a single milk issue.
                Assert.Single(W(Wydanie.DlaPosilkuProduktu(Dzien, 1, mleko)));
            });
        }

        [Fact]
        public void StanPoczatkowyDzielonyNaDwiePozycjeINWENT0()
        {
            Okna.Uruchom(() =>
            {
                GlownaCntrl g = Kuchnia();
                // Product with 5% VAT; both generated deliveries must carry the same VatProcent
                // and VatNazwa.
                int p = W(Produkty.Dopisz(new ProduktyDto { Nazwa = "Ryż", Jedn = "kg", Vatprocent = 5, Vatnazwa = "5%" })).IdProduktu;

                // 3 kg za 10,00 brutto: cena 3,33 daje 9,99, więc podział: 1 kg po 3,34 i 2 kg po 3,33.
                Okna.Odpowiadaj(DialogResult.Yes);
                // Registered after Odpowiadaj because that call clears window handlers; the action
                // runs once, when the opening-stock dialog becomes visible.
                Okna.GdyOtwarte<FrmDodajInwent0>(f =>
                {
                    Okna.Pole<RadioButton>(f, "rbWartoscBrutto").Checked = true;
                    Okna.Pole<InfraNumericEdit>(f, "ilosc").Value = 3m;
                    // Focus enters wartBrutto before its value is set and moves to ilosc before
                    // OK, the way a user would leave the field.
                    Okna.Pole<InfraNumericEdit>(f, "wartBrutto").Focus();
                    Okna.Pole<InfraNumericEdit>(f, "wartBrutto").Value = 10m;
                    Okna.Pole<InfraNumericEdit>(f, "ilosc").Focus();
                    f.btnOK.PerformClick();
                });
                // The dialog is opened by DodajStanPoczatkowy, and the queued Yes answers the
                // first message box shown during the run.
                W(g.DodajStanPoczatkowy(p, null));

                // Exactly one message is shown, and it announces the automatic split.
                Assert.Contains("automatyczny podział", Okna.Komunikaty.Single());
                // Dostawca umowny 0BRAK jest w bazie nowego podmiotu bez dopisywania.
                int brak = W(Dostawcy.DajObiektNazwa("0BRAK")).IdentDostawcy;
                // Both positions are dated on the working day.
                DostawyDto[] d = W(Dostawy.DajZaOkres(Dzien, Dzien));
                Assert.Equal(new[] { 1m, 2m }, d.Select(x => x.Ilosc));
                Assert.Equal(new[] { 3.34m, 3.33m }, d.Select(x => x.CenaJedn));
                // 1 × 3.34 + 2 × 3.33 = 3.34 + 6.66 = 10.00, matching the gross value entered.
                Assert.Equal(new[] { 3.34m, 6.66m }, d.Select(x => x.Wartosc));
                // Every position is marked as inventory with invoice INWENT(0) and supplier 0BRAK,
                // and copies the product id and its VAT.
                Assert.All(d, x => Assert.Equal(("INWENT(0)", true, brak, p, (short)5, "5%"), (x.Faktura, x.Inwentaryzacja, x.IdentDostawcy, x.IdProduktu, x.VatProcent, x.VatNazwa)));
            });
        }

        [Fact]
        public void PoprawaZaokraglenWydanZOkresu()
        {
            Okna.Uruchom(() =>
            {
                // Only the setup side effects are needed, so the returned controller is discarded.
                Kuchnia();
                int p = Produkt("Cukier");
                // Three deliveries: one to be fully issued (3 kg valued 10.00), one partly issued,
                // and one after the corrected period.
                int zuzyta = Dostawa(p, new DateTime(2024, 3, 1), 3, 3.33m, 10m);
                int czesciowa = Dostawa(p, new DateTime(2024, 3, 2), 5, 2m, 10m);
                int pozniejsza = Dostawa(p, new DateTime(2024, 4, 1), 1, 5m, 5m);
                // Three 1 kg issues of the first delivery valued 3.00, 3.25 and 3.50, which sum to
                // 9.75 instead of the delivery's 10.00.
                for (int i = 0; i < 3; i++)
                    W(Wydanie.Dopisz(new WydanieDto { DataPosilku = new DateTime(2024, 3, 5 + i), Typ = 1, IdDostawy = zuzyta, Ilosc = 1, WartoscP = 3m + i * 0.25m }));
                // One of the second delivery's 5 kg is issued at 2.50, against a unit price of
                // 2.00.
                W(Wydanie.Dopisz(new WydanieDto { DataPosilku = Dzien, Typ = 1, IdDostawy = czesciowa, Ilosc = 1, WartoscP = 2.5m }));
                // This issue lies outside the March period chosen in the form.
                W(Wydanie.Dopisz(new WydanieDto { DataPosilku = new DateTime(2024, 4, 2), Typ = 1, IdDostawy = pozniejsza, Ilosc = 1, WartoscP = 4.99m }));

                using (PoprawZaokraglenFrm frm = new PoprawZaokraglenFrm())
                {
                    frm.Show();
                    Okna.Pole<DateTimePicker>(frm, "dtpDataOd").Value = new DateTime(2024, 3, 1);
                    Okna.Pole<DateTimePicker>(frm, "dtpDataDo").Value = new DateTime(2024, 3, 31);
                    // One OK is queued for the first message box; the assertion below requires
                    // that message to contain Poprawiono.
                    Okna.Odpowiadaj(DialogResult.OK);
                    Okna.Pole<Button>(frm, "btnOK").PerformClick();
                    Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                    Assert.Contains("Poprawiono", Okna.Komunikaty[0]);
                    // After the run, label lblSlad must read 2/2.
                    Assert.Equal("2/2", Okna.Pole<Label>(frm, "lblSlad").Text);
                }

                // Zużyta dostawa: 3,33 + 3,33 + 3,34 = 10,00; częściowa: 1 × 2,00; kwietniowa bez zmian.
                Func<int, decimal[]> wartosci = id => W(Wydanie.ZDostawyZaOkres(id, new DateTime(1900, 1, 1), new DateTime(2200, 12, 31))).Select(x => x.WartoscP).ToArray();
                // The fully issued delivery now sums to exactly 10.00, with the extra grosz on the
                // last issue.
                Assert.Equal(new[] { 3.33m, 3.33m, 3.34m }, wartosci(zuzyta));
                // The partial delivery's issue is revalued to 1 × 2.00.
                Assert.Equal(new[] { 2m }, wartosci(czesciowa));
                // The issue outside the period keeps its 4.99.
                Assert.Equal(new[] { 4.99m }, wartosci(pozniejsza));
            });
        }
    }
}
