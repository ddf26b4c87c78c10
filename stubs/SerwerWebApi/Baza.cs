// Stand-in for the program's web service: the in-memory data of each entity (NrEwid header)
// and the generic record endpoints shared by the tables.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using ObiadekKlasyDto.Klient;

namespace SerwerWebApi;

/// <summary>
/// Dane jednego podmiotu: tabele rekordów według typu DTO. Zakładana przy pierwszym wywołaniu
/// z tym, co ma nowa baza usługi (plik BazaPoczatkowa.json).
/// </summary>
public class Baza
{
    private static readonly ConcurrentDictionary<int, Baza> bazy = new();

    private readonly Dictionary<Type, object> tabele = new();

    public int NrEwid { get; private set; }

    /// <summary>
    /// Baza podmiotu z nagłówka NrEwid żądania.
    /// </summary>
    public static Baza Dla(HttpContext c)
    {
        int.TryParse(c.Request.Headers["NrEwid"], out int nr);
        return bazy.GetOrAdd(nr, Nowa);
    }

    /// <summary>
    /// Nowa baza podmiotu: parametry, rekord podmiotu, grupy norm z normami i tabela IŻŻ z pliku.
    /// </summary>
    private static Baza Nowa(int nr)
    {
        Baza b = new Baza { NrEwid = nr };
        DanePoczatkowe d = JsonSerializer.Deserialize<DanePoczatkowe>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "BazaPoczatkowa.json")),
            new JsonSerializerOptions(JsonSerializerDefaults.Web) { ReadCommentHandling = JsonCommentHandling.Skip });
        b.Wstaw(d.Parametry);
        b.Wstaw(d.Podmioty);
        b.Wstaw(d.GrupyNorm);
        b.Wstaw(d.Normy);
        b.Wstaw(d.DefProdInstZywZyw);
        return b;
    }

    private void Wstaw<T>(List<T> rekordy)
    {
        foreach (T r in rekordy)
            typeof(T).GetProperty("Podmiot")?.SetValue(r, NrEwid);
        tabele[typeof(T)] = rekordy;
    }

    private class DanePoczatkowe
    {
        public List<ParametryDto> Parametry { get; set; }
        public List<PodmiotyDto> Podmioty { get; set; }
        public List<GrupyNormDto> GrupyNorm { get; set; }
        public List<NormyDto> Normy { get; set; }
        public List<DefProdInstZywZywDto> DefProdInstZywZyw { get; set; }
    }

    public List<T> Tabela<T>()
    {
        lock (tabele)
        {
            if (!tabele.TryGetValue(typeof(T), out object t))
                tabele[typeof(T)] = t = new List<T>();
            return (List<T>)t;
        }
    }
}

/// <summary>
/// Wspólne punkty końcowe tabel: lista, jeden rekord według klucza z zapytania, dopisanie,
/// zmiana (rekord wskazany przez pola klucza w treści) i usunięcie według klucza z zapytania.
/// </summary>
public static class Tabele
{
    /// <summary>
    /// GET {sciezka}, GET {sciezka}Obiekt?klucz…, POST i PUT {sciezka}, DELETE {sciezka}?klucz….
    /// Gdy podano pole licznika, dopisanie z wartością 0 nadaje kolejny numer (max + 1).
    /// </summary>
    public static void MapTabela<T>(this WebApplication app, string sciezka, string[] klucz, string licznik = null) where T : class
    {
        PropertyInfo[] pola = klucz.Select(k => typeof(T).GetProperty(k)).ToArray();
        PropertyInfo podmiot = typeof(T).GetProperty("Podmiot");

        app.MapGet(sciezka, (HttpContext c) => Results.Json(Lista<T>(c)));
        app.MapGet(sciezka + "Obiekt", (HttpContext c) =>
        {
            T r = Znajdz<T>(c, pola);
            return r == null ? Results.NotFound() : Results.Json(r);
        });
        app.MapPost(sciezka, (HttpContext c, T r) =>
        {
            List<T> t = Baza.Dla(c).Tabela<T>();
            lock (t)
            {
                if (licznik != null && Convert.ToInt32(typeof(T).GetProperty(licznik).GetValue(r)) == 0)
                    typeof(T).GetProperty(licznik).SetValue(r, t.Select(x => Convert.ToInt32(typeof(T).GetProperty(licznik).GetValue(x))).DefaultIfEmpty(0).Max() + 1);
                if (t.Any(x => RowneKlucze(x, r, pola)))
                    return Results.Conflict();
                podmiot?.SetValue(r, Baza.Dla(c).NrEwid);
                t.Add(r);
            }
            return Results.Json(r);
        });
        app.MapPut(sciezka, (HttpContext c, T r) =>
        {
            List<T> t = Baza.Dla(c).Tabela<T>();
            lock (t)
            {
                int i = t.FindIndex(x => RowneKlucze(x, r, pola));
                if (i < 0)
                    return Results.NotFound();
                podmiot?.SetValue(r, Baza.Dla(c).NrEwid);
                t[i] = r;
            }
            return Results.Ok();
        });
        app.MapDelete(sciezka, (HttpContext c) =>
        {
            List<T> t = Baza.Dla(c).Tabela<T>();
            lock (t)
                return t.RemoveAll(x => ZgodnyZZapytaniem(c, x, pola)) > 0 ? Results.Ok() : Results.NotFound();
        });
    }

    public static List<T> Lista<T>(HttpContext c)
    {
        List<T> t = Baza.Dla(c).Tabela<T>();
        lock (t)
            return t.ToList();
    }

    public static T Znajdz<T>(HttpContext c, PropertyInfo[] pola) where T : class
    {
        return Lista<T>(c).FirstOrDefault(x => ZgodnyZZapytaniem(c, x, pola));
    }

    private static bool RowneKlucze<T>(T a, T b, PropertyInfo[] pola)
    {
        return pola.All(p => Tekst(p.GetValue(a)) == Tekst(p.GetValue(b)));
    }

    private static bool ZgodnyZZapytaniem<T>(HttpContext c, T r, PropertyInfo[] pola)
    {
        return pola.All(p => string.Equals(Tekst(p.GetValue(r)), c.Request.Query[p.Name].ToString(), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Wartość pola tak, jak klient zapisuje ją w adresie (daty yyyy-MM-dd).
    /// </summary>
    public static string Tekst(object v)
    {
        return v switch
        {
            null => "",
            DateTime d => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => v.ToString()
        };
    }

    public static IResult Jeden(object r) => r == null ? Results.NotFound() : Results.Json(r);

    public static string Tekst(HttpContext c, string nazwa) => c.Request.Query[nazwa].ToString();
    public static int Int(HttpContext c, string nazwa) => int.Parse(c.Request.Query[nazwa].ToString(), CultureInfo.InvariantCulture);
    public static bool Bool(HttpContext c, string nazwa) => bool.Parse(c.Request.Query[nazwa].ToString());
    public static DateTime DataZ(string s) => DateTime.ParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture);

    /// <summary>
    /// Data z parametru zapytania w formacie yyyy-MM-dd.
    /// </summary>
    public static DateTime Data(HttpContext c, string nazwa)
    {
        return DataZ(c.Request.Query[nazwa].ToString());
    }
}
