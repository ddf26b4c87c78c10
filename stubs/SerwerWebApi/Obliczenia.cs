// Stand-in for the program's web service: the computed answers on the stored data (stock on a
// date, opening and closing balances, meals issued per day, norm execution by nutrient and by
// product category, turnover per CPV category) and the report renderer behind "Wydruk", which
// only writes back a text file naming the report and its parameters.
using System.Text;
using System.Xml.Linq;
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
            return Results.Bytes(Encoding.UTF8.GetBytes(Wydruk(xml)), "text/plain");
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
            .ToDictionary(p => p.Typ, p => p.IloscDzieci + p.IloscPersonelu + p.IloscPozost);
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

    /// <summary>
    /// Zastępnik wydruku: plik tekstowy z nazwą raportu (element główny XML) i jego parametrami.
    /// </summary>
    public static string Wydruk(string xml)
    {
        XElement r = XDocument.Parse(xml).Root;
        StringBuilder s = new StringBuilder();
        s.AppendLine("Wydruk: " + r.Name.LocalName);
        foreach (XAttribute a in r.Attributes())
            s.AppendLine(a.Name.LocalName + " = " + a.Value);
        foreach (XElement e in r.Descendants().Where(e => !e.HasElements))
            s.AppendLine(e.Name.LocalName + " = " + e.Value);
        return s.ToString();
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
