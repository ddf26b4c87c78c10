using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using ObiadekKlasyDto.Klient;
using Obiadek43.WywolanieWebApi;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Dostawcy, faktury, dostawy, posiłki i wydania przez klasy danych programu, reguły usługi
    /// i jej obliczenia na zapisanych danych (liczby wyliczone ręcznie w komentarzach).
    /// </summary>
    [Collection("Serwer")]
    public class MagazynDaneTests
    {
        private static T W<T>(Task<T> t) => Okna.Wykonaj(t);
        private static void W(Task t) => Okna.Wykonaj(t);
        private static DateTime D(int miesiac, int dzien) => new DateTime(2024, miesiac, dzien);

        private static int Produkt(string nazwa, string jedn = "kg", decimal przelicz = 1, int kalorie = 0, decimal bialko = 0, decimal odpad = 0, string nrCpv = null)
        {
            return W(Produkty.Dopisz(new ProduktyDto { Nazwa = nazwa, Jedn = jedn, Przelicz = przelicz, Kalorie = kalorie, BialkaR = bialko, Odpad = odpad, NrCpv = nrCpv })).IdProduktu;
        }

        private static void Grupa(int idGrupy, string grupaNorm, decimal procDzien, params short[] typy)
        {
            W(GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = idGrupy, NazwaGrupy = "Grupa " + idGrupy, GrupaNorm = grupaNorm, ProcDziennegoSpoz = procDzien }));
            foreach (short t in typy)
                W(DefPosilkow.Dopisz(new DefPosilkowDto { Typ = t, IdGrupy = idGrupy, NazwaPosilku = "Posiłek " + t }));
        }

        private static void Norma(int idNormy, string grupaNorm, decimal kalorie, decimal bialka)
        {
            W(ObiadekKlientWebApi.Normy_Dopisz(Module1.obiadekId, Module1.podmiot, new NormyDto { IdNormy = idNormy, GrupaNorm = grupaNorm, Kalorie = kalorie, Bialka = bialka }));
        }

        private static DostawcyDto Dostawca(string id) => W(Dostawcy.Dopisz(new DostawcyDto { IdDostawcy = id, Nazwa = id + " sp. z o.o." }));

        private static DostawyDto Dostawa(int idProduktu, int ident, DateTime data, string faktura, decimal ilosc, decimal cena, decimal wartosc, decimal netto = 0)
        {
            return W(Dostawy.Dopisz(new DostawyDto { IdProduktu = idProduktu, IdentDostawcy = ident, DataDostawy = data, Faktura = faktura, Ilosc = ilosc, CenaJedn = cena, Wartosc = wartosc, WartoscNetto = netto, WartoscVat = wartosc - netto }));
        }

        private static void Wydaj(DateTime data, short typ, int idDostawy, decimal ilosc, decimal wartosc, decimal procSpozycia = 1)
        {
            W(Wydanie.Dopisz(new WydanieDto { DataPosilku = data, Typ = typ, IdDostawy = idDostawy, Ilosc = ilosc, WartoscP = wartosc, ProcSpozycia = procSpozycia }));
        }

        [Fact]
        public void DostawcyZapisOdczytZmianaUsuniecieZFakturami()
        {
            SerwerFixture.NowyPodmiot();
            DostawcyDto a = Dostawca("ABC");
            Assert.Equal(new[] { 1, 2 }, new[] { a.IdentDostawcy, Dostawca("0BRAK").IdentDostawcy });
            Assert.Equal("ABC sp. z o.o.", W(Dostawcy.DajObiekt(1)).Nazwa);
            Assert.Equal(2, W(Dostawcy.DajObiektNazwa("0BRAK")).IdentDostawcy);
            a.Nazwa = "Abc";
            W(Dostawcy.Modyfikuj(a));
            Assert.Equal("Abc", W(Dostawcy.DajWszystko()).Single(d => d.IdentDostawcy == 1).Nazwa);

            // Usunięcie dostawcy usuwa jego faktury i faktury zbiorcze, innych nie.
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/1" }));
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 2, Faktura = "FV/1" }));
            W(FakturyZbiorcze.Dopisz(new FakturyZbiorczeDto { IdentDostawcy = 1, FakturaZbiorcza = "FZ/1" }));
            W(Dostawcy.Usun(a));
            Assert.False(W(Dostawcy.CzyIstnieje(1)));
            Assert.Null(W(Dostawcy.DajObiektNazwa("ABC")));
            Assert.Equal(2, W(Faktury.DajWszystko()).Single().IdentDostawcy);
            Assert.Empty(W(FakturyZbiorcze.DajWszystko()));
        }

        [Fact]
        public void FakturyIFakturyZbiorczeZapisOdczytZmianaUsuniecie()
        {
            SerwerFixture.NowyPodmiot();
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/1", FakturaZbiorcza = "FZ/1", DataDostawy = D(3, 5), Wartosc = 12.30m }));
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "WZ/1", FakturaZbiorcza = "FZ/1", DokWz = true, DataDostawy = D(3, 1) }));
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/2", DataDostawy = D(4, 1) }));
            Assert.Throws<ApplicationException>(() => W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/2" })));
            FakturyDto f = W(Faktury.DajObiekt(1, "FV/1"));
            Assert.Equal(12.30m, f.Wartosc);
            Assert.Equal(D(3, 5), f.DataDostawy);
            Assert.False(W(Faktury.CzyIstnieje(2, "FV/1")));
            f.Wartosc = 20m;
            W(Faktury.Modyfikuj(f));
            Assert.Equal(20m, W(Faktury.DajObiekt(1, "FV/1")).Wartosc);
            Assert.Equal(new[] { "WZ/1", "FV/1" }, W(Faktury.DoFakturyZbiorczej(1, "FZ/1")).Select(x => x.Faktura));
            Assert.Equal("WZ/1", W(Faktury.WZDoFakturyZbiorczej(1, "FZ/1")).Single().Faktura);
            Assert.Equal(new[] { "WZ/1", "FV/1" }, W(Faktury.DostawyOdDo(D(3, 1), D(3, 31))).Select(x => x.Faktura));
            W(Faktury.Usun(W(Faktury.DajObiekt(1, "FV/2"))));
            Assert.Equal(2, W(Faktury.DajWszystko()).Length);

            W(FakturyZbiorcze.Dopisz(new FakturyZbiorczeDto { IdentDostawcy = 1, FakturaZbiorcza = "FZ/1", DataWystawienia = D(3, 31) }));
            FakturyZbiorczeDto z = W(FakturyZbiorcze.DajObiekt(1, "FZ/1"));
            Assert.Equal(D(3, 31), z.DataWystawienia);
            z.Wartosc = 32.30m;
            W(FakturyZbiorcze.Modyfikuj(z));
            Assert.Equal(32.30m, W(FakturyZbiorcze.DajWszystko()).Single().Wartosc);
            Assert.False(W(FakturyZbiorcze.CzyIstnieje(1, "FZ/2")));
            W(FakturyZbiorcze.Usun(z));
            Assert.Null(W(FakturyZbiorcze.DajObiekt(1, "FZ/1")));
        }

        /// <summary>
        /// Sumy VAT faktur i korekty (ich klasy danych czekają poza kompilacją na kontrolki C1,
        /// więc wywołania idą przez CallObiadekApi, jak w tych klasach).
        /// </summary>
        [Fact]
        public void SumyVatIKorektyZapisOdczytZmianaUsuniecie()
        {
            SerwerFixture.NowyPodmiot();
            W(CallObiadekApi.FakturySumyVat_Dopisz(new FakturySumyVatDto { IdentDostawcy = 1, Faktura = "FV/1", VatNazwa = "23%", Wartosc = 12.30m }));
            W(CallObiadekApi.FakturySumyVat_Dopisz(new FakturySumyVatDto { IdentDostawcy = 1, Faktura = "FV/1", VatNazwa = "8%", Wartosc = 10.80m }));
            W(CallObiadekApi.FakturySumyVat_Dopisz(new FakturySumyVatDto { IdentDostawcy = 1, Faktura = "FV/2", VatNazwa = "8%" }));
            FakturySumyVatDto v = W(CallObiadekApi.FakturySumyVat_DajObiekt(1, "FV/1", "8%"));
            v.WartoscNetto = 10m;
            W(CallObiadekApi.FakturySumyVat_Modyfikuj(v));
            Assert.Equal(10m, W(CallObiadekApi.FakturySumyVat_DajWszystkoDlaFaktury(1, "FV/1")).Single(x => x.VatNazwa == "8%").WartoscNetto);
            W(CallObiadekApi.FakturySumyVat_Usun(1, "FV/1", "23%"));
            Assert.Equal(2, W(CallObiadekApi.FakturySumyVat_DajWszystko()).Length);
            W(CallObiadekApi.FakturySumyVat_UsunDlaFaktury(1, "FV/1"));
            Assert.Equal("FV/2", W(CallObiadekApi.FakturySumyVat_DajWszystko()).Single().Faktura);

            W(CallObiadekApi.FakturyKorekty_Dopisz(new FakturyKorektyDto { IdentDostawcy = 1, FakturaBaza = "FV/1", NrKorekty = 1, Wartosc = -2m }));
            FakturyKorektyDto k = W(CallObiadekApi.FakturyKorekty_DajObiekt(1, "FV/1", 1));
            k.Opis = "zwrot";
            W(CallObiadekApi.FakturyKorekty_Modyfikuj(k));
            Assert.Equal("zwrot", W(CallObiadekApi.FakturyKorekty_DajWszystko()).Single().Opis);
            W(CallObiadekApi.FakturyKorekty_Usun(1, "FV/1", 1));
            Assert.Null(W(CallObiadekApi.FakturyKorekty_DajObiekt(1, "FV/1", 1)));

            W(CallObiadekApi.DostawyKorekty_Dopisz(new DostawyKorektyDto { IdentDostawcy = 1, FakturaBaza = "FV/1", NrKorekty = 1, LpFaktury = 2, Ilosc = -1m }));
            DostawyKorektyDto dk = W(CallObiadekApi.DostawyKorekty_DajObiekt(1, "FV/1", 1, 2));
            dk.Ilosc = -1.5m;
            W(CallObiadekApi.DostawyKorekty_Modyfikuj(dk));
            Assert.Equal(-1.5m, W(CallObiadekApi.DostawyKorekty_DajWszystko()).Single().Ilosc);
            W(CallObiadekApi.DostawyKorekty_Usun(1, "FV/1", 1, 2));
            Assert.Empty(W(CallObiadekApi.DostawyKorekty_DajWszystko()));
        }

        [Fact]
        public void DostawyZapisOdczytZmianaUsuniecieIWyszukiwanie()
        {
            SerwerFixture.NowyPodmiot();
            int p7 = Produkt("Ziemniaki"), p8 = Produkt("Cebula");
            Dostawca("ABC");
            Dostawca("XYZ");
            Assert.Equal(1, Dostawa(p7, 1, D(3, 1), "FV/1", 10, 2.5m, 25m).IdDostawy);
            DostawyDto d2 = Dostawa(p7, 1, D(3, 10), "FV/2", 5, 3m, 15m);
            Assert.Equal(2, d2.IdDostawy);
            Dostawa(p8, 2, D(3, 10), "FV/3", 4, 4m, 16m);
            d2.Ilosc = 6;
            W(Dostawy.Modyfikuj(d2));
            Assert.Equal(6, W(Dostawy.DajObiekt(2)).Ilosc);
            Assert.Equal(new[] { 2, 3 }, W(Dostawy.DajZaOkres(D(3, 2), D(3, 10))).Select(x => x.IdDostawy));
            Assert.True(W(Dostawy.CzyIstniejeDlaFaktury("FV/1")));
            Assert.False(W(Dostawy.CzyIstniejeDlaFaktury("FV/9")));
            Assert.True(W(Dostawy.CzyIstniejeDlaDostawcy(2)));
            Assert.False(W(Dostawy.CzyIstniejeDlaDostawcy(3)));

            // Wywołania klienta, których klasa danych jeszcze nie ma (formularze dostaw).
            string id = Module1.obiadekId;
            int p = Module1.podmiot;
            Assert.Equal(2, W(ObiadekKlientWebApi.Dostawy_OstatniaDostawaProduktu(id, p, p7)).IdDostawy);
            Assert.Null(W(ObiadekKlientWebApi.Dostawy_OstatniaDostawaProduktu(id, p, 9)));
            Assert.Equal(new[] { 1 }, W(ObiadekKlientWebApi.Dostawy_ProduktZaOkres(id, p, p7, D(3, 1), D(3, 9))).Select(x => x.IdDostawy));
            Assert.Equal(2, W(ObiadekKlientWebApi.Dostawy_DajDlaProduktu(id, p, p7)).Length);
            Assert.True(W(ObiadekKlientWebApi.Dostawy_CzyIstniejeDlaProduktu(id, p, p8)));
            DostawyNazwaDto[] n = W(ObiadekKlientWebApi.DostawyNazwa_ZaOkres(id, p, D(3, 1), D(3, 31), false));
            Assert.Equal(new[] { "Cebula", "Ziemniaki", "Ziemniaki" }, n.Select(x => x.Nazwa));
            Assert.Equal("ABC", n[1].IdDostawcy);
            Assert.Equal(new[] { 1, 2, 3 }, W(ObiadekKlientWebApi.DostawyNazwa_ZaOkres(id, p, D(3, 1), D(3, 31), true)).Select(x => x.IdDostawy));

            W(Dostawy.Usun(d2));
            Assert.Null(W(Dostawy.DajObiekt(2)));
            Assert.Equal(2, W(ObiadekKlientWebApi.Dostawy_DajWszystko(id, p)).Length);
        }

        [Fact]
        public void PosilkiIPlanPosilkowZapisOdczytZmianaUsuniecie()
        {
            SerwerFixture.NowyPodmiot();
            Grupa(1, "N1", 1, 1, 2);
            Grupa(2, "N2", 1, 3);
            Norma(5, "N2", 0, 0);
            W(Posilki.Dopisz(new PosilkiDto { DataPosilku = D(3, 12), Typ = 1, IloscDzieci = 20, Menu = "zupa" }));
            W(Posilki.Dopisz(new PosilkiDto { DataPosilku = D(3, 12), Typ = 3, IloscDzieci = 5 }));
            W(Posilki.Dopisz(new PosilkiDto { DataPosilku = D(3, 13), Typ = 2 }));
            PosilkiDto ps = W(Posilki.DajObiekt(D(3, 12), 1));
            Assert.Equal("zupa", ps.Menu);
            ps.IloscPersonelu = 3;
            W(Posilki.Modyfikuj(ps));
            Assert.Equal(3, W(Posilki.DajObiekt(D(3, 12), 1)).IloscPersonelu);
            Assert.Equal(new short[] { 1 }, W(Posilki.DlaGrupaDzien(D(3, 12), 1)).Select(x => x.Typ));
            Assert.True(W(Posilki.CzyIstniejeGrupa(2)));
            Assert.True(W(Posilki.CzyIstniejePosilek(2)));
            Assert.True(W(Posilki.CzyNormy(5)));
            W(Posilki.Usun(W(Posilki.DajObiekt(D(3, 12), 3))));
            Assert.False(W(Posilki.CzyIstniejeGrupa(2)));
            Assert.False(W(Posilki.CzyNormy(5)));
            Assert.Equal(2, W(Posilki.DajWszystko()).Length);

            W(PosilkiNext.Dopisz(new PosilkiNextDto { DataPosilku = D(3, 20), Typ = 1, IloscDzieci = 18 }));
            W(PosilkiNext.Dopisz(new PosilkiNextDto { DataPosilku = D(3, 20), Typ = 3 }));
            W(PosilkiNext.Dopisz(new PosilkiNextDto { DataPosilku = D(3, 21), Typ = 1 }));
            W(WydanieNext.Dopisz(new WydanieNextDto { DataPosilku = D(3, 20), Typ = 1, IdProduktu = 7, Ilosc = 2 }));
            W(WydanieNext.Dopisz(new WydanieNextDto { DataPosilku = D(3, 21), Typ = 1, IdProduktu = 7, Ilosc = 3 }));
            PosilkiNextDto pn = W(PosilkiNext.DajObiekt(D(3, 20), 1));
            pn.Menu = "pierogi";
            W(PosilkiNext.Modyfikuj(pn));
            Assert.Equal("pierogi", W(PosilkiNext.NaDzien(D(3, 20)))[0].Menu);
            Assert.Equal(new short[] { 3 }, W(PosilkiNext.NaDzienGrupa(D(3, 20), 2)).Select(x => x.Typ));
            Assert.True(W(PosilkiNext.CzyIstniejeDlaGrupyPosilkow(2)));
            Assert.True(W(PosilkiNext.CzyIstniejeDlaDatyPosilku(D(3, 21))));
            W(PosilkiNext.Usun(W(PosilkiNext.DajObiekt(D(3, 20), 3))));
            Assert.False(W(PosilkiNext.CzyIstniejeDlaGrupyPosilkow(2)));
            // Usunięcie planu do daty (włącznie) zabiera też zaplanowane wydania tych dni.
            W(PosilkiNext.UsunDoDaty(D(3, 20)));
            Assert.Equal(D(3, 21), W(PosilkiNext.DajWszystko()).Single().DataPosilku);
            Assert.Equal(3, W(WydanieNext.DajWszystko()).Single().Ilosc);
        }

        [Fact]
        public void WydaniaIPlanWydanZapisOdczytZmianaUsuniecie()
        {
            SerwerFixture.NowyPodmiot();
            Dostawa(7, 1, D(3, 1), "FV/1", 10, 2.5m, 25m);
            Dostawa(8, 1, D(3, 1), "FV/1", 4, 4m, 16m);
            Wydaj(D(3, 12), 2, 1, 3, 7.5m);
            Wydaj(D(3, 12), 1, 1, 1, 2.5m);
            Wydaj(D(3, 5), 1, 1, 4, 10m);
            Wydaj(D(3, 12), 1, 2, 2, 8m);
            WydanieDto w = W(Wydanie.DajObiekt(D(3, 12), 1, 1));
            w.Ilosc = 2;
            w.WartoscP = 5m;
            W(Wydanie.Modyfikuj(w));
            Assert.Equal(5m, W(Wydanie.DajObiekt(D(3, 12), 1, 1)).WartoscP);
            Assert.True(W(Wydanie.CzyIstniejeIdDostawy(2)));
            Assert.True(W(Wydanie.CzyIstniejeDataPosilku(D(3, 5))));
            Assert.False(W(Wydanie.CzyIstniejeDataPosilku(D(3, 6))));
            Assert.Equal(2, W(Wydanie.DlaPosilkuProduktu(D(3, 12), 1, 8)).Single().IdDostawy);
            // Kolejność daty i typu posiłku: ostatnie wydanie dostawy jest na końcu.
            Assert.Equal(new[] { 4m, 2m, 3m }, W(Wydanie.ZDostawyZaOkres(1, new DateTime(1900, 1, 1), new DateTime(2200, 12, 31))).Select(x => x.Ilosc));
            Assert.Equal(3, W(Wydanie.ZaOkres(D(3, 6), D(3, 31))).Length);
            // Do inwentaryzacji: dostawy produktu z resztą 10 - 4 - 2 - 3 = 1 za 25 - 10 - 5 - 7,50 = 2,50.
            WydanieInwentDto i = W(Wydanie.DoInwentaryzacji(7)).Single();
            Assert.Equal(new[] { 9m, 1m, 2.5m }, new[] { i.IloscWydana, i.Stan, i.Wartosc });
            W(Wydanie.Usun(w));
            Assert.Equal(3, W(Wydanie.DajWszystko()).Length);

            W(WydanieNext.Dopisz(new WydanieNextDto { DataPosilku = D(3, 20), Typ = 1, IdProduktu = 7, Ilosc = 2 }));
            W(WydanieNext.Dopisz(new WydanieNextDto { DataPosilku = D(3, 20), Typ = 1, IdProduktu = 8, Ilosc = 1 }));
            WydanieNextDto n = W(WydanieNext.DajObiekt(D(3, 20), 1, 7));
            n.Ilosc = 2.5m;
            W(WydanieNext.Modyfikuj(n));
            Assert.Equal(2.5m, W(WydanieNext.DlaPosilku(D(3, 20), 1)).Single(x => x.IdProduktu == 7).Ilosc);
            W(WydanieNext.Usun(n));
            Assert.False(W(WydanieNext.CzyIstnieje(D(3, 20), 1, 7)));
            Assert.Single(W(WydanieNext.DajWszystko()));
        }

        [Fact]
        public void ZmianaNumeruFakturyPrzechodziNaRekordyIUsuniecieZbiorczejZwalniaFaktury()
        {
            SerwerFixture.NowyPodmiot();
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/1", FakturaZbiorcza = "FZ/1" }));
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/2", FakturaZbiorcza = "FZ/1" }));
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 2, Faktura = "FV/1", FakturaZbiorcza = "FZ/1" }));
            W(FakturyZbiorcze.Dopisz(new FakturyZbiorczeDto { IdentDostawcy = 1, FakturaZbiorcza = "FZ/1" }));
            Dostawa(7, 1, D(3, 1), "FV/1", 1, 1, 1);
            Dostawa(7, 2, D(3, 1), "FV/1", 1, 1, 1);
            W(CallObiadekApi.FakturySumyVat_Dopisz(new FakturySumyVatDto { IdentDostawcy = 1, Faktura = "FV/1", VatNazwa = "5%" }));
            W(CallObiadekApi.FakturyKorekty_Dopisz(new FakturyKorektyDto { IdentDostawcy = 1, FakturaBaza = "FV/1", NrKorekty = 1 }));
            W(CallObiadekApi.DostawyKorekty_Dopisz(new DostawyKorektyDto { IdentDostawcy = 1, FakturaBaza = "FV/1", NrKorekty = 1, LpFaktury = 1 }));

            FakturyDto f = W(Faktury.DajObiekt(1, "FV/1"));
            f.Faktura = "FV/2";
            Assert.Throws<ApplicationException>(() => W(Faktury.ModyfikujKlucz("FV/1", f)));
            f.Faktura = "FV/1/2024";
            W(Faktury.ModyfikujKlucz("FV/1", f));
            Assert.Null(W(Faktury.DajObiekt(1, "FV/1")));
            Assert.Equal(new[] { "FV/1/2024", "FV/1" }, W(Dostawy.DajZaOkres(D(3, 1), D(3, 1))).Select(x => x.Faktura));
            Assert.Equal("FV/1/2024", W(CallObiadekApi.FakturySumyVat_DajWszystko()).Single().Faktura);
            Assert.NotNull(W(CallObiadekApi.FakturyKorekty_DajObiekt(1, "FV/1/2024", 1)));
            Assert.NotNull(W(CallObiadekApi.DostawyKorekty_DajObiekt(1, "FV/1/2024", 1, 1)));

            FakturyZbiorczeDto z = W(FakturyZbiorcze.DajObiekt(1, "FZ/1"));
            z.FakturaZbiorcza = "FZ/01";
            W(FakturyZbiorcze.ModyfikujKlucz("FZ/1", z));
            Assert.Equal(2, W(Faktury.DoFakturyZbiorczej(1, "FZ/01")).Length);
            Assert.Equal("FZ/1", W(Faktury.DajObiekt(2, "FV/1")).FakturaZbiorcza);

            // Usunięcie faktury zbiorczej zostawia jej faktury bez zbiorczej; usunięcie faktury
            // usuwa jej sumy VAT.
            W(FakturyZbiorcze.Usun(z));
            Assert.Null(W(Faktury.DajObiekt(1, "FV/2")).FakturaZbiorcza);
            Assert.Empty(W(Faktury.DoFakturyZbiorczej(1, "FZ/01")));
            W(Faktury.Usun(W(Faktury.DajObiekt(1, "FV/1/2024"))));
            Assert.Empty(W(CallObiadekApi.FakturySumyVat_DajWszystko()));
        }

        [Fact]
        public void SumyPozycjiFakturIOkresyZDatamiPustymi()
        {
            SerwerFixture.NowyPodmiot();
            Dostawca("ABC");
            Dostawca("XYZ");
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/1", FakturaZbiorcza = "FZ/1", DataDostawy = D(3, 5), Wartosc = 30m, WartoscNetto = 27m, WartoscVat = 3m }));
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/2", FakturaZbiorcza = "FZ/1", Wartosc = 5m, WartoscNetto = 4m, WartoscVat = 1m }));
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/3", DataDostawy = D(4, 2), Wartosc = 7m }));
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 2, Faktura = "FV/9", DataDostawy = D(3, 20), Wartosc = 100m, WartoscNetto = 90m }));
            // Pozycje FV/1: 10,00 (netto 9,00) i 20,00 (netto 18,50), razem 30,00 / 27,50 / VAT 2,50.
            Dostawa(7, 1, D(3, 5), "FV/1", 4, 2.5m, 10m, 9m);
            Dostawa(8, 1, D(3, 5), "FV/1", 5, 4m, 20m, 18.5m);
            Dostawa(8, 2, D(3, 5), "FV/1", 1, 1m, 1m, 1m);

            FakturySumyDto[] s = W(Faktury.WszystkoISumy(D(3, 1), D(3, 31), true));
            Assert.Equal(new[] { "FV/1", "FV/9" }, s.Select(x => x.Faktura));
            Assert.Equal(new[] { 30m, 27.5m, 2.5m }, new[] { s[0].BruttoPoz, s[0].NettoPoz, s[0].VatPoz });
            Assert.Equal("ABC", s[0].IdDostawcy);
            Assert.Equal(0m, s[1].BruttoPoz);
            Assert.Equal(3, W(Faktury.WszystkoISumy(D(3, 1), D(3, 31), false)).Length);
            Assert.Equal(new[] { "FV/2", "FV/1" }, W(Faktury.WszystkoISumyDlaDostawcy(D(3, 1), D(3, 31), false, 1)).Select(x => x.Faktura));

            // Obroty dostawców: ABC 30,00 / 27,00 bez faktur bez daty, 35,00 / 31,00 z nimi.
            DostawcySumyDto[] o = W(Dostawcy.SumyOdDoNull0Brak(D(3, 1), D(3, 31), true));
            Assert.Equal(new[] { 30m, 27m, 100m, 90m }, new[] { o[0].WartoscBrutto, o[0].WartoscNetto, o[1].WartoscBrutto, o[1].WartoscNetto });
            o = W(Dostawcy.SumyOdDoNull0Brak(D(3, 1), D(3, 31), false));
            Assert.Equal(new[] { 35m, 31m }, new[] { o[0].WartoscBrutto, o[0].WartoscNetto });

            // Faktury zbiorcze wystawione w marcu z sumami ich faktur (FV/1 + FV/2).
            W(FakturyZbiorcze.Dopisz(new FakturyZbiorczeDto { IdentDostawcy = 1, FakturaZbiorcza = "FZ/1", DataWystawienia = D(3, 31) }));
            W(FakturyZbiorcze.Dopisz(new FakturyZbiorczeDto { IdentDostawcy = 1, FakturaZbiorcza = "FZ/2" }));
            FakturyZbiorczeSumyDto z = W(FakturyZbiorcze.FakturyZbiorczeSumy_WystawioneOdDo(D(3, 1), D(3, 31), false)).Single();
            Assert.Equal(new decimal?[] { 35m, 31m, 4m }, new[] { z.WartoscPoz, z.WartoscNettoPoz, z.WartoscVATPoz });
            Assert.True(z.WskFaktZb);
            Assert.Equal(2, W(FakturyZbiorcze.FakturyZbiorczeSumy_WystawioneOdDo(D(3, 1), D(3, 31), true)).Length);
            Assert.Equal(2, W(FakturyZbiorcze.FakturyZbiorczeSumy_DostawcaWystawioneOdDo(1, D(3, 1), D(3, 31), true)).Length);
            Assert.Empty(W(FakturyZbiorcze.FakturyZbiorczeSumy_DostawcaWystawioneOdDo(2, D(3, 1), D(3, 31), true)));
        }

        [Fact]
        public void DostawyBezFaktury0BRAK()
        {
            SerwerFixture.NowyPodmiot();
            Dostawca("ABC");
            Dostawca("XYZ");
            Dostawa(7, 1, D(3, 5), "0BRAK", 1, 4m, 4m, 3.5m);
            Dostawa(8, 1, D(3, 5), "0BRAK", 1, 6m, 6m, 5.5m);
            Dostawa(7, 1, D(3, 7), "0BRAK", 1, 5m, 5m, 4m);
            Dostawa(7, 2, D(3, 5), "0BRAK", 1, 2m, 2m, 2m);
            Dostawa(7, 1, D(4, 1), "0BRAK", 1, 9m, 9m, 9m);
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/1", Wartosc = 8m, WartoscNetto = 7m }));
            W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = 1, Faktura = "FV/0", DataDostawy = D(3, 10) }));

            // Jedna faktura 0BRAK na dostawcę i dzień: ABC 5.03 10,00, ABC 7.03 5,00, XYZ 5.03 2,00.
            FakturyDto[] b = W(Faktury.WszystkoBrakNaPocz(D(3, 1), D(3, 31)));
            Assert.Equal(new[] { "0BRAK" }, b.Select(x => x.Faktura).Distinct());
            Assert.Equal(new[] { 1, 1, 2 }, b.Select(x => x.IdentDostawcy));
            Assert.Equal(new DateTime?[] { D(3, 5), D(3, 7), D(3, 5) }, b.Select(x => x.DataDostawy));
            Assert.Equal(new[] { 10m, 5m, 2m }, b.Select(x => x.Wartosc));
            Assert.Equal(9m, b[0].WartoscNetto);

            // Z fakturami bez daty i zerowymi: 0BRAK ×3, FV/0, FV/1; bez nich same 0BRAK.
            Assert.Equal(5, W(Faktury.DostawyOdDoNull0Brak(D(3, 1), D(3, 31))).Length);
            FakturySumyDto[] s = W(Faktury.DostawyOdDo0Brak(D(3, 1), D(3, 31)));
            Assert.Equal(new[] { 10m, 5m, 2m }, s.Select(x => x.BruttoPoz));

            // Obroty dostawcy liczą dostawy bez faktury: ABC 15,00, z fakturą bez daty 23,00.
            Assert.Equal(15m, W(Dostawcy.SumyOdDoNull0Brak(D(3, 1), D(3, 31), true))[0].WartoscBrutto);
            Assert.Equal(23m, W(Dostawcy.SumyOdDoNull0Brak(D(3, 1), D(3, 31), false))[0].WartoscBrutto);
        }

        /// <summary>
        /// Kuchnia do obliczeń: grupa 1 (norma N1, 50% dziennego spożycia) z posiłkiem typu 1 dla
        /// 10 osób i grupa 2 z typem 2 dla 5 osób, dnia 12.03.2024.
        /// Produkty na kg: 1 ziemniaki (kg, 800 kcal, 20 g białka, odpad 20%, kategoria 1 w całości),
        /// 2 mleko (l = 1,5 kg, 600 kcal, 30 g białka, kategoria 2 w połowie).
        /// Dostawy: 1 = 10 kg ziemniaków po 2,50 (1.03), 2 = 5 kg po 3,00 (10.03), 3 = 4 l mleka po 4,00 (10.03).
        /// Wydania: 5.03 typ 1 z dostawy 1: 4 kg za 10,00; 12.03 typ 1: 3 kg z 1 za 7,50, 2 kg z 2
        /// za 6,00 (spożycie 0,8), 2 l z 3 za 8,00; 12.03 typ 2: 1 kg z 2 za 3,00.
        /// </summary>
        private static void Kuchnia()
        {
            SerwerFixture.NowyPodmiot();
            Grupa(1, "N1", 0.5m, 1);
            Grupa(2, "N2", 1, 2);
            Norma(1, "N1", 1000, 40);
            Norma(2, "N1", 1400, 60);
            Produkt("Ziemniaki", "kg", 1, 800, 20, 20, "03000000-1");
            Produkt("Mleko", "l", 1.5m, 600, 30, 0, "15000000-8");
            int k1 = W(Kategorie.Dopisz(new KategorieDto { Nr = 1, Nazwa = "Warzywa", Norma = 200 })).IdKategorii;
            int k2 = W(Kategorie.Dopisz(new KategorieDto { Nr = 2, Nazwa = "Nabiał", Norma = 300 })).IdKategorii;
            W(PrzydzialKategorii.Dopisz(new PrzydzialKategoriiDto { IdProduktu = 1, IdKategorii = k1, Procent = 1 }));
            W(PrzydzialKategorii.Dopisz(new PrzydzialKategoriiDto { IdProduktu = 2, IdKategorii = k2, Procent = 0.5m }));
            W(Posilki.Dopisz(new PosilkiDto { DataPosilku = D(3, 12), Typ = 1, IloscDzieci = 8, IloscPersonelu = 2 }));
            W(Posilki.Dopisz(new PosilkiDto { DataPosilku = D(3, 12), Typ = 2, IloscDzieci = 5 }));
            Dostawca("ABC");
            Dostawa(1, 1, D(3, 1), "FV/1", 10, 2.5m, 25m, 23.15m);
            Dostawa(1, 1, D(3, 10), "FV/2", 5, 3m, 15m, 13.89m);
            Dostawa(2, 1, D(3, 10), "FV/2", 4, 4m, 16m, 14.81m);
            Wydaj(D(3, 5), 1, 1, 4, 10m, 0.8m);
            Wydaj(D(3, 12), 1, 1, 3, 7.5m, 0.8m);
            Wydaj(D(3, 12), 1, 2, 2, 6m, 0.8m);
            Wydaj(D(3, 12), 1, 3, 2, 8m);
            Wydaj(D(3, 12), 2, 2, 1, 3m);
        }

        [Fact]
        public void StanMagazynuNaDzienIBilansOtwarciaZamkniecia()
        {
            Kuchnia();
            string id = Module1.obiadekId;
            int p = Module1.podmiot;
            // 10.03: dostawa 1: 10 - 4 = 6 za 25 - 10 = 15,00; dostawy 2 i 3 bez wydań.
            StanMagazynu[] s = W(ObiadekKlientWebApi.DajStanMagazynuNaDzien(id, p, D(3, 10), D(3, 10)));
            Assert.Equal(new[] { 6m, 5m, 4m }, s.Select(x => x.Stan));
            Assert.Equal(new[] { 15m, 15m, 16m }, s.Select(x => x.Wartosc));
            Assert.Equal("Ziemniaki", s[0].Nazwa);
            Assert.Equal(1, s[0].IdKategorii);
            // 12.03: 10 - 4 - 3 = 3 za 7,50; 5 - 2 - 1 = 2 za 6,00; 4 - 2 = 2 za 8,00.
            s = W(ObiadekKlientWebApi.DajStanMagazynuNaDzien(id, p, D(3, 12), D(3, 12)));
            Assert.Equal(new[] { 3m, 2m, 2m }, s.Select(x => x.Stan));
            Assert.Equal(new[] { 7.5m, 6m, 8m }, s.Select(x => x.Wartosc));
            Assert.Equal(new[] { 7m, 3m, 2m }, s.Select(x => x.IlWyd));
            // Dostawy do 5.03 z wydaniami do 12.03: tylko dostawa 1.
            Assert.Equal(1, W(ObiadekKlientWebApi.DajStanMagazynuNaDzien(id, p, D(3, 5), D(3, 12))).Single().IdDostawy);

            // Ziemniaki 6.03-31.03: BO 10 - 4 = 6 za 15,00; przychód 5 za 15,00 (netto 13,89);
            // rozchód 3 + 2 + 1 = 6 za 16,50; BZ 5 za 13,50.
            StanPoczKonc b = W(ObiadekKlientWebApi.DajStanPoczKonc(id, p, D(3, 6), D(3, 31), 1)).Single();
            Assert.Equal(new[] { 6m, 15m, 5m, 15m, 13.89m, 6m, 16.5m, 5m, 13.5m },
                new[] { b.IloscBO, b.WartoscBO, b.IloscPRZ, b.WartoscPRZ, b.WartoscNettoPRZ, b.IloscROZ, b.WartoscROZ, b.IloscBZ, b.WartoscBZ });
            Assert.Equal(new[] { 1, 1, 3, 1 }, new[] { b.IloscDostaw, b.IloscDniDostaw, b.IloscWydan, b.IloscDniWydan });
            Assert.Equal(D(3, 10), b.Data1Dostawy);
            Assert.Equal(3m, b.CenaMax);
            StanPoczKonc[] w = W(ObiadekKlientWebApi.DajStanPoczKonc(id, p, D(3, 6), D(3, 31)));
            Assert.Equal(new[] { "Mleko", "Ziemniaki" }, w.Select(x => x.Nazwa));
            Assert.Equal(new[] { 0m, 4m, 2m, 2m }, new[] { w[0].IloscBO, w[0].IloscPRZ, w[0].IloscROZ, w[0].IloscBZ });
        }

        [Fact]
        public void WydaniePosilkowNaDzienZMagazynuIZPlanu()
        {
            Kuchnia();
            // Grupa 1, 12.03: ziemniaki 3 + 2 = 5 kg za 13,50 (cena 2,70), spożyte 4 kg,
            // 800 × 5 = 4000 kcal, spożyte 3200, białko 100 g; mleko 2 l = 3 kg, 1800 kcal.
            WydaniePosilkowNaDzien[] w = W(Wydanie.WydaniePosilkowNaDzien(D(3, 12), 1, false));
            Assert.Equal(new[] { "Mleko", "Ziemniaki" }, w.Select(x => x.Nazwa));
            WydaniePosilkowNaDzien z = w[1];
            Assert.Equal(new[] { 5m, 13.5m, 2.7m, 5m, 4m, 4000m, 3200m, 100m }, new[] { z.SIlosc, z.Wartosc, z.Cena, z.Masa, z.MasaSpozyta, z.Kal, z.KalSpozyte, z.BialkaR });
            Assert.Equal(new[] { 3m, 1800m }, new[] { w[0].Masa, w[0].Kal });
            Assert.Equal(3, W(Wydanie.WydaniePosilkowNaDzien(D(3, 12), 0, false)).Length);
            Assert.True(W(Wydanie.CzyIstniejeDataPosilku(D(3, 12), 2, false)));
            Assert.False(W(Wydanie.CzyIstniejeDataPosilku(D(3, 12), 2, true)));

            // Plan na 20.03: 4 l mleka = 6 kg, 3600 kcal.
            W(WydanieNext.Dopisz(new WydanieNextDto { DataPosilku = D(3, 20), Typ = 1, IdProduktu = 2, Ilosc = 4, ProcSpozycia = 1 }));
            WydaniePosilkowNaDzien n = W(Wydanie.WydaniePosilkowNaDzien(D(3, 20), 1, true)).Single();
            Assert.Equal(new[] { 4m, 6m, 3600m }, new[] { n.SIlosc, n.Masa, n.Kal });
            Assert.Empty(W(Wydanie.WydaniePosilkowNaDzien(D(3, 20), 1, false)));
        }

        [Fact]
        public void SkladnikiWobecNormyGrupy()
        {
            Kuchnia();
            Module1.BIEZACA_DATA = D(3, 12);
            GlownaCntrl g = new GlownaCntrl();
            SkladnikiNormaWykonanie[] s = W(g.ObliczNormyWykonanie(1, new GrupyPosilkowDto { IdGrupy = 1 }));
            Assert.Equal(16, s.Length);
            // Energia na osobę (10 osób): kuchnia (4000 + 1800) / 10 = 580; po odpadzie ziemniaków
            // 20% (3200 + 1800) / 10 = 500; spożycie (4000 × 0,8 + 1800) / 10 = 500.
            // Norma: średnia N1 (1000, 1400) = 1200; 50% dnia: 500 × 100 / 600 = 83,33%.
            Assert.Equal(new[] { 1200m, 50m, 580m, 500m, 500m }, new[] { s[0].NormaDzienNaOs, s[0].ProcDzien, s[0].Kuchnia, s[0].Talerz, s[0].Spozycie });
            Assert.Equal(83.33m, Math.Round(s[0].ProcSpozycia, 2));
            // Białko: (20 × 5 + 30 × 3) / 10 = 19 g wobec normy 50 g.
            Assert.Equal(new[] { 2m, 50m, 19m }, new[] { s[1].Lp, s[1].NormaDzienNaOs, s[1].Kuchnia });
        }

        [Fact]
        public void WykonanieNormyWgKategorii()
        {
            Kuchnia();
            // Warzywa: 5 kg / 10 osób = 500 g wobec normy 200 g (250%), w placówce 200 × 0,5 = 100 g (500%).
            // Nabiał: 2 l × 1,5 kg × 0,5 = 1,5 kg, 150 g na osobę wobec 300 g (50%), w placówce 150 g (100%).
            WykonanieNormyWgKategorii[] k = W(ObiadekKlientWebApi.funWykonanieNormyWgKategoriiNadzien(Module1.obiadekId, Module1.podmiot, D(3, 12), 1));
            Assert.Equal(new[] { "Warzywa", "Nabiał" }, k.Select(x => x.NazwaKategorii));
            Assert.Equal(new[] { 5m, 500m, 250m, 100m, 500m }, new[] { k[0].WydanoOgolem_kg, k[0].WydanoNaOsobe_g, k[0].ProcentRealizacjiNormyRzeczywisty, k[0].DoWykonaniaWgNormyNaOsobeWPlacowce_g, k[0].ProcentZrealizowanyWPlacowce });
            Assert.Equal(new[] { 1.5m, 150m, 50m, 150m, 100m }, new[] { k[1].WydanoOgolem_kg, k[1].WydanoNaOsobe_g, k[1].ProcentRealizacjiNormyRzeczywisty, k[1].DoWykonaniaWgNormyNaOsobeWPlacowce_g, k[1].ProcentZrealizowanyWPlacowce });
        }

        [Fact]
        public void ObrotyWgKategoriiCPVIUmowCPVWZZ()
        {
            Kuchnia();
            W(KategorieCPV.Dopisz(new KategorieCPVDto { NrCpv = "03000000-1", Nazwa = "Produkty rolnictwa" }));
            W(KategorieCPV.Dopisz(new KategorieCPVDto { NrCpv = "15000000-8", Nazwa = "Żywność" }));
            // Marzec: ziemniaki 25,00 + 15,00 = 40,00 (netto 37,04), mleko 16,00; do 9.03 tylko 25,00.
            KategorieCPVWartosciDto[] k = W(KategorieCPV.WartosciWgKategorii(D(3, 1), D(3, 31)));
            Assert.Equal(new[] { 40m, 37.04m, 16m }, new[] { k[0].Wartosc, k[0].WartoscNetto, k[1].Wartosc });
            Assert.Equal(new[] { 25m, 0m }, W(KategorieCPV.WartosciWgKategorii(D(3, 1), D(3, 9))).Select(x => x.Wartosc));
            Assert.Equal(40m, W(Dostawy.WartoscCPVWZZ(1, D(3, 1), D(3, 31))));
            Assert.Equal(15m, W(Dostawy.WartoscCPVWZZ(1, D(3, 2), D(3, 31))));
        }

        [Fact]
        public void WydrukZapisujePlikZNazwaRaportuIParametrami()
        {
            SerwerFixture.NowyPodmiot();
            XmlDocument x = new XmlDocument();
            x.LoadXml("<Raport Typ=\"6\"><Data>2024-03-01</Data><DataOd>2024-03-01</DataOd><DataDo>2024-03-01</DataDo><GrupaPosilkow>0</GrupaPosilkow>"
                + "<IdProduktu>0</IdProduktu><IdentDostawcy>0</IdentDostawcy><Faktura /></Raport>");
            string plik = Path.GetTempFileName();
            W(ObiadekKlientWebApi.Wydruk(Module1.obiadekId, Module1.podmiot, x, plik));
            string tekst = RaportyTests.Opis(plik);
            File.Delete(plik);
            Assert.Contains("Bieżący stan magazynu", tekst);
            Assert.Contains("Na dzień 2024-03-01", tekst);
        }
    }
}
