using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Obiadek43.WywolanieWebApi;
using ObiadekKlasyDto.Klient;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Słowniki, produkty, grupy i definicje posiłków, posiłki powiązane i umowy ramowe: przez
    /// klasy danych programu (CallObiadekApi → ObiadekKlientWebApi) do zastępnika usługi.
    /// </summary>
    [Collection("Serwer")]
    public class SlownikiTests
    {
        [Fact]
        public async Task ParametryIPodmiot()
        {
            int nr = SerwerFixture.NowyPodmiot();
            ParametryDto p = await Parametry.DajObiekt("BazaŻywność");
            Assert.Equal(nr, p.Podmiot);
            p.Wartosc = "N";
            await Parametry.Modyfikuj(p);
            Assert.Equal("N", await Parametry.DajWartoscParametru("BazaŻywność"));

            // Zmiana wartości dopisuje brakujący parametr; ścieżka wraca z ukośnikami bez zmian.
            await Parametry.ZapiszWartoscParametru("JPKOstatniaLokalizacja", @"C:\Dane\JPK");
            Assert.Equal(@"C:\Dane\JPK", await Parametry.DajWartoscParametru("JPKOstatniaLokalizacja"));
            Assert.Equal("", await Parametry.DajWartoscParametru("Brak"));

            await Parametry.Usun("BazaŻywność");
            Assert.Null(await Parametry.DajObiekt("BazaŻywność"));
            Assert.Equal(5, (await CallObiadekApi.ParametryDajWszystko()).Length);

            PodmiotyDto podmiot = await Podmioty.DajObiekt();
            Assert.Equal(nr, podmiot.Podmiot);
            podmiot.HasloPodm = "nowe";
            await Podmioty.Modyfikuj(podmiot);
            Assert.Equal("nowe", (await Podmioty.DajObiekt()).HasloPodm);
        }

        [Fact]
        public async Task KategorieIKategorieCPV()
        {
            SerwerFixture.NowyPodmiot();
            KategorieDto mieso = await Kategorie.Dopisz(new KategorieDto { Nr = 1, Nazwa = "Mięso" });
            KategorieDto warzywa = await Kategorie.Dopisz(new KategorieDto { Nr = 2, Nazwa = "Warzywa" });
            Assert.True(mieso.IdKategorii > 0 && warzywa.IdKategorii > mieso.IdKategorii);
            Assert.Equal("Warzywa", (await Kategorie.DajObiekt(warzywa.IdKategorii)).Nazwa);
            Assert.Equal(mieso.IdKategorii, (await Kategorie.Nr(1)).IdKategorii);
            Assert.Equal(warzywa.IdKategorii, (await Kategorie.Nazwa("warzywa")).IdKategorii);
            Assert.False(await Kategorie.CzyIstniejeNazwa("Owoce"));
            warzywa.Norma = 250;
            await Kategorie.Modyfikuj(warzywa);
            Assert.Equal(250m, (await Kategorie.DajObiekt(warzywa.IdKategorii)).Norma);
            await Kategorie.Usun(mieso);
            Assert.Null(await Kategorie.DajObiekt(mieso.IdKategorii));
            Assert.Single(await Kategorie.DajWszystko());

            KategorieCPVDto cpv = new KategorieCPVDto { NrCpv = "15100000-9", Nazwa = "Produkty zwierzęce" };
            await KategorieCPV.Dopisz(cpv);
            cpv.Poziom = 2;
            await KategorieCPV.Modyfikuj(cpv);
            Assert.Equal(2, (await KategorieCPV.DajObiekt("15100000-9")).Poziom);
            await KategorieCPV.Usun(cpv);
            Assert.False(await KategorieCPV.CzyIstnieje("15100000-9"));
        }

        [Fact]
        public async Task ProduktyIIchDaneDodatkowe()
        {
            SerwerFixture.NowyPodmiot();
            ProduktyDto a = await Produkty.Dopisz(new ProduktyDto { Nazwa = "Marchew", Symbol = "MAR", Jedn = "kg" });
            ProduktyDto b = await Produkty.Dopisz(new ProduktyDto { Nazwa = "Mleko", Symbol = "MLE" });
            Assert.True(a.IdProduktu > 0 && b.IdProduktu > a.IdProduktu);
            Assert.True(await Produkty.CzyIstniejeSymbol("MAR"));
            Assert.False(await Produkty.CzyIstniejeNazwa("Masło"));
            a.Przelicz = 1.5m;
            await Produkty.Modyfikuj(a);
            Assert.Equal(1.5m, (await Produkty.DajObiekt(a.IdProduktu)).Przelicz);

            // Wiersz tabeli z listy produktów wraca jako ten sam produkt.
            DataSet ds = new DataSet();
            Pomoc.ConvertToDataSet(await Produkty.DajWszystko(), ds, "Produkty");
            Assert.Equal(1.5m, Produkty.DataRow2ProduktyDto(ds.Tables["Produkty"].Rows[0]).Przelicz);

            await ProduktyDodInfo.Dopisz(new ProduktyDodInfoDto { IdProduktu = b.IdProduktu, PomijacNaDostawach = false });
            ProduktyDodInfoDto info = await ProduktyDodInfo.DajObiekt(b.IdProduktu);
            info.PomijacNaDostawach = true;
            await ProduktyDodInfo.Modyfikuj(info);
            // Produkt pomijany na dostawach (bez granic dat) nie jest do wyboru przy dostawach.
            Assert.Equal(new[] { a.IdProduktu }, (await Produkty.DajDlaDostaw()).Select(p => p.IdProduktu));
            await ProduktyDodInfo.Usun(info);
            Assert.Null(await ProduktyDodInfo.DajObiekt(b.IdProduktu));
            Assert.Equal(2, (await Produkty.DajDlaDostaw()).Length);

            await Gramatury.Dopisz(new GramaturyDto { IdProduktu = a.IdProduktu, Typ = 1, Gramatura = 50 });
            await Gramatury.Dopisz(new GramaturyDto { IdProduktu = a.IdProduktu, Typ = 2, Gramatura = 80 });
            GramaturyDto g = await Gramatury.DajObiekt(a.IdProduktu, 2);
            g.Gramatura = 90;
            await Gramatury.Modyfikuj(g);
            Assert.Equal(90m, (await Gramatury.DajObiekt(a.IdProduktu, 2)).Gramatura);
            await Gramatury.Usun(g);
            Assert.Single(await Gramatury.DlaProduktu(a.IdProduktu));
            await Gramatury.UsunDlaProduktu(a.IdProduktu);
            Assert.Empty(await Gramatury.DajWszystko());

            DefProdInstZywZywDto izz = await DefProdInstZywZyw.Dopisz(new DefProdInstZywZywDto { Nazwa = "Marchew", Kalorie = 33 });
            Assert.True(izz.IdProduktu > 0);
            izz.Kalorie = 35;
            await DefProdInstZywZyw.Modyfikuj(izz);
            Assert.Equal(35m, (await DefProdInstZywZyw.DajWszystko()).Single(d => d.IdProduktu == izz.IdProduktu).Kalorie);
            await DefProdInstZywZyw.Usun(izz);
            Assert.Equal(5, (await DefProdInstZywZyw.DajWszystko()).Length);

            await Produkty.Usun(b);
            Assert.Null(await Produkty.DajObiekt(b.IdProduktu));
        }

        /// <summary>
        /// Kontrola przyjęcia: dwie kategorie, trzy produkty, przydział; drzewo produktów
        /// (ProduktyCntrl.PokazDrzewoProdukty) buduje się z Kategorie.DajWszystko i Produkty.WgKategorii.
        /// </summary>
        [Fact]
        public async Task ProduktyWedlugKategoriiNazwyICPV()
        {
            SerwerFixture.NowyPodmiot();
            KategorieDto k1 = await Kategorie.Dopisz(new KategorieDto { Nr = 1, Nazwa = "Nabiał" });
            KategorieDto k2 = await Kategorie.Dopisz(new KategorieDto { Nr = 2, Nazwa = "Warzywa" });
            ProduktyDto ser = await Produkty.Dopisz(new ProduktyDto { Nazwa = "Ser żółty", NrCpv = "15500000-3", IdCpvwzz = "W1" });
            ProduktyDto serek = await Produkty.Dopisz(new ProduktyDto { Nazwa = "Serek homogenizowany", NrCpv = "15500000-3", Zlozony = true });
            ProduktyDto kapusta = await Produkty.Dopisz(new ProduktyDto { Nazwa = "Kapusta serowa", IdCpvwzz = "W1" });
            await PrzydzialKategorii.Dopisz(new PrzydzialKategoriiDto { IdProduktu = ser.IdProduktu, IdKategorii = k1.IdKategorii, Procent = 1 });
            await PrzydzialKategorii.Dopisz(new PrzydzialKategoriiDto { IdProduktu = serek.IdProduktu, IdKategorii = k1.IdKategorii, Procent = 1 });
            await PrzydzialKategorii.Dopisz(new PrzydzialKategoriiDto { IdProduktu = kapusta.IdProduktu, IdKategorii = k2.IdKategorii, Procent = 0.5m });

            ProduktyKategorieCPVDto[] drzewo = await Produkty.WgKategorii();
            Assert.Equal(new[] { ser.IdProduktu, serek.IdProduktu }, drzewo.Where(w => w.IdKategorii == k1.IdKategorii).Select(w => w.IdProduktu).OrderBy(i => i));
            Assert.Equal("Kapusta serowa", drzewo.Single(w => w.IdKategorii == k2.IdKategorii).Nazwa);
            Assert.True(drzewo.Single(w => w.IdProduktu == serek.IdProduktu).Zlozony);
            Assert.Equal(new[] { kapusta.IdProduktu }, (await CallObiadekApi.Produkty_DlaKategorii(k2.IdKategorii)).Select(p => p.IdProduktu));

            // Nazwa: dokładnie (bez względu na wielkość liter), od początku, w dowolnym miejscu.
            Assert.Equal(new[] { ser.IdProduktu }, (await Produkty.Nazwa("ser żółty", true, true)).Select(p => p.IdProduktu));
            Assert.Equal(2, (await Produkty.Nazwa("Ser", false, true)).Length);
            Assert.Equal(3, (await Produkty.Nazwa("ser", false, false)).Length);

            Assert.Equal(2, (await Produkty.CPV(true)).Length);
            Assert.Equal(kapusta.IdProduktu, (await Produkty.CPV(false)).Single().IdProduktu);
            Assert.Equal(2, (await Produkty.CPVWZZ("W1")).Length);
            await Produkty.UsunCPV("15500000-3");
            Assert.Equal(3, (await Produkty.CPV(false)).Length);

            PrzydzialKategoriiDto pk = await PrzydzialKategorii.DajObiekt(kapusta.IdProduktu, k2.IdKategorii);
            pk.Procent = 1;
            await PrzydzialKategorii.Modyfikuj(pk);
            Assert.Equal(1m, (await PrzydzialKategorii.DlaProduktu(kapusta.IdProduktu)).Single().Procent);
            await PrzydzialKategorii.Usun(pk);
            Assert.False(await PrzydzialKategorii.CzyIstnieje(kapusta.IdProduktu, k2.IdKategorii));
            await PrzydzialKategorii.UsunProdukt(ser.IdProduktu);
            Assert.Equal(serek.IdProduktu, (await PrzydzialKategorii.DajWszystko()).Single().IdProduktu);
        }

        [Fact]
        public async Task GrupyNormNormyIOsobyNaPosilkach()
        {
            SerwerFixture.NowyPodmiot();
            GrupyNormDto gn = new GrupyNormDto { GrupaNorm = "N7", NazwaGrupyNorm = "Przedszkole" };
            await GrupyNorm.Dopisz(gn);
            gn.NazwaGrupyNorm = "Przedszkole 4-6";
            await GrupyNorm.Modyfikuj(gn);
            Assert.Equal("Przedszkole 4-6", (await GrupyNorm.DajObiekt("N7")).NazwaGrupyNorm);
            await GrupyNorm.Usun(gn);
            Assert.False(await GrupyNorm.CzyIstnieje("N7"));

            // Normy i liczby osób nie mają klas danych: wprost przez klienta usługi.
            string id = Module1.obiadekId;
            int nr = Module1.podmiot;
            Assert.Equal(10, await ObiadekKlientWebApi.Normy_NastepnyId(id, nr));
            await ObiadekKlientWebApi.Normy_Dopisz(id, nr, new NormyDto { IdNormy = 10, GrupaNorm = "N7", Kalorie = 1400 });
            await ObiadekKlientWebApi.Normy_Dopisz(id, nr, new NormyDto { IdNormy = 11, GrupaNorm = "N8" });
            Assert.Equal(12, await ObiadekKlientWebApi.Normy_NastepnyId(id, nr));
            Assert.Equal(1400m, (await ObiadekKlientWebApi.Normy_GrupaNorm(id, nr, "N7")).Single().Kalorie);
            await ObiadekKlientWebApi.Normy_Usun(id, nr, 10);
            Assert.Null(await ObiadekKlientWebApi.Normy_DajObiekt(id, nr, 10));

            DateTime od = new DateTime(2024, 3, 5);
            await ObiadekKlientWebApi.DefOsobNaPosilkachDopisz(id, nr, new DefOsobNaPosilkachDto { IdGrupyPosilkow = 1, DataOd = od, DataDo = od.AddDays(30), IloscDzieci = 20 });
            DefOsobNaPosilkachDto osoby = await ObiadekKlientWebApi.DefOsobNaPosilkachDajObiekt(id, nr, 1, od);
            osoby.IloscDzieci = 25;
            await ObiadekKlientWebApi.DefOsobNaPosilkachZmien(id, nr, osoby);
            Assert.Equal(25, (await ObiadekKlientWebApi.DefOsobNaPosilkachDajWszystkoDlaGrupyPosilkow(id, nr, 1)).Single().IloscDzieci);
            await ObiadekKlientWebApi.DefOsobNaPosilkachUsun(id, nr, 1, od);
            Assert.Null(await ObiadekKlientWebApi.DefOsobNaPosilkachDajObiekt(id, nr, 1, od));
        }

        [Fact]
        public async Task GrupyIDefinicjePosilkow()
        {
            SerwerFixture.NowyPodmiot();
            Assert.Equal(0, await GrupyPosilkow.DajOstatniNumerGrupy());
            await GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = -1, NazwaGrupy = "Inwentaryzacja" });
            await GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = 1, NazwaGrupy = "Dzieci", GrupaNorm = "N1", ProcDziennegoSpoz = 0.7m });
            await GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = 2, NazwaGrupy = "Personel", GrupaNorm = "N2" });
            Assert.Equal(2, await GrupyPosilkow.DajOstatniNumerGrupy());
            Assert.Equal(new[] { 1, 2 }, (await GrupyPosilkow.DajWszystkoBezInwentaryzacji()).Select(g => g.IdGrupy).OrderBy(i => i));
            Assert.True(await GrupyPosilkow.CzyIstniejeGrupaNorm("N2"));
            Assert.False(await GrupyPosilkow.CzyIstniejeGrupaNorm("N3"));
            GrupyPosilkowDto g2 = await GrupyPosilkow.DajObiekt(2);
            g2.GrupaNorm = "N3";
            await GrupyPosilkow.Modyfikuj(g2);
            Assert.True(await GrupyPosilkow.CzyIstniejeNorma("N3"));

            Assert.Equal(0, await DefPosilkow.DajOstatniNrPosilku());
            await DefPosilkow.Dopisz(new DefPosilkowDto { Typ = 1, IdGrupy = 1, NazwaPosilku = "Śniadanie", ProcDziennegoSpozycia = 25 });
            await DefPosilkow.Dopisz(new DefPosilkowDto { Typ = 2, IdGrupy = 1, NazwaPosilku = "Obiad", ProcDziennegoSpozycia = 35 });
            await DefPosilkow.Dopisz(new DefPosilkowDto { Typ = 3, IdGrupy = 2, NazwaPosilku = "Obiad", ProcDziennegoSpozycia = 40 });
            Assert.Equal(3, await DefPosilkow.DajOstatniNrPosilku());
            Assert.Equal(60m, await DefPosilkow.DajSumeSpozyciaWGrupie(1));
            DefPosilkowDto obiad = await DefPosilkow.DajObiekt(2);
            obiad.ProcDziennegoSpozycia = 45;
            await DefPosilkow.Modyfikuj(obiad);
            Assert.Equal(70m, await DefPosilkow.DajSumeSpozyciaWGrupie(1));
            await DefPosilkow.Usun(obiad);
            Assert.False(await DefPosilkow.CzyIstnieje(2));
            Assert.Equal(new short[] { 1 }, (await DefPosilkow.DajWszystkoGrupa(1)).Select(d => d.Typ));

            await GrupyPosilkow.Usun(g2);
            Assert.Null(await GrupyPosilkow.DajObiekt(2));
            // Przejście na bazę techniczną usuwa wszystkie grupy razem z definicjami posiłków.
            await GrupyPosilkow.UsunWszystko();
            Assert.Empty(await GrupyPosilkow.DajWszystko());
            Assert.Empty(await DefPosilkow.DajWszystko());
        }

        [Fact]
        public async Task PosilkiPowiazaneGrupaIDzien()
        {
            SerwerFixture.NowyPodmiot();
            // Obiad dzieci (typ 2, grupa 1) wydawany z magazynu, powiązane: obiad personelu (5) i
            // od czerwca podwieczorek (7).
            await PosilkiPowiazane.Dopisz(new PosilkiPowiazaneDto { Typ1 = 2, IdGrupy1 = 1, Typ2 = 5, IdGrupy2 = 2, DataOd = new DateTime(2024, 1, 1), DataDo = DateTime.MaxValue.Date });
            await PosilkiPowiazane.Dopisz(new PosilkiPowiazaneDto { Typ1 = 2, IdGrupy1 = 1, Typ2 = 7, IdGrupy2 = 3, DataOd = new DateTime(2024, 6, 1), DataDo = new DateTime(2024, 6, 30) });

            PosilkiPowiazaneDto[] grupa = await PosilkiPowiazane.DajPowiazaniaDoPosilkuDto(5);
            Assert.Equal(new[] { "2/1", "5/2", "7/3" }, grupa.Select(p => p.Typ1 + "/" + p.IdGrupy1));
            Assert.Equal(new short[] { 2, 5 }, (await PosilkiPowiazane.DajPowiazaniaDoPosilkuDtoWDniu(2, new DateTime(2024, 3, 1))).Select(p => p.Typ1));
            Assert.Equal(3, (await PosilkiPowiazane.DajPowiazaniaDoPosilkuDtoWDniu(7, new DateTime(2024, 6, 30))).Length);
            Assert.Equal(2, (await PosilkiPowiazane.DajPowiazaniaDoPosilkuDtoWDniu(2, new DateTime(2024, 7, 1))).Length);
            Assert.Empty(await PosilkiPowiazane.DajPowiazaniaDoPosilkuDto(9));

            PosilkiPowiazaneDto p7 = await PosilkiPowiazane.DajObiekt(2, 7);
            p7.DataDo = new DateTime(2024, 7, 31);
            await PosilkiPowiazane.Modyfikuj(p7);
            DataSet ds = await PosilkiPowiazane.DajWszystko(new DataSet());
            Assert.Equal(new DateTime(2024, 7, 31), (DateTime)ds.Tables["PosilkiPowiazane"].Select("Typ2 = 7")[0]["DataDo"]);

            await PosilkiPowiazane.Usun(2, 7);
            Assert.False(await PosilkiPowiazane.CzyIstnieje(2, 7));
            await PosilkiPowiazane.UsunPowiazanaDlaPosilku(5);
            Assert.Empty(await CallObiadekApi.PosilkiPowiazaneDajWszystko());
        }

        [Fact]
        public async Task UmowyRamoweIKodyCPVWZZ()
        {
            SerwerFixture.NowyPodmiot();
            await UmowyRamowe.Dopisz(new UmowyRamoweDto { IdUmowy = "ZP/1/2024", WartBrutto = 1000, DataOd = new DateTime(2024, 1, 1), DataDo = new DateTime(2024, 12, 31), IdentDostawcy = 3 });
            await UmowyRamowe.Dopisz(new UmowyRamoweDto { IdUmowy = "ZP/2/2025", WartBrutto = 500, DataOd = new DateTime(2025, 1, 1) });
            UmowyRamoweDto u = await UmowyRamowe.DajObiekt("ZP/1/2024");
            Assert.Equal(3, u.IdentDostawcy);
            u.WartBrutto = 1200;
            await UmowyRamowe.Modyfikuj(u);
            Assert.Equal(1200m, (await UmowyRamowe.DajObiekt("ZP/1/2024")).WartBrutto);

            // Umowy obowiązujące choć przez część okresu (bez daty końca: bezterminowe).
            Assert.Equal(new[] { "ZP/1/2024" }, (await UmowyRamowe.DajWszystkoDlaPrzedzialuDat(new DateTime(2024, 6, 1), new DateTime(2024, 6, 30))).Select(x => x.IdUmowy));
            Assert.Equal(new[] { "ZP/2/2025" }, (await UmowyRamowe.DajWszystkoDlaPrzedzialuDat(new DateTime(2025, 2, 1), new DateTime(2025, 2, 28))).Select(x => x.IdUmowy));
            Assert.Equal(2, (await UmowyRamowe.DajWszystkoDlaPrzedzialuDat(new DateTime(2024, 12, 31), new DateTime(2025, 1, 1))).Length);
            Assert.Equal(2, (await UmowyRamowe.DajWszystko()).Length);

            await UmowyCPVWZZ.Dopisz(new UmowyCPVWZZDto { IdUmowy = "ZP/1/2024", IdCpvwzz = "W1" });
            await UmowyCPVWZZ.Dopisz(new UmowyCPVWZZDto { IdUmowy = "ZP/1/2024", IdCpvwzz = "W2" });
            await UmowyCPVWZZ.Dopisz(new UmowyCPVWZZDto { IdUmowy = "ZP/2/2025", IdCpvwzz = "W1" });
            UmowyCPVWZZDto w2 = await UmowyCPVWZZ.DajObiekt("ZP/1/2024", "W2");
            w2.Oper = "test";
            await UmowyCPVWZZ.Modyfikuj(w2);
            Assert.Equal("test", (await UmowyCPVWZZ.DajObiekt("ZP/1/2024", "W2")).Oper);
            Assert.Equal(2, (await UmowyCPVWZZ.DajDlaUmowy("ZP/1/2024")).Length);
            Assert.Equal(2, (await UmowyCPVWZZ.DajDlaIdCPVWZZ("W1")).Length);
            await UmowyCPVWZZ.Usun(w2);
            Assert.False(await UmowyCPVWZZ.CzyIstnieje("ZP/1/2024", "W2"));

            // Usunięcie umowy usuwa też jej kody CPV-WZZ.
            await UmowyRamowe.Usun(u);
            Assert.Null(await UmowyRamowe.DajObiekt("ZP/1/2024"));
            Assert.Equal(new[] { "ZP/2/2025" }, (await UmowyCPVWZZ.DajWszystko()).Select(x => x.IdUmowy));
        }
    }
}
