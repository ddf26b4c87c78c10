// Stand-in for the program's web service: suppliers, invoices (ordinary, collective, VAT sums,
// corrections), deliveries, meals served and planned, and stock issues, with the rules their
// callers expect (server-assigned keys, invoice key changes carried to the records naming the
// invoice, sums per invoice and per supplier over a period, deliveries without an invoice).
using ObiadekKlasyDto.Klient;
using static SerwerWebApi.Tabele;

namespace SerwerWebApi;

public static class Magazyn
{
    public const string K = "/api/ObiadekKlient/";
    public const string BRAK = "0BRAK";

    public static void MapMagazyn(this WebApplication app)
    {
        MapDostawcyFaktury(app);
        MapDostawy(app);
        MapPosilkiWydanie(app);
    }

    private static void MapDostawcyFaktury(WebApplication app)
    {
        // Dostawcy: IdentDostawcy nadaje usługa; usunięcie dostawcy usuwa też jego faktury.
        app.MapTabela<DostawcyDto>(K + "dostawcy", new[] { "IdentDostawcy" }, "IdentDostawcy", Trasy.Lista | Trasy.Obiekt | Trasy.Dopisz | Trasy.Zmien);
        app.MapDelete(K + "dostawcy", (HttpContext c) =>
        {
            int id = Int(c, "identDostawcy");
            if (Usun<DostawcyDto>(c, x => x.IdentDostawcy == id) == 0)
                return Results.NotFound();
            Usun<FakturyDto>(c, x => x.IdentDostawcy == id);
            Usun<FakturyZbiorczeDto>(c, x => x.IdentDostawcy == id);
            Usun<FakturySumyVatDto>(c, x => x.IdentDostawcy == id);
            Usun<FakturyKorektyDto>(c, x => x.IdentDostawcy == id);
            Usun<DostawyKorektyDto>(c, x => x.IdentDostawcy == id);
            return Results.Ok();
        });
        // Dostawcy umowni (0BRAK, INWENT(0), INWENT+) należą do bazy każdego podmiotu: brakujący
        // zakłada się przy pierwszym pytaniu o niego.
        app.MapGet(K + "dostawcyObiektNazwa", (HttpContext c) =>
        {
            string id = Tekst(c, "idDostawcy");
            List<DostawcyDto> t = Baza.Dla(c).Tabela<DostawcyDto>();
            lock (t)
            {
                DostawcyDto d = t.FirstOrDefault(x => x.IdDostawcy == id);
                if (d == null && new[] { BRAK, "INWENT(0)", "INWENT+" }.Contains(id))
                    t.Add(d = new DostawcyDto { Podmiot = Baza.Dla(c).NrEwid, IdentDostawcy = t.Select(x => x.IdentDostawcy).DefaultIfEmpty(0).Max() + 1, IdDostawcy = id, Nazwa = id });
                return Jeden(d);
            }
        });
        app.MapGet(K + "dostawcySumyOdDoNull0Brak", (HttpContext c) =>
            Results.Json(SumyDostawcow(c, Data(c, "dataOd"), Data(c, "dataDo"), !Bool(c, "bezNull"))));

        // Faktury: zmiana numeru przechodzi na dostawy, sumy VAT i korekty faktury;
        // usunięcie faktury usuwa jej sumy VAT.
        app.MapTabela<FakturyDto>(K + "faktury", new[] { "IdentDostawcy", "Faktura" }, trasy: Trasy.Lista | Trasy.Obiekt | Trasy.Dopisz | Trasy.Zmien);
        app.MapDelete(K + "faktury", (HttpContext c) =>
        {
            int id = Int(c, "identDostawcy");
            string f = Tekst(c, "faktura");
            if (Usun<FakturyDto>(c, x => x.IdentDostawcy == id && x.Faktura == f) == 0)
                return Results.NotFound();
            Usun<FakturySumyVatDto>(c, x => x.IdentDostawcy == id && x.Faktura == f);
            return Results.Ok();
        });
        app.MapPut(K + "fakturyKlucz", (HttpContext c, FakturyDto r) =>
        {
            int id = Int(c, "identDostawcy");
            string stara = Tekst(c, "fakturaOld");
            IResult wynik = Zastap(c, r, x => x.IdentDostawcy == id && x.Faktura == stara,
                x => x.IdentDostawcy == r.IdentDostawcy && x.Faktura == r.Faktura);
            if (wynik != null)
                return wynik;
            Zmien<DostawyDto>(c, x => x.IdentDostawcy == id && x.Faktura == stara, x => x.Faktura = r.Faktura);
            Zmien<FakturySumyVatDto>(c, x => x.IdentDostawcy == id && x.Faktura == stara, x => x.Faktura = r.Faktura);
            Zmien<FakturyKorektyDto>(c, x => x.IdentDostawcy == id && x.FakturaBaza == stara, x => x.FakturaBaza = r.Faktura);
            Zmien<DostawyKorektyDto>(c, x => x.IdentDostawcy == id && x.FakturaBaza == stara, x => x.FakturaBaza = r.Faktura);
            return Results.Ok();
        });
        // Faktury z sumami ich pozycji dostaw; bez dat dostawy tylko gdy bezDatNull=False.
        app.MapGet(K + "fakturyWszystkoISumy", (HttpContext c) =>
        {
            DateTime od = Data(c, "dataOd"), doDnia = Data(c, "dataDo");
            bool zNull = !Bool(c, "bezDatNull");
            int? id = c.Request.Query.ContainsKey("identDostawcy") ? Int(c, "identDostawcy") : null;
            return Results.Json(Lista<FakturyDto>(c)
                .Where(f => (id == null || f.IdentDostawcy == id) && WOkresie(f.DataDostawy, od, doDnia, zNull))
                .OrderBy(f => f.IdentDostawcy).ThenBy(f => f.DataDostawy).ThenBy(f => f.Faktura)
                .Select(f => SumyFaktury(c, f)));
        });
        app.MapGet(K + "fakturyDostawyOdDo", (HttpContext c) =>
        {
            DateTime od = Data(c, "dataOd"), doDnia = Data(c, "dataDo");
            return Results.Json(Lista<FakturyDto>(c).Where(f => WOkresie(f.DataDostawy, od, doDnia, false))
                .OrderBy(f => f.FakturaZbiorcza).ThenBy(f => f.IdentDostawcy).ThenBy(f => f.DataDostawy));
        });
        app.MapGet(K + "fakturyWszystkoBrakNaPocz", (HttpContext c) =>
            Results.Json(BezFaktury(c, Data(c, "dataOd"), Data(c, "dataDo"))));
        app.MapGet(K + "fakturyDoFakturyZbiorczej", (HttpContext c) =>
            Results.Json(DoZbiorczej(c, Int(c, "identDostawcy"), Tekst(c, "fakturaZbiorcza"))));
        app.MapGet(K + "fakturyWZDoFakturyZbiorczej", (HttpContext c) =>
            Results.Json(DoZbiorczej(c, Int(c, "identDostawcy"), Tekst(c, "fakturaZbiorcza")).Where(f => f.DokWz)));
        // Faktury z datą dostawy w okresie (z datami pustymi lub bez) i dostawy bez faktury
        // jako faktury 0BRAK dostawcy i dnia; wariant 0Brak pomija też dokumenty o wartości zero.
        app.MapGet(K + "fakturyDostawyOdDoNull0Brak", (HttpContext c) => Results.Json(FakturyIBrak(c, Data(c, "dataOd"), Data(c, "dataDo"), true)));
        app.MapGet(K + "fakturyDostawyOdDo0Brak", (HttpContext c) => Results.Json(FakturyIBrak(c, Data(c, "dataOd"), Data(c, "dataDo"), false)));

        // Faktury zbiorcze: zmiana numeru przechodzi na faktury; usunięcie zwalnia faktury.
        app.MapTabela<FakturyZbiorczeDto>(K + "fakturyZbiorcze", new[] { "IdentDostawcy", "FakturaZbiorcza" }, trasy: Trasy.Lista | Trasy.Obiekt | Trasy.Dopisz | Trasy.Zmien);
        app.MapDelete(K + "fakturyZbiorcze", (HttpContext c) =>
        {
            int id = Int(c, "identDostawcy");
            string fz = Tekst(c, "fakturaZbiorcza");
            if (Usun<FakturyZbiorczeDto>(c, x => x.IdentDostawcy == id && x.FakturaZbiorcza == fz) == 0)
                return Results.NotFound();
            Zmien<FakturyDto>(c, x => x.IdentDostawcy == id && x.FakturaZbiorcza == fz, x => x.FakturaZbiorcza = null);
            return Results.Ok();
        });
        app.MapPut(K + "fakturyZbiorczeKlucz", (HttpContext c, FakturyZbiorczeDto r) =>
        {
            string stara = Tekst(c, "fakturaZbiorczaOld");
            IResult wynik = Zastap(c, r, x => x.IdentDostawcy == r.IdentDostawcy && x.FakturaZbiorcza == stara,
                x => x.IdentDostawcy == r.IdentDostawcy && x.FakturaZbiorcza == r.FakturaZbiorcza);
            if (wynik != null)
                return wynik;
            Zmien<FakturyDto>(c, x => x.IdentDostawcy == r.IdentDostawcy && x.FakturaZbiorcza == stara, x => x.FakturaZbiorcza = r.FakturaZbiorcza);
            return Results.Ok();
        });
        // Faktury zbiorcze wystawione w okresie (bez daty, gdy dajDatyNull) z sumami ich faktur.
        app.MapGet(K + "fakturyZbiorczeSumyWystawioneOdDo", (HttpContext c) =>
        {
            DateTime od = Data(c, "dataOd"), doDnia = Data(c, "dataDo");
            bool zNull = Bool(c, "dajDatyNull");
            int? id = c.Request.Query.ContainsKey("identDostawcy") ? Int(c, "identDostawcy") : null;
            List<FakturyDto> faktury = Lista<FakturyDto>(c);
            return Results.Json(Lista<FakturyZbiorczeDto>(c)
                .Where(z => (id == null || z.IdentDostawcy == id) && WOkresie(z.DataWystawienia, od, doDnia, zNull))
                .OrderBy(z => z.IdentDostawcy).ThenBy(z => z.FakturaZbiorcza)
                .Select(z =>
                {
                    FakturyZbiorczeSumyDto s = Kopia<FakturyZbiorczeSumyDto>(z);
                    List<FakturyDto> jej = faktury.Where(f => f.IdentDostawcy == z.IdentDostawcy && f.FakturaZbiorcza == z.FakturaZbiorcza).ToList();
                    s.IdDostawcy = Dostawca(c, z.IdentDostawcy)?.IdDostawcy;
                    s.WartoscPoz = jej.Sum(f => f.Wartosc);
                    s.WartoscNettoPoz = jej.Sum(f => f.WartoscNetto);
                    s.WartoscVATPoz = jej.Sum(f => f.WartoscVat);
                    s.WskFaktZb = true;
                    return s;
                }));
        });

        app.MapTabela<FakturySumyVatDto>(K + "fakturySumyVat", new[] { "IdentDostawcy", "Faktura", "VatNazwa" });
        app.MapGet(K + "fakturySumyVatDlaFaktury", (HttpContext c) =>
            Results.Json(Lista<FakturySumyVatDto>(c).Where(x => x.IdentDostawcy == Int(c, "identDostawcy") && x.Faktura == Tekst(c, "faktura"))));
        app.MapDelete(K + "fakturySumyVatDlaFaktury", (HttpContext c) =>
        {
            Usun<FakturySumyVatDto>(c, x => x.IdentDostawcy == Int(c, "identDostawcy") && x.Faktura == Tekst(c, "faktura"));
            return Results.Ok();
        });

        app.MapTabela<FakturyKorektyDto>(K + "fakturyKorekty", new[] { "IdentDostawcy", "FakturaBaza", "NrKorekty" });
        app.MapTabela<DostawyKorektyDto>(K + "dostawyKorekty", new[] { "IdentDostawcy", "FakturaBaza", "NrKorekty", "LpFaktury" });
    }

    private static void MapDostawy(WebApplication app)
    {
        // Dostawy: IdDostawy nadaje usługa; jeden rekord i usunięcie według /dostawy/{id}.
        app.MapTabela<DostawyDto>(K + "dostawy", new[] { "IdDostawy" }, "IdDostawy", Trasy.Dopisz | Trasy.Zmien);
        app.MapGet(K + "dostawy/{id:int}", (HttpContext c, int id) => Jeden(Lista<DostawyDto>(c).FirstOrDefault(x => x.IdDostawy == id)));
        app.MapDelete(K + "dostawy/{id:int}", (HttpContext c, int id) =>
            Usun<DostawyDto>(c, x => x.IdDostawy == id) > 0 ? Results.Ok() : Results.NotFound());
        app.MapGet(K + "dostawy/{od}/{doDnia}", (HttpContext c, string od, string doDnia) =>
            Results.Json(DostawyZaOkres(c, DataZ(od), DataZ(doDnia))));
        app.MapGet(K + "dostawyCzyIstniejeDlaProduktu/{id:int}", (HttpContext c, int id) =>
            Results.Json(Lista<DostawyDto>(c).Any(x => x.IdProduktu == id)));
        app.MapGet(K + "dostawyCzyIstniejeDlaDostawcy/{id:int}", (HttpContext c, int id) =>
            Results.Json(Lista<DostawyDto>(c).Any(x => x.IdentDostawcy == id)));
        // Numer faktury jest jednym segmentem ścieżki; ukośnik przychodzi jako %2F.
        app.MapGet(K + "dostawyCzyIstniejeDlaFaktury/{faktura}", (HttpContext c, string faktura) =>
            Results.Json(Lista<DostawyDto>(c).Any(x => x.Faktura == faktura.Replace("%2F", "/").Replace("%2f", "/"))));
        // Wartość brutto dostaw produktu w okresie (obroty umowy CPV-WZZ), bez inwentaryzacji.
        app.MapGet(K + "dostawyWartoscCPVWZZ", (HttpContext c) =>
            Results.Json(DostawyZaOkres(c, Data(c, "dataOd"), Data(c, "dataDo"))
                .Where(x => x.IdProduktu == Int(c, "idProduktu") && !x.Inwentaryzacja).Sum(x => x.Wartosc)));
        // Dostawy z nazwą produktu i dostawcy; sortWgData: data, dostawca, faktura, nazwa, inaczej nazwa, data.
        app.MapGet(K + "dostawyNazwaZaOkres", (HttpContext c) =>
        {
            Dictionary<int, ProduktyDto> produkty = Obliczenia.Produkty(c);
            List<DostawyNazwaDto> wynik = DostawyZaOkres(c, Data(c, "dataOd"), Data(c, "dataDo")).Select(d =>
            {
                DostawyNazwaDto n = Kopia<DostawyNazwaDto>(d);
                ProduktyDto p = Obliczenia.Produkt(produkty, d.IdProduktu);
                DostawcyDto ds = Dostawca(c, d.IdentDostawcy);
                n.Nazwa = p.Nazwa;
                n.Jedn = p.Jedn;
                n.IdDostawcy = ds?.IdDostawcy;
                n.NazwaDostawcy = ds?.Nazwa;
                return n;
            }).ToList();
            return Results.Json(Bool(c, "sortWgData")
                ? wynik.OrderBy(n => n.DataDostawy).ThenBy(n => n.IdDostawcy).ThenBy(n => n.Faktura).ThenBy(n => n.Nazwa)
                : wynik.OrderBy(n => n.Nazwa).ThenBy(n => n.DataDostawy));
        });
    }

    private static void MapPosilkiWydanie(WebApplication app)
    {
        string[] kluczPosilku = { "DataPosilku", "Typ" };
        app.MapTabela<PosilkiDto>(K + "posilki", kluczPosilku);
        app.MapGet(K + "posilkiCzyGrupa", (HttpContext c) =>
            Results.Json(Lista<PosilkiDto>(c).Select(p => p.Typ).Intersect(Obliczenia.TypyGrupy(c, Int(c, "idGrupy"))).Any()));
        app.MapGet(K + "posilkiCzyPosilek", (HttpContext c) =>
            Results.Json(Lista<PosilkiDto>(c).Any(p => p.Typ == Int(c, "typ"))));
        app.MapGet(K + "posilkiGrupaDzien", (HttpContext c) =>
        {
            HashSet<short> typy = Obliczenia.TypyGrupy(c, Int(c, "idGrupy"));
            return Results.Json(Lista<PosilkiDto>(c).Where(p => p.DataPosilku.Date == Data(c, "dataPosilku") && typy.Contains(p.Typ)).OrderBy(p => p.Typ));
        });
        // Norma jest używana, gdy posiłek należy do grupy posiłków z grupą norm tej normy.
        app.MapGet(K + "posilkiCzyNorma", (HttpContext c) =>
        {
            string grupaNorm = Lista<NormyDto>(c).FirstOrDefault(n => n.IdNormy == Int(c, "idNormy"))?.GrupaNorm;
            HashSet<int> grupy = Lista<GrupyPosilkowDto>(c).Where(g => grupaNorm != null && g.GrupaNorm == grupaNorm).Select(g => g.IdGrupy).ToHashSet();
            HashSet<short> typy = Lista<DefPosilkowDto>(c).Where(d => d.IdGrupy != null && grupy.Contains(d.IdGrupy.Value)).Select(d => d.Typ).ToHashSet();
            return Results.Json(Lista<PosilkiDto>(c).Any(p => typy.Contains(p.Typ)));
        });

        app.MapTabela<PosilkiNextDto>(K + "posilkiNext", kluczPosilku);
        app.MapGet(K + "posilkiNextCzyDlaGrupy", (HttpContext c) =>
            Results.Json(Lista<PosilkiNextDto>(c).Select(p => p.Typ).Intersect(Obliczenia.TypyGrupy(c, Int(c, "idGrupyPosilkow"))).Any()));
        app.MapGet(K + "posilkiNextCzyDataPosilku", (HttpContext c) =>
            Results.Json(Lista<PosilkiNextDto>(c).Any(p => p.DataPosilku.Date == Data(c, "dataPosilku"))));
        app.MapGet(K + "posilkiNextNaDzien", (HttpContext c) =>
            Results.Json(Lista<PosilkiNextDto>(c).Where(p => p.DataPosilku.Date == Data(c, "dataPosilku")).OrderBy(p => p.Typ)));
        app.MapGet(K + "posilkiNextNaDzienGrupa", (HttpContext c) =>
        {
            HashSet<short> typy = Obliczenia.TypyGrupy(c, Int(c, "idGrupyPosilkow"));
            return Results.Json(Lista<PosilkiNextDto>(c).Where(p => p.DataPosilku.Date == Data(c, "dataPosilku") && typy.Contains(p.Typ)).OrderBy(p => p.Typ));
        });
        // Usuwa plan do daty włącznie, razem z planowanymi wydaniami tych dni.
        app.MapDelete(K + "posilkiNextDoDaty", (HttpContext c) =>
        {
            DateTime d = Data(c, "dataPosilku");
            Usun<PosilkiNextDto>(c, p => p.DataPosilku.Date <= d);
            Usun<WydanieNextDto>(c, w => w.DataPosilku.Date <= d);
            return Results.Ok();
        });

        app.MapTabela<WydanieDto>(K + "wydanie", new[] { "DataPosilku", "Typ", "IdDostawy" });
        app.MapGet(K + "wydanieCzyIdDostawy", (HttpContext c) =>
            Results.Json(Lista<WydanieDto>(c).Any(w => w.IdDostawy == Int(c, "idDostawy"))));
        app.MapGet(K + "wydanieCzyDataWydania", (HttpContext c) =>
            Results.Json(Lista<WydanieDto>(c).Any(w => w.DataPosilku.Date == Data(c, "dataWydania"))));
        app.MapGet(K + "wydanieDlaPosilkuProduktu", (HttpContext c) =>
        {
            HashSet<int> dostawy = Lista<DostawyDto>(c).Where(d => d.IdProduktu == Int(c, "idProduktu")).Select(d => d.IdDostawy).ToHashSet();
            return Results.Json(Lista<WydanieDto>(c).Where(w => w.DataPosilku.Date == Data(c, "dataPosilku") && w.Typ == Int(c, "typ") && dostawy.Contains(w.IdDostawy)));
        });
        // Wydania w kolejności daty i typu posiłku: ostatni element to ostatnie wydanie.
        app.MapGet(K + "wydanieZDostawyZaOkres", (HttpContext c) =>
            Results.Json(WydaniaZaOkres(c, Data(c, "dataPosilkuOd"), Data(c, "dataPosilkuDo")).Where(w => w.IdDostawy == Int(c, "idDostawy"))));
        app.MapGet(K + "wydanieZaOkres", (HttpContext c) =>
            Results.Json(WydaniaZaOkres(c, Data(c, "dataPosilkuOd"), Data(c, "dataPosilkuDo"))));
        // Dostawy produktu, z których coś zostało: ilość, wydano, stan i pozostała wartość.
        app.MapGet(K + "wydanieDoInwentaryzacji", (HttpContext c) =>
        {
            List<WydanieDto> wydania = Lista<WydanieDto>(c);
            return Results.Json(Lista<DostawyDto>(c).Where(d => d.IdProduktu == Int(c, "idProduktu"))
                .OrderBy(d => d.DataDostawy).ThenBy(d => d.IdDostawy)
                .Select(d =>
                {
                    List<WydanieDto> z = wydania.Where(w => w.IdDostawy == d.IdDostawy).ToList();
                    return new WydanieInwentDto
                    {
                        IdDostawy = d.IdDostawy,
                        DataDostawy = d.DataDostawy,
                        CenaJedn = d.CenaJedn,
                        Ilosc = d.Ilosc,
                        IloscWydana = z.Sum(w => w.Ilosc),
                        Stan = d.Ilosc - z.Sum(w => w.Ilosc),
                        Wartosc = d.Wartosc - z.Sum(w => w.WartoscP)
                    };
                }).Where(s => s.Stan != 0));
        });

        app.MapTabela<WydanieNextDto>(K + "wydanieNext", new[] { "DataPosilku", "Typ", "IdProduktu" });
        app.MapGet(K + "wydanieNextDlaPosilku", (HttpContext c) =>
            Results.Json(Lista<WydanieNextDto>(c).Where(w => w.DataPosilku.Date == Data(c, "dataPosilku") && w.Typ == Int(c, "typ"))));
    }

    // ---- Reguły wspólne ----

    /// <summary>
    /// Faktura z sumami jej pozycji dostaw (ten sam dostawca i numer faktury).
    /// </summary>
    private static FakturySumyDto SumyFaktury(HttpContext c, FakturyDto f)
    {
        FakturySumyDto s = Kopia<FakturySumyDto>(f);
        List<DostawyDto> poz = Lista<DostawyDto>(c).Where(d => d.IdentDostawcy == f.IdentDostawcy && d.Faktura == f.Faktura).ToList();
        s.IdDostawcy = Dostawca(c, f.IdentDostawcy)?.IdDostawcy;
        s.BruttoPoz = poz.Sum(d => d.Wartosc);
        s.NettoPoz = poz.Sum(d => d.WartoscNetto);
        s.VatPoz = poz.Sum(d => d.WartoscVat);
        return s;
    }

    /// <summary>
    /// Dostawy bez faktury (0BRAK) w okresie jako faktury 0BRAK, jedna na dostawcę i dzień dostawy.
    /// </summary>
    private static List<FakturyDto> BezFaktury(HttpContext c, DateTime od, DateTime doDnia)
    {
        return DostawyZaOkres(c, od, doDnia).Where(d => d.Faktura == BRAK)
            .GroupBy(d => (d.IdentDostawcy, d.DataDostawy.Date))
            .OrderBy(g => g.Key.IdentDostawcy).ThenBy(g => g.Key.Date)
            .Select(g => new FakturyDto
            {
                Podmiot = g.First().Podmiot,
                IdentDostawcy = g.Key.IdentDostawcy,
                Faktura = BRAK,
                DataDostawy = g.Key.Date,
                Wartosc = g.Sum(d => d.Wartosc),
                WartoscNetto = g.Sum(d => d.WartoscNetto),
                WartoscVat = g.Sum(d => d.WartoscVat)
            }).ToList();
    }

    public static IEnumerable<FakturySumyDto> FakturyIBrak(HttpContext c, DateTime od, DateTime doDnia, bool zNull)
    {
        IEnumerable<FakturySumyDto> brak = BezFaktury(c, od, doDnia).Select(f =>
        {
            FakturySumyDto s = Kopia<FakturySumyDto>(f);
            s.IdDostawcy = Dostawca(c, f.IdentDostawcy)?.IdDostawcy;
            s.BruttoPoz = f.Wartosc;
            s.NettoPoz = f.WartoscNetto;
            s.VatPoz = f.WartoscVat;
            return s;
        });
        return Lista<FakturyDto>(c).Where(f => f.Faktura != BRAK && WOkresie(f.DataDostawy, od, doDnia, zNull))
            .Select(f => SumyFaktury(c, f)).Concat(brak)
            .Where(s => zNull || s.Wartosc != 0 || s.BruttoPoz != 0)
            .OrderBy(s => s.IdentDostawcy).ThenBy(s => s.DataDostawy).ThenBy(s => s.Faktura);
    }

    /// <summary>
    /// Sumy brutto i netto faktur z datą dostawy w okresie (bez daty, gdy zNull) i dostaw bez
    /// faktury, na każdego dostawcę.
    /// </summary>
    public static IEnumerable<DostawcySumyDto> SumyDostawcow(HttpContext c, DateTime od, DateTime doDnia, bool zNull)
    {
        List<FakturyDto> faktury = Lista<FakturyDto>(c).Where(f => f.Faktura != BRAK && WOkresie(f.DataDostawy, od, doDnia, zNull)).ToList();
        List<FakturyDto> brak = BezFaktury(c, od, doDnia);
        // Procenty liczy program względem swojej kwoty CPV; usługa jej nie zna.
        return Lista<DostawcyDto>(c).OrderBy(d => d.IdDostawcy).Select(d => new DostawcySumyDto
        {
            Podmiot = d.Podmiot,
            IdentDostawcy = d.IdentDostawcy,
            IdDostawcy = d.IdDostawcy,
            Nazwa = d.Nazwa,
            WartoscBrutto = faktury.Concat(brak).Where(f => f.IdentDostawcy == d.IdentDostawcy).Sum(f => f.Wartosc),
            WartoscNetto = faktury.Concat(brak).Where(f => f.IdentDostawcy == d.IdentDostawcy).Sum(f => f.WartoscNetto)
        });
    }

    private static IEnumerable<FakturyDto> DoZbiorczej(HttpContext c, int identDostawcy, string fakturaZbiorcza)
    {
        return Lista<FakturyDto>(c).Where(f => f.IdentDostawcy == identDostawcy && f.FakturaZbiorcza == fakturaZbiorcza)
            .OrderBy(f => f.DataDostawy).ThenBy(f => f.Faktura);
    }

    public static List<DostawyDto> DostawyZaOkres(HttpContext c, DateTime od, DateTime doDnia)
    {
        return Lista<DostawyDto>(c).Where(d => d.DataDostawy.Date >= od && d.DataDostawy.Date <= doDnia)
            .OrderBy(d => d.DataDostawy).ThenBy(d => d.IdDostawy).ToList();
    }

    public static List<WydanieDto> WydaniaZaOkres(HttpContext c, DateTime od, DateTime doDnia)
    {
        return Lista<WydanieDto>(c).Where(w => w.DataPosilku.Date >= od && w.DataPosilku.Date <= doDnia)
            .OrderBy(w => w.DataPosilku).ThenBy(w => w.Typ).ThenBy(w => w.IdDostawy).ToList();
    }

    public static DostawcyDto Dostawca(HttpContext c, int identDostawcy)
    {
        return Lista<DostawcyDto>(c).FirstOrDefault(d => d.IdentDostawcy == identDostawcy);
    }

    // ---- Pomocnicze ----

    /// <summary>
    /// Nowy obiekt typu TDo z wartościami pól o tych samych nazwach z obiektu z.
    /// </summary>
    public static TDo Kopia<TDo>(object z) where TDo : new()
    {
        TDo r = new TDo();
        foreach (var p in z.GetType().GetProperties())
            typeof(TDo).GetProperty(p.Name)?.SetValue(r, p.GetValue(z));
        return r;
    }

    public static bool WOkresie(DateTime? d, DateTime od, DateTime doDnia, bool zNull)
    {
        return d == null ? zNull : d.Value.Date >= od && d.Value.Date <= doDnia;
    }

}
