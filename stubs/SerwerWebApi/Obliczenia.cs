// Stand-in for the program's web service: the computed answers on the stored data (stock on a
// date, opening and closing balances, meals issued per day, norm execution by nutrient and by
// product category, turnover per CPV category) and the report renderer behind "Wydruk", a plain
// PDF of each report: its title, its parameters, one text line per row computed from these
// answers, and the totals.
using System.Globalization;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using ObiadekKlasyDto.Klient;
using static SerwerWebApi.Magazyn;
using static SerwerWebApi.Tabele;

namespace SerwerWebApi;

public static class Obliczenia
{
    /// <summary>
    /// Składniki odżywcze w kolejności programu (Module1.KALORIE_1 … WITC_13): wartość produktu
    /// na kg i dzienna norma na osobę.
    /// </summary>
    private static readonly (string Nazwa, Func<ProduktyDto, decimal> Produkt, Func<NormyDto, decimal> Norma)[] Skladniki =
    {
        ("Energia [kcal]", p => p.Kalorie, n => n.Kalorie),
        ("Białka [g]", p => p.BialkaR, n => n.Bialka),
        ("Tłuszcze [g]", p => p.Tluszcze, n => n.Tluszcze),
        ("Tłuszcze nasycone [g]", p => p.TluszczeNasycone, n => n.TluszczeNasycone),
        ("Węglowodany [g]", p => p.Weglowodany, n => n.Weglowodany),
        ("Cukry [g]", p => p.WeglowodanyCukry, n => n.WeglowodanyCukry),
        ("Sól [g]", p => p.Sol, n => n.Sol),
        ("Błonnik [g]", p => p.Blonnik, n => n.Blonnik),
        ("Wapń [mg]", p => p.Ca, n => n.Ca),
        ("Fosfor [mg]", p => p.P, n => n.P),
        ("Żelazo [mg]", p => p.Fe, n => n.Fe),
        ("Magnez [mg]", p => p.Mg, n => n.Mg),
        ("Witamina A [µg]", p => p.WitA, n => n.WitA),
        ("Witamina B1 [mg]", p => p.WitB1, n => n.WitB1),
        ("Witamina B2 [mg]", p => p.WitB2, n => n.WitB2),
        ("Witamina C [mg]", p => p.WitC, n => n.WitC),
    };

    public static void MapObliczenia(this WebApplication app)
    {
        app.MapGet(K + "stanMagazynuNaDzien", (HttpContext c) => Results.Json(StanMagazynu(c, Data(c, "dostawyDoDnia"), Data(c, "wydaniaDoDnia"))));
        app.MapGet(K + "wydanieNaDzien", (HttpContext c) => Results.Json(WydaniePosilkow(c, Data(c, "naDzien"), Int(c, "grupaPosilkow"), Bool(c, "prognoza"))));
        app.MapGet(K + "funSkladnikiNormaWykonanie", (HttpContext c) => Results.Json(SkladnikiNorma(c, Data(c, "naDzien"), Int(c, "grupaPosilkow"))));
        app.MapGet(K + "kategorieCPVWartosciWgKategorii", (HttpContext c) => Results.Json(WartosciCPV(c, Data(c, "dataOd"), Data(c, "dataDo"))));
        app.MapPost(K + "Wydruk", async (HttpContext c) =>
        {
            string xml = System.Text.Json.JsonSerializer.Deserialize<string>(await new StreamReader(c.Request.Body).ReadToEndAsync());
            byte[] pdf = Wydruk(c, xml);
            return pdf == null ? Results.BadRequest("Nieznany typ raportu") : Results.Bytes(pdf, "application/pdf");
        });
    }

    /// <summary>
    /// Stan każdej dostawy z datą do dostawyDoDnia po wydaniach do wydaniaDoDnia (bez wyczerpanych).
    /// </summary>
    public static IEnumerable<StanMagazynu> StanMagazynu(HttpContext c, DateTime dostawyDoDnia, DateTime wydaniaDoDnia)
    {
        Dictionary<int, ProduktyDto> produkty = Produkty(c);
        List<PrzydzialKategoriiDto> przydzialy = Lista<PrzydzialKategoriiDto>(c);
        List<WydanieDto> wydania = WydaniaZaOkres(c, DateTime.MinValue, wydaniaDoDnia);
        foreach (DostawyDto d in DostawyZaOkres(c, DateTime.MinValue, dostawyDoDnia).OrderBy(d => d.IdProduktu).ThenBy(d => d.DataDostawy).ThenBy(d => d.IdDostawy))
        {
            List<WydanieDto> z = wydania.Where(w => w.IdDostawy == d.IdDostawy).ToList();
            if (d.Ilosc == z.Sum(w => w.Ilosc))
                continue;
            ProduktyDto p = Produkt(produkty, d.IdProduktu);
            yield return new StanMagazynu
            {
                IdProduktu = d.IdProduktu,
                Nazwa = p.Nazwa,
                Zlozony = p.Zlozony,
                Jedn = p.Jedn,
                JednPrzelicz = Przelicznik(p),
                IdKategorii = przydzialy.Where(k => k.IdProduktu == d.IdProduktu).Select(k => k.IdKategorii).DefaultIfEmpty(0).Min(),
                IdDostawy = d.IdDostawy,
                DataDostawy = d.DataDostawy,
                CenaJedn = d.CenaJedn,
                IlDost = d.Ilosc,
                IlWyd = z.Sum(w => w.Ilosc),
                WartoscP = z.Sum(w => w.WartoscP),
                Stan = d.Ilosc - z.Sum(w => w.Ilosc),
                Wartosc = d.Wartosc - z.Sum(w => w.WartoscP)
            };
        }
    }

    /// <summary>
    /// Bilans otwarcia (przed od), przychód i rozchód w [od, do] i bilans zamknięcia każdego
    /// produktu (idProduktu 0: wszystkich), który miał dostawę do dnia do.
    /// </summary>
    public static IEnumerable<StanPoczKonc> StanPoczKonc(HttpContext c, DateTime od, DateTime doDnia, int idProduktu)
    {
        Dictionary<int, ProduktyDto> produkty = Produkty(c);
        List<DostawyDto> dostawy = DostawyZaOkres(c, DateTime.MinValue, doDnia).Where(d => idProduktu == 0 || d.IdProduktu == idProduktu).ToList();
        Dictionary<int, int> produktDostawy = dostawy.ToDictionary(d => d.IdDostawy, d => d.IdProduktu);
        List<WydanieDto> wydania = WydaniaZaOkres(c, DateTime.MinValue, doDnia).Where(w => produktDostawy.ContainsKey(w.IdDostawy)).ToList();
        foreach (var g in dostawy.GroupBy(d => d.IdProduktu).OrderBy(g => Produkt(produkty, g.Key).Nazwa).ThenBy(g => g.Key))
        {
            ProduktyDto p = Produkt(produkty, g.Key);
            List<DostawyDto> przed = g.Where(d => d.DataDostawy.Date < od).ToList();
            List<DostawyDto> prz = g.Where(d => d.DataDostawy.Date >= od).ToList();
            List<WydanieDto> jego = wydania.Where(w => produktDostawy[w.IdDostawy] == g.Key).ToList();
            List<WydanieDto> wydPrzed = jego.Where(w => w.DataPosilku.Date < od).ToList();
            List<WydanieDto> roz = jego.Where(w => w.DataPosilku.Date >= od).ToList();
            StanPoczKonc s = new StanPoczKonc
            {
                IdProduktu = g.Key,
                Nazwa = p.Nazwa,
                Jedn = p.Jedn,
                Przelicz = p.Przelicz,
                Przelicznik = Przelicznik(p),
                Data1Dostawy = prz.Count > 0 ? prz.Min(d => d.DataDostawy) : null,
                DataOstDostawy = prz.Count > 0 ? prz.Max(d => d.DataDostawy) : null,
                IloscDostaw = prz.Count,
                IloscDniDostaw = prz.Select(d => d.DataDostawy.Date).Distinct().Count(),
                IloscWydan = roz.Count,
                IloscDniWydan = roz.Select(w => w.DataPosilku.Date).Distinct().Count(),
                CenaMin = prz.Select(d => d.CenaJedn).DefaultIfEmpty(0).Min(),
                CenaMax = prz.Select(d => d.CenaJedn).DefaultIfEmpty(0).Max(),
                IloscBO = przed.Sum(d => d.Ilosc) - wydPrzed.Sum(w => w.Ilosc),
                WartoscBO = przed.Sum(d => d.Wartosc) - wydPrzed.Sum(w => w.WartoscP),
                IloscPRZ = prz.Sum(d => d.Ilosc),
                WartoscPRZ = prz.Sum(d => d.Wartosc),
                WartoscNettoPRZ = prz.Sum(d => d.WartoscNetto),
                IloscROZ = roz.Sum(w => w.Ilosc),
                WartoscROZ = roz.Sum(w => w.WartoscP)
            };
            s.IloscBZ = s.IloscBO + s.IloscPRZ - s.IloscROZ;
            s.WartoscBZ = s.WartoscBO + s.WartoscPRZ - s.WartoscROZ;
            yield return s;
        }
    }

    /// <summary>
    /// Jedna pozycja wydania (lub planu) przeliczona na produkt: ilość, wartość, masa w kg i
    /// część spożyta.
    /// </summary>
    private record Pozycja(short Typ, int IdProduktu, decimal Ilosc, decimal Wartosc, decimal ProcSpozycia);

    /// <summary>
    /// Pozycje wydań z magazynu (albo planu, gdy prognoza) posiłków grupy (0: wszystkich) w dniu.
    /// </summary>
    private static List<Pozycja> Pozycje(HttpContext c, DateTime dzien, int grupa, bool prognoza)
    {
        HashSet<short> typy = grupa == 0 ? null : TypyGrupy(c, grupa);
        IEnumerable<Pozycja> poz;
        if (prognoza)
            poz = Lista<WydanieNextDto>(c).Where(w => w.DataPosilku.Date == dzien)
                .Select(w => new Pozycja(w.Typ, w.IdProduktu, w.Ilosc, w.WartoscP, w.ProcSpozycia));
        else
        {
            Dictionary<int, int> produktDostawy = Lista<DostawyDto>(c).ToDictionary(d => d.IdDostawy, d => d.IdProduktu);
            poz = Lista<WydanieDto>(c).Where(w => w.DataPosilku.Date == dzien && produktDostawy.ContainsKey(w.IdDostawy))
                .Select(w => new Pozycja(w.Typ, produktDostawy[w.IdDostawy], w.Ilosc, w.WartoscP, w.ProcSpozycia));
        }
        return poz.Where(w => typy == null || typy.Contains(w.Typ)).ToList();
    }

    /// <summary>
    /// Wydanie (lub plan) na posiłki dnia: jeden wiersz na typ posiłku i produkt, z masą w kg i
    /// składnikami odżywczymi wydanej masy.
    /// </summary>
    public static IEnumerable<WydaniePosilkowNaDzien> WydaniePosilkow(HttpContext c, DateTime dzien, int grupa, bool prognoza)
    {
        Dictionary<int, ProduktyDto> produkty = Produkty(c);
        foreach (var g in Pozycje(c, dzien, grupa, prognoza).GroupBy(w => (w.Typ, w.IdProduktu)).OrderBy(g => g.Key.Typ).ThenBy(g => Produkt(produkty, g.Key.IdProduktu).Nazwa))
        {
            ProduktyDto p = Produkt(produkty, g.Key.IdProduktu);
            decimal ilosc = g.Sum(w => w.Ilosc), wartosc = g.Sum(w => w.Wartosc);
            decimal masa = ilosc * p.Przelicz, masaSpozyta = g.Sum(w => w.Ilosc * p.Przelicz * w.ProcSpozycia);
            yield return new WydaniePosilkowNaDzien
            {
                DataPosilku = dzien,
                Typ = g.Key.Typ,
                IdProduktu = p.IdProduktu,
                Nazwa = p.Nazwa,
                Jedn = p.Jedn,
                Symbol = p.Symbol,
                Zlozony = p.Zlozony,
                Przelicz = p.Przelicz,
                Kalorie = p.Kalorie,
                SIlosc = ilosc,
                Wartosc = wartosc,
                Cena = ilosc == 0 ? 0 : Math.Round(wartosc / ilosc, 2, MidpointRounding.AwayFromZero),
                Masa = masa,
                MasaSpozyta = masaSpozyta,
                ProcSpozycia = masa == 0 ? 0 : masaSpozyta / masa,
                Kal = p.Kalorie * masa,
                KalSpozyte = p.Kalorie * masaSpozyta,
                BialkaR = p.BialkaR * masa,
                BialkaZw = p.BialkaZw * masa,
                Tluszcze = p.Tluszcze * masa,
                TluszczeNasycone = p.TluszczeNasycone * masa,
                Weglowodany = p.Weglowodany * masa,
                WeglowodanyCukry = p.WeglowodanyCukry * masa,
                Sol = p.Sol * masa,
                Blonnik = p.Blonnik * masa,
                Ca = p.Ca * masa,
                P = p.P * masa,
                Fe = p.Fe * masa,
                Mg = p.Mg * masa,
                WitA = p.WitA * masa,
                WitB1 = p.WitB1 * masa,
                WitB2 = p.WitB2 * masa,
                WitC = p.WitC * masa
            };
        }
    }

    /// <summary>
    /// Liczba jedzących każdego posiłku grupy w dniu (dzieci, personel i pozostali).
    /// </summary>
    private static Dictionary<short, int> Osoby(HttpContext c, DateTime dzien)
    {
        return Lista<PosilkiDto>(c).Where(p => p.DataPosilku.Date == dzien)
            .ToDictionary(p => p.Typ, Osob);
    }

    /// <summary>
    /// 16 składników (wiersz 0: energia) wydanych na osobę na posiłki grupy w dniu wobec dziennej
    /// normy na osobę (średnia norm grupy norm grupy posiłków) i części dziennej grupy.
    /// Kuchnia: wydano; Talerz: po odpadzie produktu; Spozycie: po części spożytej wydania.
    /// Każdy posiłek dzieli się przez swoją liczbę jedzących.
    /// </summary>
    public static IEnumerable<SkladnikiNormaWykonanie> SkladnikiNorma(HttpContext c, DateTime dzien, int grupa)
    {
        GrupyPosilkowDto g = Lista<GrupyPosilkowDto>(c).FirstOrDefault(x => x.IdGrupy == grupa);
        List<NormyDto> normy = Lista<NormyDto>(c).Where(n => g != null && n.GrupaNorm == g.GrupaNorm).ToList();
        Dictionary<int, ProduktyDto> produkty = Produkty(c);
        Dictionary<short, int> osoby = Osoby(c, dzien);
        List<(ProduktyDto P, decimal Masa, decimal ProcSpozycia, int Osoby)> poz = Pozycje(c, dzien, grupa, false)
            .Where(w => osoby.GetValueOrDefault(w.Typ) > 0)
            .Select(w => (Produkt(produkty, w.IdProduktu), w.Ilosc * Produkt(produkty, w.IdProduktu).Przelicz, w.ProcSpozycia, osoby[w.Typ])).ToList();
        decimal procDzien = (g?.ProcDziennegoSpoz ?? 0) * 100;
        for (int i = 0; i < Skladniki.Length; i++)
        {
            var s = Skladniki[i];
            decimal norma = normy.Count == 0 ? 0 : normy.Average(s.Norma);
            decimal spozycie = poz.Sum(w => s.Produkt(w.P) * w.Masa * w.ProcSpozycia / w.Osoby);
            yield return new SkladnikiNormaWykonanie
            {
                Lp = i + 1,
                Nazwa = g?.NazwaGrupy,
                Skladnik = s.Nazwa,
                NormaDzienNaOs = norma,
                ProcDzien = procDzien,
                Kuchnia = poz.Sum(w => s.Produkt(w.P) * w.Masa / w.Osoby),
                Talerz = poz.Sum(w => s.Produkt(w.P) * w.Masa * (1 - w.P.Odpad / 100) / w.Osoby),
                Spozycie = spozycie,
                ProcSpozycia = norma * procDzien == 0 ? 0 : spozycie * 100 / (norma * procDzien / 100)
            };
        }
    }

    /// <summary>
    /// Wykonanie normy każdej kategorii produktów (gramy na osobę) na posiłki grupy w dniu; masa
    /// produktu liczy się do kategorii w części z przydziału.
    /// </summary>
    public static IEnumerable<WykonanieNormyWgKategorii> NormyWgKategorii(HttpContext c, DateTime dzien, int grupa)
    {
        GrupyPosilkowDto g = Lista<GrupyPosilkowDto>(c).FirstOrDefault(x => x.IdGrupy == grupa);
        Dictionary<int, ProduktyDto> produkty = Produkty(c);
        Dictionary<short, int> osoby = Osoby(c, dzien);
        List<PrzydzialKategoriiDto> przydzialy = Lista<PrzydzialKategoriiDto>(c);
        List<Pozycja> poz = Pozycje(c, dzien, grupa, false);
        foreach (KategorieDto k in Lista<KategorieDto>(c).OrderBy(k => k.Nr))
        {
            var kg = poz.Select(w => (w.Typ, Kg: w.Ilosc * Produkt(produkty, w.IdProduktu).Przelicz
                * przydzialy.Where(x => x.IdProduktu == w.IdProduktu && x.IdKategorii == k.IdKategorii).Sum(x => x.Procent))).ToList();
            decimal naOsobe = kg.Where(w => osoby.GetValueOrDefault(w.Typ) > 0).Sum(w => w.Kg * 1000 / osoby[w.Typ]);
            decimal doWykonania = k.Norma * (g?.ProcDziennegoSpoz ?? 0);
            yield return new WykonanieNormyWgKategorii
            {
                IdKategorii = k.IdKategorii,
                NrPrezentacjiKategorii = k.Nr,
                NazwaKategorii = k.Nazwa,
                NormaNaOsobe_g = k.Norma,
                ProcentDoWykonania_Norma = k.ProcentNormy,
                WydanoOgolem_kg = kg.Sum(w => w.Kg),
                WydanoNaOsobe_g = naOsobe,
                ProcentRealizacjiNormyRzeczywisty = k.Norma == 0 ? 0 : naOsobe * 100 / k.Norma,
                DoWykonaniaWgNormyNaOsobeWPlacowce_g = doWykonania,
                ProcentZrealizowanyWPlacowce = doWykonania == 0 ? 0 : naOsobe * 100 / doWykonania
            };
        }
    }

    /// <summary>
    /// Obroty brutto i netto każdej kategorii CPV w okresie: dostawy produktów z tym numerem CPV,
    /// bez inwentaryzacji.
    /// </summary>
    public static IEnumerable<KategorieCPVWartosciDto> WartosciCPV(HttpContext c, DateTime od, DateTime doDnia)
    {
        Dictionary<int, ProduktyDto> produkty = Produkty(c);
        List<DostawyDto> dostawy = DostawyZaOkres(c, od, doDnia).Where(d => !d.Inwentaryzacja).ToList();
        return Lista<KategorieCPVDto>(c).OrderBy(k => k.NrCpv).Select(k =>
        {
            List<DostawyDto> jej = dostawy.Where(d => Produkt(produkty, d.IdProduktu).NrCpv == k.NrCpv).ToList();
            return new KategorieCPVWartosciDto { NrCPV = k.NrCpv, Nazwa = k.Nazwa, Wartosc = jej.Sum(d => d.Wartosc), WartoscNetto = jej.Sum(d => d.WartoscNetto) };
        });
    }

    // ---- Wydruk ----

    /// <summary>
    /// Wybory raportu z parametrów XML programu (CtrlRaporty.Drukuj).
    /// </summary>
    private record Wybor(DateTime Data, DateTime Od, DateTime Do, int Grupa, int IdProduktu, int IdentDostawcy, string Faktura);

    /// <summary>
    /// Typy raportów (stałe CtrlRaporty): tytuł, parametry w nagłówku (D dzień, O okres, G grupa
    /// posiłków, P produkt, F faktura dostawcy) i wiersze z danych podmiotu.
    /// </summary>
    private static readonly Dictionary<int, (string Tytul, string Parametry, Func<HttpContext, Wybor, IEnumerable<string>> Wiersze)> Raporty = new()
    {
        [1] = ("Raport dzienny zbiorczy", "DG", (c, w) => RaportDzienny(c, w.Data, w.Grupa, false)),
        [2] = ("Raport dzienny szczegółowy", "DG", (c, w) => RaportDzienny(c, w.Data, w.Grupa, true)),
        // Normy są normami grupy: wszystkie grupy to każda grupa (bez inwentaryzacji) po kolei.
        [3] = ("Sprawdzenie jadłospisu dziennego", "DG", (c, w) => Lista<GrupyPosilkowDto>(c).Where(g => w.Grupa == 0 ? g.IdGrupy > 0 : g.IdGrupy == w.Grupa)
            .OrderBy(g => g.IdGrupy).SelectMany(g => SkladnikiNorma(c, w.Data, g.IdGrupy)
                .Select(s => $"    {s.Skladnik}: norma na osobę {Il(s.NormaDzienNaOs)}, część dnia {Il(s.ProcDzien)} %, kuchnia {Il(s.Kuchnia)}, talerz {Il(s.Talerz)}, spożycie {Il(s.Spozycie)} ({Il(s.ProcSpozycia)} % normy)")
                .Concat(NormyWgKategorii(c, w.Data, g.IdGrupy).Where(k => k.NormaNaOsobe_g != 0 || k.WydanoOgolem_kg != 0)
                    .Select(k => $"    {k.NazwaKategorii}: norma {Il(k.NormaNaOsobe_g)} g na osobę, wydano {Il(k.WydanoOgolem_kg)} kg, {Il(k.WydanoNaOsobe_g)} g na osobę ({Il(k.ProcentRealizacjiNormyRzeczywisty)} % normy, {Il(k.ProcentZrealizowanyWPlacowce)} % w placówce)"))
                .Prepend(g.NazwaGrupy + ":"))),
        [4] = ("Karta materiałowa", "OP", KartaMaterialowa),
        [5] = ("Wykaz miesięczny wartościowy", "OG", (c, w) => Wiersze(Enumerable.Range(0, (w.Do - w.Od).Days + 1).Select(i => w.Od.AddDays(i))
                .Select(d => (Dzien: d, Osoby: Posilki(c, d, d, w.Grupa).Sum(Osob), Wartosc: WydaniePosilkow(c, d, w.Grupa, false).Sum(x => x.Wartosc)))
                .Where(d => d.Osoby != 0 || d.Wartosc != 0),
            d => $"{Dz(d.Dzien)}: {d.Osoby} osób, {Zl(d.Wartosc)} zł" + (d.Osoby == 0 ? "" : $", na osobę {Zl(d.Wartosc / d.Osoby)} zł"),
            l => $"Razem: {l.Sum(d => d.Osoby)} osób, {Zl(l.Sum(d => d.Wartosc))} zł")),
        [6] = ("Bieżący stan magazynu", "D", (c, w) => Wiersze(StanMagazynu(c, w.Data, w.Data).GroupBy(s => s.IdProduktu).OrderBy(g => g.First().Nazwa),
            g => $"{g.First().Nazwa}: {Il(g.Sum(s => s.Stan))} {g.First().Jedn}, {Zl(g.Sum(s => s.Wartosc))} zł",
            l => $"Razem: {Zl(l.Sum(g => g.Sum(s => s.Wartosc)))} zł")),
        [7] = ("Niezafakturowane dostawy", "O", (c, w) => Wiersze(DostawyZaOkres(c, w.Od, w.Do).Where(d => d.Faktura == BRAK),
            d => $"{Dz(d.DataDostawy)} {Dostawca(c, d.IdentDostawcy)?.Nazwa}: {Towar(c, d.IdProduktu, d.Ilosc)}, netto {Zl(d.WartoscNetto)} zł, brutto {Zl(d.Wartosc)} zł",
            l => $"Razem: netto {Zl(l.Sum(d => d.WartoscNetto))} zł, brutto {Zl(l.Sum(d => d.Wartosc))} zł")),
        [8] = ("Przychody i rozchody", "O", (c, w) => Wiersze(StanPoczKonc(c, w.Od, w.Do, 0),
            s => $"{s.Nazwa} [{s.Jedn}]: początek {Il(s.IloscBO)} ({Zl(s.WartoscBO)} zł), przychód {Il(s.IloscPRZ)} ({Zl(s.WartoscPRZ)} zł), rozchód {Il(s.IloscROZ)} ({Zl(s.WartoscROZ)} zł), koniec {Il(s.IloscBZ)} ({Zl(s.WartoscBZ)} zł)",
            l => $"Razem: początek {Zl(l.Sum(s => s.WartoscBO))} zł, przychód {Zl(l.Sum(s => s.WartoscPRZ))} zł, rozchód {Zl(l.Sum(s => s.WartoscROZ))} zł, koniec {Zl(l.Sum(s => s.WartoscBZ))} zł")),
        [9] = ("Obroty wg kategorii CPV", "O", (c, w) => Wiersze(WartosciCPV(c, w.Od, w.Do).Where(k => k.Wartosc != 0 || k.WartoscNetto != 0),
            k => $"{k.NrCPV} {k.Nazwa}: netto {Zl(k.WartoscNetto)} zł, brutto {Zl(k.Wartosc)} zł",
            l => $"Razem: netto {Zl(l.Sum(k => k.WartoscNetto))} zł, brutto {Zl(l.Sum(k => k.Wartosc))} zł")),
        [10] = ("Obroty wg dostawców", "O", (c, w) => Wiersze(SumyDostawcow(c, w.Od, w.Do, false).Where(d => d.WartoscBrutto != 0 || d.WartoscNetto != 0),
            d => $"{d.Nazwa}: netto {Zl(d.WartoscNetto)} zł, brutto {Zl(d.WartoscBrutto)} zł",
            l => $"Razem: netto {Zl(l.Sum(d => d.WartoscNetto))} zł, brutto {Zl(l.Sum(d => d.WartoscBrutto))} zł")),
        [11] = ("Sprawdzenie faktur i dostaw", "O", (c, w) => Wiersze(FakturyIBrak(c, w.Od, w.Do, false),
            f => $"{Dz(f.DataDostawy)} {Dostawca(c, f.IdentDostawcy)?.Nazwa}, faktura {f.Faktura}: brutto {Zl(f.Wartosc)} zł, dostawy {Zl(f.BruttoPoz)} zł"
                + (f.Wartosc == f.BruttoPoz && f.WartoscNetto == f.NettoPoz ? "" : $" – niezgodna o {Zl(f.Wartosc - f.BruttoPoz)} zł brutto, {Zl(f.WartoscNetto - f.NettoPoz)} zł netto"),
            l => $"Razem: faktury {Zl(l.Sum(f => f.Wartosc))} zł, dostawy {Zl(l.Sum(f => f.BruttoPoz))} zł")),
        [12] = ("Obroty wg artykułów", "O", (c, w) => Wiersze(StanPoczKonc(c, w.Od, w.Do, 0).Where(s => s.IloscDostaw > 0),
            s => $"{s.Nazwa}: {Il(s.IloscPRZ)} {s.Jedn} w {s.IloscDostaw} dostawach, cena {Zl(s.CenaMin)}–{Zl(s.CenaMax)} zł, netto {Zl(s.WartoscNettoPRZ)} zł, brutto {Zl(s.WartoscPRZ)} zł",
            l => $"Razem: netto {Zl(l.Sum(s => s.WartoscNettoPRZ))} zł, brutto {Zl(l.Sum(s => s.WartoscPRZ))} zł")),
        [21] = ("Protokół inwentaryzacji", "D", (c, w) => Wiersze(StanMagazynu(c, w.Data, w.Data).OrderBy(s => s.Nazwa).ThenBy(s => s.DataDostawy),
            s => $"{s.Nazwa}, dostawa {Dz(s.DataDostawy)} po {Zl(s.CenaJedn)} zł: {Il(s.Stan)} {s.Jedn}, {Zl(s.Wartosc)} zł",
            l => $"Razem: {Zl(l.Sum(s => s.Wartosc))} zł")),
        [101] = ("Dokument PZ", "F", (c, w) => DokumentyDostawy(c, DostawyZaOkres(c, DateTime.MinValue, DateTime.MaxValue)
            .Where(d => d.IdentDostawcy == w.IdentDostawcy && d.Faktura == w.Faktura))),
        [102] = ("Jadłospis okresowy", "OG", (c, w) => Posilki(c, w.Od, w.Do, w.Grupa)
            .Select(p => $"{Dz(p.DataPosilku)} {NazwaPosilku(c, p.Typ)} ({Osob(p)} osób): {p.Menu}")),
        [103] = ("Dokumenty dostawy", "O", (c, w) => DokumentyDostawy(c, DostawyZaOkres(c, w.Od, w.Do))),
    };

    /// <summary>
    /// Raport typu z XML programu jako PDF; null dla nieznanego typu.
    /// </summary>
    public static byte[] Wydruk(HttpContext c, string xml)
    {
        XElement r = XDocument.Parse(xml).Root;
        if (!Raporty.TryGetValue((int)r.Attribute("Typ"), out var raport))
            return null;
        Wybor w = new Wybor(DataZ((string)r.Element("Data")), DataZ((string)r.Element("DataOd")), DataZ((string)r.Element("DataDo")),
            (int)r.Element("GrupaPosilkow"), (int)r.Element("IdProduktu"), (int)r.Element("IdentDostawcy"), (string)r.Element("Faktura"));
        List<string> p = new List<string>();
        if (raport.Parametry.Contains('D')) p.Add("Na dzień " + Dz(w.Data));
        if (raport.Parametry.Contains('O')) p.Add($"Okres {Dz(w.Od)} – {Dz(w.Do)}");
        if (raport.Parametry.Contains('G')) p.Add("grupa posiłków: " + (Lista<GrupyPosilkowDto>(c).FirstOrDefault(g => g.IdGrupy == w.Grupa)?.NazwaGrupy ?? "wszystkie"));
        if (raport.Parametry.Contains('P')) p.Add("produkt: " + Produkt(Produkty(c), w.IdProduktu).Nazwa);
        if (raport.Parametry.Contains('F')) p.Add($"dostawca: {Dostawca(c, w.IdentDostawcy)?.Nazwa}, faktura {w.Faktura}");
        return Pdf(raport.Tytul, string.Join(", ", p), raport.Wiersze(c, w));
    }

    /// <summary>
    /// Posiłki dnia (grupy lub wszystkie) z liczbą osób; jeden wiersz na wydany produkt: razem
    /// dla dnia albo przy każdym posiłku (szczegolowy); wartość razem.
    /// </summary>
    private static IEnumerable<string> RaportDzienny(HttpContext c, DateTime dzien, int grupa, bool szczegolowy)
    {
        List<PosilkiDto> posilki = Posilki(c, dzien, dzien, grupa);
        List<WydaniePosilkowNaDzien> wyd = WydaniePosilkow(c, dzien, grupa, false).ToList();
        foreach (int typ in posilki.Select(p => (int)p.Typ).Union(wyd.Select(x => x.Typ)).OrderBy(t => t))
        {
            PosilkiDto p = posilki.FirstOrDefault(x => x.Typ == typ) ?? new PosilkiDto();
            yield return $"{NazwaPosilku(c, typ)}: {Osob(p)} osób (dzieci {p.IloscDzieci}, personel {p.IloscPersonelu}, pozostali {p.IloscPozost}), wartość {Zl(wyd.Where(x => x.Typ == typ).Sum(x => x.Wartosc))} zł";
            if (szczegolowy)
                foreach (WydaniePosilkowNaDzien x in wyd.Where(x => x.Typ == typ))
                    yield return $"    {x.Nazwa}: {Il(x.SIlosc)} {x.Jedn} po {Zl(x.Cena)} zł, {Zl(x.Wartosc)} zł";
        }
        if (!szczegolowy)
            foreach (var g in wyd.GroupBy(x => x.IdProduktu).OrderBy(g => g.First().Nazwa))
                yield return $"{g.First().Nazwa}: {Il(g.Sum(x => x.SIlosc))} {g.First().Jedn}, {Zl(g.Sum(x => x.Wartosc))} zł";
        yield return $"Razem: {Zl(wyd.Sum(x => x.Wartosc))} zł";
    }

    /// <summary>
    /// Stan produktu na początku okresu, każda jego dostawa i wydanie w okresie ze stanem po nim,
    /// sumy i stan na końcu.
    /// </summary>
    private static IEnumerable<string> KartaMaterialowa(HttpContext c, Wybor w)
    {
        string jedn = Produkt(Produkty(c), w.IdProduktu).Jedn;
        StanPoczKonc s = StanPoczKonc(c, w.Od, w.Do, w.IdProduktu).FirstOrDefault() ?? new StanPoczKonc();
        List<DostawyDto> dostawy = DostawyZaOkres(c, DateTime.MinValue, w.Do).Where(d => d.IdProduktu == w.IdProduktu).ToList();
        var ruchy = dostawy.Where(d => d.DataDostawy.Date >= w.Od)
            .Select(d => (Dzien: d.DataDostawy.Date, Ilosc: d.Ilosc, Wartosc: d.Wartosc, Opis: $"przychód od {Dostawca(c, d.IdentDostawcy)?.Nazwa}, faktura {d.Faktura}, po {Zl(d.CenaJedn)} zł"))
            .Concat(WydaniaZaOkres(c, w.Od, w.Do).Where(x => dostawy.Any(d => d.IdDostawy == x.IdDostawy))
                .Select(x => (Dzien: x.DataPosilku.Date, Ilosc: -x.Ilosc, Wartosc: -x.WartoscP, Opis: "rozchód na " + NazwaPosilku(c, x.Typ))))
            .OrderBy(x => x.Dzien).ThenBy(x => x.Ilosc < 0);
        decimal stan = s.IloscBO;
        yield return $"Stan początkowy: {Il(s.IloscBO)} {jedn}, {Zl(s.WartoscBO)} zł";
        foreach (var x in ruchy)
            yield return $"{Dz(x.Dzien)} {x.Opis}: {Il(Math.Abs(x.Ilosc))} {jedn}, {Zl(Math.Abs(x.Wartosc))} zł; stan {Il(stan += x.Ilosc)} {jedn}";
        yield return $"Razem przychód {Il(s.IloscPRZ)} {jedn}, {Zl(s.WartoscPRZ)} zł; rozchód {Il(s.IloscROZ)} {jedn}, {Zl(s.WartoscROZ)} zł";
        yield return $"Stan końcowy: {Il(s.IloscBZ)} {jedn}, {Zl(s.WartoscBZ)} zł";
    }

    /// <summary>
    /// Dokument PZ na każdy dzień dostawy, dostawcę i fakturę: pozycje z ilością, ceną, wartością
    /// i VAT oraz sumy dokumentu.
    /// </summary>
    private static IEnumerable<string> DokumentyDostawy(HttpContext c, IEnumerable<DostawyDto> dostawy)
    {
        foreach (var g in dostawy.GroupBy(d => (d.DataDostawy.Date, d.IdentDostawcy, d.Faktura)))
        {
            yield return $"PZ z {Dz(g.Key.Date)}, {Dostawca(c, g.Key.IdentDostawcy)?.Nazwa}, faktura {g.Key.Faktura}";
            foreach (string x in Wiersze(g.OrderBy(d => d.LpFaktury),
                d => $"    {Towar(c, d.IdProduktu, d.Ilosc)} po {Zl(d.CenaJedn)} zł: netto {Zl(d.WartoscNetto)} zł, VAT {d.VatNazwa} {Zl(d.WartoscVat)} zł, brutto {Zl(d.Wartosc)} zł",
                l => $"    Razem: netto {Zl(l.Sum(d => d.WartoscNetto))} zł, VAT {Zl(l.Sum(d => d.WartoscVat))} zł, brutto {Zl(l.Sum(d => d.Wartosc))} zł"))
                yield return x;
        }
    }

    /// <summary>
    /// Wiersz na każdy element i wiersz sum wszystkich.
    /// </summary>
    private static IEnumerable<string> Wiersze<T>(IEnumerable<T> elementy, Func<T, string> wiersz, Func<List<T>, string> razem)
    {
        List<T> l = elementy.ToList();
        return l.Select(wiersz).Append(razem(l));
    }

    /// <summary>
    /// Strony A4 (poziomo): tytuł, parametry w jednym wierszu, potem wiersze raportu.
    /// </summary>
    private static byte[] Pdf(string tytul, string parametry, IEnumerable<string> wiersze)
    {
        const double margines = 40;
        using PdfDocument pdf = new PdfDocument();
        pdf.Info.Title = tytul;
        pdf.Info.Subject = parametry;
        XFont duza = new XFont("DejaVu Sans", 14), zwykla = new XFont("DejaVu Sans", 9);
        XGraphics g = null;
        double y = 0;
        foreach ((string tekst, XFont f) in new[] { (tytul, duza), (parametry, zwykla), ("", zwykla) }.Concat(wiersze.Select(w => (w, zwykla))))
        {
            if (g == null || y + f.GetHeight() > g.PageSize.Height - margines)
            {
                g?.Dispose();
                PdfPage strona = pdf.AddPage();
                strona.Orientation = PdfSharp.PageOrientation.Landscape;
                g = XGraphics.FromPdfPage(strona);
                y = margines;
            }
            if (tekst != "")
                g.DrawString(tekst, f, XBrushes.Black, margines, y, XStringFormats.TopLeft);
            y += f.GetHeight() * 1.2;
        }
        g.Dispose();
        using MemoryStream m = new MemoryStream();
        pdf.Save(m);
        return m.ToArray();
    }

    /// <summary>
    /// Jedyna czcionka wydruków: DejaVu Sans z systemu (ma polskie litery).
    /// </summary>
    private class Czcionka : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new FontResolverInfo("DejaVuSans");
        public byte[] GetFont(string faceName) => File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf");
    }

    static Obliczenia()
    {
        GlobalFontSettings.FontResolver = new Czcionka();
    }

    private static readonly NumberFormatInfo Liczby = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = " " };
    private static string Il(decimal x) => x.ToString("#,0.###", Liczby);
    private static string Zl(decimal x) => x.ToString("#,0.00", Liczby);
    private static string Dz(DateTime? d) => d?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? "(bez daty)";
    private static int Osob(PosilkiDto p) => p.IloscDzieci + p.IloscPersonelu + p.IloscPozost;
    private static string Towar(HttpContext c, int idProduktu, decimal ilosc) => $"{Produkt(Produkty(c), idProduktu).Nazwa} {Il(ilosc)} {Produkt(Produkty(c), idProduktu).Jedn}";

    private static string NazwaPosilku(HttpContext c, int typ)
    {
        return Lista<DefPosilkowDto>(c).FirstOrDefault(d => d.Typ == typ)?.NazwaPosilku ?? "posiłek " + typ;
    }

    /// <summary>
    /// Posiłki grupy (0: wszystkie) w dniach okresu.
    /// </summary>
    private static List<PosilkiDto> Posilki(HttpContext c, DateTime od, DateTime doDnia, int grupa)
    {
        HashSet<short> typy = grupa == 0 ? null : TypyGrupy(c, grupa);
        return Lista<PosilkiDto>(c).Where(p => p.DataPosilku.Date >= od && p.DataPosilku.Date <= doDnia && (typy == null || typy.Contains(p.Typ)))
            .OrderBy(p => p.DataPosilku).ThenBy(p => p.Typ).ToList();
    }

    // ---- Pomocnicze ----

    public static Dictionary<int, ProduktyDto> Produkty(HttpContext c)
    {
        return Lista<ProduktyDto>(c).GroupBy(p => p.IdProduktu).ToDictionary(g => g.Key, g => g.First());
    }

    /// <summary>
    /// Produkt według identyfikatora; nieznany jako pusty produkt o tym identyfikatorze.
    /// </summary>
    public static ProduktyDto Produkt(Dictionary<int, ProduktyDto> produkty, int id)
    {
        return produkty.TryGetValue(id, out ProduktyDto p) ? p : new ProduktyDto { IdProduktu = id };
    }

    private static string Przelicznik(ProduktyDto p)
    {
        return p.Jedn == null ? null : $"1 {p.Jedn} = {p.Przelicz.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture)} kg";
    }

    /// <summary>
    /// Typy posiłków grupy (DefPosilkow.IdGrupy).
    /// </summary>
    public static HashSet<short> TypyGrupy(HttpContext c, int idGrupy)
    {
        return Lista<DefPosilkowDto>(c).Where(d => d.IdGrupy == idGrupy).Select(d => d.Typ).ToHashSet();
    }
}
