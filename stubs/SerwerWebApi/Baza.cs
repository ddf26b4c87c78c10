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
/// Trasy wspólnego wzoru tabeli: mapowane są tylko te, które wywołuje program.
/// </summary>
[Flags]
public enum Trasy { Lista = 1, Obiekt = 2, Dopisz = 4, Zmien = 8, Usun = 16, Wszystkie = 31 }

/// <summary>
/// Wspólne punkty końcowe tabel: lista, jeden rekord według klucza z zapytania, dopisanie,
/// zmiana (rekord wskazany przez pola klucza w treści) i usunięcie według klucza z zapytania;
/// pomocnicze dopisanie, zastąpienie, zmiana i usunięcie rekordów dla pozostałych punktów.
/// </summary>
public static class Tabele
{
    /// <summary>
    /// GET {sciezka}, GET {sciezka}Obiekt?klucz…, POST i PUT {sciezka}, DELETE {sciezka}?klucz…
    /// (te z trasy, domyślnie wszystkie). Gdy podano pole licznika, dopisanie z wartością 0 nadaje kolejny numer (max + 1).
    /// </summary>
    public static void MapTabela<T>(this WebApplication app, string sciezka, string[] klucz, string licznik = null, Trasy trasy = Trasy.Wszystkie) where T : class
    {
        PropertyInfo[] pola = klucz.Select(k => typeof(T).GetProperty(k)).ToArray();

        if (trasy.HasFlag(Trasy.Lista))
            app.MapGet(sciezka, (HttpContext c) => Results.Json(Lista<T>(c)));
        if (trasy.HasFlag(Trasy.Obiekt))
            app.MapGet(sciezka + "Obiekt", (HttpContext c) => Jeden(Lista<T>(c).FirstOrDefault(x => ZgodnyZZapytaniem(c, x, pola))));
        if (trasy.HasFlag(Trasy.Dopisz))
            app.MapPost(sciezka, (HttpContext c, T r) =>
            {
                List<T> t = Baza.Dla(c).Tabela<T>();
                lock (t)
                {
                    if (licznik != null && Convert.ToInt32(typeof(T).GetProperty(licznik).GetValue(r)) == 0)
                        typeof(T).GetProperty(licznik).SetValue(r, t.Select(x => Convert.ToInt32(typeof(T).GetProperty(licznik).GetValue(x))).DefaultIfEmpty(0).Max() + 1);
                    return Dopisz(c, r, x => RowneKlucze(x, r, pola));
                }
            });
        if (trasy.HasFlag(Trasy.Zmien))
            app.MapPut(sciezka, (HttpContext c, T r) => Zastap(c, r, x => RowneKlucze(x, r, pola)) ?? Results.Ok());
        if (trasy.HasFlag(Trasy.Usun))
            app.MapDelete(sciezka, (HttpContext c) => Usun<T>(c, x => ZgodnyZZapytaniem(c, x, pola)) > 0 ? Results.Ok() : Results.NotFound());
    }

    /// <summary>
    /// Dopisuje rekord r; 409, gdy tabela ma już rekord tenSam.
    /// </summary>
    public static IResult Dopisz<T>(HttpContext c, T r, Func<T, bool> tenSam)
    {
        List<T> t = Baza.Dla(c).Tabela<T>();
        lock (t)
        {
            if (t.Any(tenSam))
                return Results.Conflict();
            typeof(T).GetProperty("Podmiot")?.SetValue(r, Baza.Dla(c).NrEwid);
            t.Add(r);
        }
        return Results.Json(r);
    }

    /// <summary>
    /// Zastępuje rekord stary rekordem r; 404 gdy go nie ma, 409 gdy klucz r (nowy) ma już inny
    /// rekord, null gdy się udało.
    /// </summary>
    public static IResult Zastap<T>(HttpContext c, T r, Func<T, bool> stary, Func<T, bool> nowy = null)
    {
        List<T> t = Baza.Dla(c).Tabela<T>();
        lock (t)
        {
            int i = t.FindIndex(x => stary(x));
            if (i < 0)
                return Results.NotFound();
            if (nowy != null && t.Where((x, j) => j != i).Any(nowy))
                return Results.Conflict();
            typeof(T).GetProperty("Podmiot")?.SetValue(r, Baza.Dla(c).NrEwid);
            t[i] = r;
        }
        return null;
    }

    /// <summary>
    /// Zmienia na miejscu rekordy spełniające warunek.
    /// </summary>
    public static void Zmien<T>(HttpContext c, Func<T, bool> warunek, Action<T> zmiana)
    {
        List<T> t = Baza.Dla(c).Tabela<T>();
        lock (t)
            foreach (T x in t.Where(warunek))
                zmiana(x);
    }

    /// <summary>
    /// Usuwa rekordy spełniające warunek; zwraca ich liczbę.
    /// </summary>
    public static int Usun<T>(HttpContext c, Predicate<T> warunek)
    {
        List<T> t = Baza.Dla(c).Tabela<T>();
        lock (t)
            return t.RemoveAll(warunek);
    }

    public static List<T> Lista<T>(HttpContext c)
    {
        List<T> t = Baza.Dla(c).Tabela<T>();
        lock (t)
            return t.ToList();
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
