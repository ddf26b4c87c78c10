// Stand-in for the program's web service: parameters, the entity record, categories, CPV
// categories, products and their extra data, category shares, the IŻŻ product table, portion
// weights, norm groups and norms, meal groups, meal definitions, head counts, linked meals and
// framework contracts with their CPV-WZZ codes.
using ObiadekKlasyDto.Klient;
using static SerwerWebApi.Tabele;

namespace SerwerWebApi;

/// <summary>
/// Punkty końcowe słowników, produktów, grup i definicji posiłków oraz umów ramowych.
/// Tam, gdzie wystarcza wzór wspólny (lista, obiekt, dopisz, zmień, usuń), służy MapTabela;
/// pozostałe (klucze w ścieżce, filtry, sumy, kaskady) są napisane tutaj.
/// </summary>
public static class Slowniki
{
    private const string P = "/api/ObiadekKlient/";

    public static void MapSlowniki(this WebApplication app)
    {
        MapParametryPodmioty(app);
        MapKategorieProdukty(app);
        MapGrupyPosilki(app);
        MapUmowy(app);
    }

    private static void MapParametryPodmioty(WebApplication app)
    {
        app.MapTabela<ParametryDto>(P + "parametry", new[] { "Symbol" }, trasy: Trasy.Lista | Trasy.Dopisz | Trasy.Zmien | Trasy.Usun);
        app.MapGet(P + "parametry/{symbol}", (HttpContext c, string symbol) =>
            Jeden(Tabele.Lista<ParametryDto>(c).FirstOrDefault(x => Rowne(x.Symbol, symbol))));
        // Wartość jako napis JSON; nieznany symbol daje pusty tekst.
        app.MapGet(P + "parametryWartosc/{symbol}", (HttpContext c, string symbol) =>
            Results.Json(Tabele.Lista<ParametryDto>(c).FirstOrDefault(x => Rowne(x.Symbol, symbol))?.Wartosc ?? ""));
        // Zmiana wartości dopisuje parametr, którego jeszcze nie ma.
        app.MapPut(P + "parametryWartosc", (HttpContext c, ParametryDto r) =>
        {
            List<ParametryDto> t = Baza.Dla(c).Tabela<ParametryDto>();
            lock (t)
            {
                ParametryDto p = t.FirstOrDefault(x => Rowne(x.Symbol, r.Symbol));
                if (p == null)
                {
                    r.Podmiot = Baza.Dla(c).NrEwid;
                    t.Add(r);
                }
                else
                {
                    p.Wartosc = r.Wartosc;
                    p.Oper = r.Oper;
                    p.DataCzas = r.DataCzas;
                }
            }
            return Results.Ok();
        });

        // Podmioty: jeden rekord podmiotu z nagłówka NrEwid.
        app.MapGet(P + "podmiotyObiekt", (HttpContext c) => Jeden(Tabele.Lista<PodmiotyDto>(c).FirstOrDefault()));
        app.MapPut(P + "podmioty", (HttpContext c, PodmiotyDto r) =>
        {
            List<PodmiotyDto> t = Baza.Dla(c).Tabela<PodmiotyDto>();
            r.Podmiot = Baza.Dla(c).NrEwid;
            lock (t)
            {
                t.Clear();
                t.Add(r);
            }
            return Results.Ok();
        });
    }

    private static void MapKategorieProdukty(WebApplication app)
    {
        app.MapTabela<KategorieDto>(P + "kategorie", new[] { "IdKategorii" }, "IdKategorii");
        app.MapGet(P + "kategorieNr", (HttpContext c, int nr) =>
            Jeden(Tabele.Lista<KategorieDto>(c).FirstOrDefault(x => x.Nr == nr)));
        app.MapGet(P + "kategorieNazwa", (HttpContext c, string nazwa) =>
            Jeden(Tabele.Lista<KategorieDto>(c).FirstOrDefault(x => Rowne(x.Nazwa, nazwa))));

        app.MapTabela<KategorieCPVDto>(P + "kategorieCPV", new[] { "NrCpv" });

        app.MapTabela<ProduktyDto>(P + "produkty", new[] { "IdProduktu" }, "IdProduktu");
        // Do dostaw nie trafiają produkty oznaczone „pomijać na dostawach” w okresie obejmującym dziś.
        app.MapGet(P + "produktyDlaDostaw", (HttpContext c) =>
        {
            DateTime dzis = DateTime.Today;
            HashSet<int> pomijane = Tabele.Lista<ProduktyDodInfoDto>(c)
                .Where(d => d.PomijacNaDostawach && (d.DataOd == null || d.DataOd.Value.Date <= dzis) && (d.DataDo == null || d.DataDo.Value.Date >= dzis))
                .Select(d => d.IdProduktu).ToHashSet();
            return Results.Json(Tabele.Lista<ProduktyDto>(c).Where(p => !pomijane.Contains(p.IdProduktu)));
        });
        app.MapGet(P + "produktyCzyNazwa", (HttpContext c, string nazwa) =>
            Results.Json(Tabele.Lista<ProduktyDto>(c).Any(p => Rowne(p.Nazwa, nazwa))));
        // pelnaNazwa: cała nazwa równa; inaczej odPoczatku: nazwa zaczyna się od tekstu; inaczej zawiera go.
        app.MapGet(P + "produktyNazwa", (HttpContext c, string nazwa, bool pelnaNazwa, bool odPoczatku) =>
            Results.Json(Tabele.Lista<ProduktyDto>(c).Where(p => p.Nazwa != null && (pelnaNazwa ? Rowne(p.Nazwa, nazwa)
                : odPoczatku ? p.Nazwa.StartsWith(nazwa, StringComparison.OrdinalIgnoreCase)
                : p.Nazwa.Contains(nazwa, StringComparison.OrdinalIgnoreCase)))));
        app.MapGet(P + "produktyCPV", (HttpContext c, bool jestCPV) =>
            Results.Json(Tabele.Lista<ProduktyDto>(c).Where(p => string.IsNullOrEmpty(p.NrCpv) != jestCPV)));
        // Przed usunięciem kategorii CPV program zdejmuje ją ze wszystkich produktów.
        app.MapPut(P + "produktyCPV", (HttpContext c, string nrCPV) =>
        {
            Zmien<ProduktyDto>(c, p => Rowne(p.NrCpv, nrCPV), p => p.NrCpv = null);
            return Results.Ok();
        });
        app.MapGet(P + "produktyCPVWZZ", (HttpContext c, string idCPVWZZ) =>
            Results.Json(Tabele.Lista<ProduktyDto>(c).Where(p => Rowne(p.IdCpvwzz, idCPVWZZ))));
        // Wiersz na każdą parę kategoria-produkt z przydziału kategorii.
        app.MapGet(P + "produktyWgKategorii", (HttpContext c) =>
            Results.Json(Tabele.Lista<PrzydzialKategoriiDto>(c)
                .Join(Tabele.Lista<ProduktyDto>(c), k => k.IdProduktu, p => p.IdProduktu,
                    (k, p) => new ProduktyKategorieCPVDto { IdKategorii = k.IdKategorii, IdProduktu = p.IdProduktu, Nazwa = p.Nazwa, Zlozony = p.Zlozony })));

        app.MapTabela<ProduktyDodInfoDto>(P + "produktyDodInfo", new[] { "IdProduktu" });

        app.MapTabela<PrzydzialKategoriiDto>(P + "przydzialKategorii", new[] { "IdProduktu", "IdKategorii" });
        app.MapGet(P + "przydzialKategoriiProdukt", (HttpContext c, int idProduktu) =>
            Results.Json(Tabele.Lista<PrzydzialKategoriiDto>(c).Where(k => k.IdProduktu == idProduktu)));
        app.MapDelete(P + "przydzialKategoriiProdukt", (HttpContext c, int idProduktu) =>
        {
            Usun<PrzydzialKategoriiDto>(c, k => k.IdProduktu == idProduktu);
            return Results.Ok();
        });

        // Tabela produktów Instytutu Żywności i Żywienia: IdProduktu nadaje usługa.
        app.MapTabela<DefProdInstZywZywDto>(P + "defProdInstZywZyw", new[] { "IdProduktu" }, "IdProduktu", Trasy.Lista | Trasy.Dopisz | Trasy.Zmien);
        app.MapDelete(P + "defProdInstZywZyw/{idProduktu:int}", (HttpContext c, int idProduktu) =>
            Usun<DefProdInstZywZywDto>(c, d => d.IdProduktu == idProduktu) > 0 ? Results.Ok() : Results.NotFound());

        app.MapTabela<GramaturyDto>(P + "gramatury", new[] { "IdProduktu", "Typ" });
        app.MapGet(P + "gramaturyProdukt", (HttpContext c, int idProduktu) =>
            Results.Json(Tabele.Lista<GramaturyDto>(c).Where(g => g.IdProduktu == idProduktu)));
        app.MapDelete(P + "gramaturyProdukt", (HttpContext c, int idProduktu) =>
        {
            Usun<GramaturyDto>(c, g => g.IdProduktu == idProduktu);
            return Results.Ok();
        });
    }

    private static void MapGrupyPosilki(WebApplication app)
    {
        app.MapTabela<GrupyNormDto>(P + "grupyNorm", new[] { "GrupaNorm" });

        // Grupy posiłków: IdGrupy nadaje program (ostatni numer + 1); grupa inwentaryzacji ma -1.
        app.MapTabela<GrupyPosilkowDto>(P + "grupyPosilkow", new[] { "IdGrupy" });
        // Obie pytają, czy któraś grupa posiłków ma daną grupę norm.
        foreach (var (trasa, pole) in new[] { ("grupyPosilkowCzyGrupaNorm", "grupaNorm"), ("grupyPosilkowCzyNorma", "norma") })
            app.MapGet(P + trasa, (HttpContext c) => Results.Json(Tabele.Lista<GrupyPosilkowDto>(c).Any(g => Rowne(g.GrupaNorm, Tekst(c, pole)))));
        app.MapGet(P + "grupyPosilkowBezInwentaryzacji", (HttpContext c) =>
            Results.Json(Tabele.Lista<GrupyPosilkowDto>(c).Where(g => g.IdGrupy > 0)));
        app.MapGet(P + "grupyPosilkowOstatniNrGrupy", (HttpContext c) =>
            Results.Json(Tabele.Lista<GrupyPosilkowDto>(c).Where(g => g.IdGrupy > 0).Select(g => g.IdGrupy).DefaultIfEmpty(0).Max()));
        // Przejście na bazę techniczną: znikają wszystkie grupy i definicje posiłków.
        app.MapDelete(P + "grupyPosilkowWszystko", (HttpContext c) =>
        {
            Usun<DefPosilkowDto>(c, d => true);
            Usun<GrupyPosilkowDto>(c, g => true);
            return Results.Ok();
        });

        // Definicje posiłków: klucz Typ (short) nadaje program, w ścieżce przy odczycie i usuwaniu.
        app.MapTabela<DefPosilkowDto>(P + "defPosilkow", new[] { "Typ" }, trasy: Trasy.Lista | Trasy.Dopisz | Trasy.Zmien);
        app.MapGet(P + "defPosilkow/{typ:int}", (HttpContext c, int typ) =>
            Jeden(Tabele.Lista<DefPosilkowDto>(c).FirstOrDefault(d => d.Typ == typ)));
        app.MapDelete(P + "defPosilkow/{typ:int}", (HttpContext c, int typ) =>
            Usun<DefPosilkowDto>(c, d => d.Typ == typ) > 0 ? Results.Ok() : Results.NotFound());
        app.MapGet(P + "defPosilkowDajWszystkoGrupa/{idGrupy:int}", (HttpContext c, int idGrupy) =>
            Results.Json(Tabele.Lista<DefPosilkowDto>(c).Where(d => d.IdGrupy == idGrupy)));
        app.MapGet(P + "defPosilkowDajOstatniNrPosilku", (HttpContext c) =>
            Results.Json(Tabele.Lista<DefPosilkowDto>(c).Where(d => d.Typ > 0).Select(d => (int)d.Typ).DefaultIfEmpty(0).Max()));
        // Suma procentów dziennego spożycia posiłków grupy (w procentach, jak zapisuje program).
        app.MapGet(P + "defPosilkowDajSumeSpozyciaWGrupie/{idGrupy:int}", (HttpContext c, int idGrupy) =>
            Results.Json(Tabele.Lista<DefPosilkowDto>(c).Where(d => d.IdGrupy == idGrupy).Sum(d => d.ProcDziennegoSpozycia)));

        // Liczba osób na posiłkach grupy od daty: klucz (IdGrupyPosilkow, DataOd).
        app.MapGet(P + "defOsobNaPosilkach/{idGrupyPosilkow:int}", (HttpContext c, int idGrupyPosilkow) =>
            Results.Json(Tabele.Lista<DefOsobNaPosilkachDto>(c).Where(d => d.IdGrupyPosilkow == idGrupyPosilkow).OrderBy(d => d.DataOd)));
        app.MapPost(P + "defOsobNaPosilkach", (HttpContext c, DefOsobNaPosilkachDto r) =>
            Dopisz(c, r, x => x.IdGrupyPosilkow == r.IdGrupyPosilkow && x.DataOd.Date == r.DataOd.Date));
        app.MapPut(P + "defOsobNaPosilkach", (HttpContext c, DefOsobNaPosilkachDto r) =>
            Zastap(c, r, x => x.IdGrupyPosilkow == r.IdGrupyPosilkow && x.DataOd.Date == r.DataOd.Date) ?? Results.Ok());
        app.MapDelete(P + "defOsobNaPosilkach", (HttpContext c, int idGrupyPosilkow, string dataOd) =>
            Usun<DefOsobNaPosilkachDto>(c, d => d.IdGrupyPosilkow == idGrupyPosilkow && d.DataOd.Date == DataZ(dataOd)) > 0 ? Results.Ok() : Results.NotFound());

        // Posiłki powiązane: para (Typ1 = posiłek główny, wydawany z magazynu; Typ2 = powiązany).
        app.MapTabela<PosilkiPowiazaneDto>(P + "posilkiPowiazane", new[] { "Typ1", "Typ2" }, trasy: Trasy.Lista | Trasy.Dopisz | Trasy.Zmien | Trasy.Usun);
        app.MapGet(P + "posilkiPowiazane/{typ1:int}/{typ2:int}", (HttpContext c, int typ1, int typ2) =>
            Jeden(Tabele.Lista<PosilkiPowiazaneDto>(c).FirstOrDefault(p => p.Typ1 == typ1 && p.Typ2 == typ2)));
        app.MapGet(P + "posilkiPowiazane/{typ:int}", (HttpContext c, int typ) =>
            Results.Json(Powiazania(Tabele.Lista<PosilkiPowiazaneDto>(c), typ)));
        app.MapGet(P + "posilkiPowiazaneDnia/{typ:int}/{dzien}", (HttpContext c, int typ, string dzien) =>
            Results.Json(Powiazania(Tabele.Lista<PosilkiPowiazaneDto>(c)
                .Where(p => p.DataOd.Date <= DataZ(dzien) && (p.DataDo == null || p.DataDo.Value.Date >= DataZ(dzien))), typ)));
        app.MapDelete(P + "posilkiPowiazane/{typ:int}", (HttpContext c, int typ) =>
        {
            Usun<PosilkiPowiazaneDto>(c, p => p.Typ1 == typ || p.Typ2 == typ);
            return Results.Ok();
        });
    }

    private static void MapUmowy(WebApplication app)
    {
        // Umowy ramowe: IdUmowy w ścieżce bez kodowania, więc może zawierać '/'.
        app.MapGet(P + "umowaRamowa", (HttpContext c, string dataOd, string dataDo) =>
        {
            IEnumerable<UmowyRamoweDto> umowy = Tabele.Lista<UmowyRamoweDto>(c);
            // Z zakresem dat: umowy obowiązujące choć przez część okresu.
            if (!string.IsNullOrEmpty(dataOd) && !string.IsNullOrEmpty(dataDo))
                umowy = umowy.Where(u => (u.DataOd == null || u.DataOd.Value.Date <= DataZ(dataDo)) && (u.DataDo == null || u.DataDo.Value.Date >= DataZ(dataOd)));
            return Results.Json(umowy);
        });
        app.MapGet(P + "umowaRamowa/{**idUmowy}", (HttpContext c, string idUmowy) =>
            Jeden(Tabele.Lista<UmowyRamoweDto>(c).FirstOrDefault(u => Rowne(u.IdUmowy, idUmowy))));
        app.MapPost(P + "umowaRamowa", (HttpContext c, UmowyRamoweDto r) =>
            Dopisz(c, r, x => Rowne(x.IdUmowy, r.IdUmowy)));
        app.MapPut(P + "umowaRamowa", (HttpContext c, UmowyRamoweDto r) =>
            Zastap(c, r, x => Rowne(x.IdUmowy, r.IdUmowy)) ?? Results.Ok());
        // Usunięcie umowy usuwa też jej powiązania z kodami CPV-WZZ.
        app.MapDelete(P + "umowaRamowa", (HttpContext c, string idUmowy) =>
        {
            if (Usun<UmowyRamoweDto>(c, u => Rowne(u.IdUmowy, idUmowy)) == 0)
                return Results.NotFound();
            Usun<UmowyCPVWZZDto>(c, u => Rowne(u.IdUmowy, idUmowy));
            return Results.Ok();
        });

        app.MapTabela<UmowyCPVWZZDto>(P + "umowyCPVWZZ", new[] { "IdUmowy", "IdCpvwzz" });
        app.MapGet(P + "umowyCPVWZZUmowa", (HttpContext c, string idUmowy) =>
            Results.Json(Tabele.Lista<UmowyCPVWZZDto>(c).Where(u => Rowne(u.IdUmowy, idUmowy))));
        app.MapGet(P + "umowyCPVWZZIdCPVWZZ", (HttpContext c, string idCPVWZZ) =>
            Results.Json(Tabele.Lista<UmowyCPVWZZDto>(c).Where(u => Rowne(u.IdCpvwzz, idCPVWZZ))));
    }

    /// <summary>
    /// Grupa powiązań posiłku tak, jak czyta ją program: element 0 to posiłek główny (Typ1,
    /// IdGrupy1), dalej po jednym elemencie na posiłek powiązany, z tym posiłkiem w Typ1/IdGrupy1.
    /// Pusta, gdy posiłek nie jest powiązany.
    /// </summary>
    private static PosilkiPowiazaneDto[] Powiazania(IEnumerable<PosilkiPowiazaneDto> pary, int typ)
    {
        List<PosilkiPowiazaneDto> l = pary.ToList();
        PosilkiPowiazaneDto para = l.FirstOrDefault(p => p.Typ1 == typ) ?? l.FirstOrDefault(p => p.Typ2 == typ);
        if (para == null)
            return Array.Empty<PosilkiPowiazaneDto>();
        List<PosilkiPowiazaneDto> grupa = l.Where(p => p.Typ1 == para.Typ1).OrderBy(p => p.Typ2).ToList();
        return grupa.Take(1).Select(p => Jako(p, p.Typ1, p.IdGrupy1))
            .Concat(grupa.Select(p => Jako(p, p.Typ2, p.IdGrupy2))).ToArray();
    }

    private static PosilkiPowiazaneDto Jako(PosilkiPowiazaneDto p, short typ1, int idGrupy1) => new PosilkiPowiazaneDto
    {
        Podmiot = p.Podmiot, Typ1 = typ1, IdGrupy1 = idGrupy1, Typ2 = p.Typ2, IdGrupy2 = p.IdGrupy2,
        DataOd = p.DataOd, DataDo = p.DataDo, Oper = p.Oper, DataCzas = p.DataCzas
    };

    private static bool Rowne(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
}
