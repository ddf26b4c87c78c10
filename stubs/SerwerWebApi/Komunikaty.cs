// Stand-in for the program's web service: the vendor's notices to the entity, the entity's
// replies and the FAQ documents (part /api/obiadek). Notices and documents are the vendor's data,
// posted to the stand-in (POST komunikaty, POST qaPliki; see README); the program only reads them.
using ObiadekKlasyDto.Administrator;

namespace SerwerWebApi;

public static class Komunikaty
{
    public static void MapKomunikaty(this WebApplication app)
    {
        app.MapTabela<KomunikatyDto>("/api/obiadek/komunikaty", new[] { "DataKomunikatu", "Lp" }, "Lp", Trasy.Obiekt | Trasy.Dopisz);
        // Lista komunikatów podmiotu bez ich treści.
        app.MapGet("/api/obiadek/komunikatyPodmiotBezKomunikatu", (HttpContext c) =>
            Results.Json(Tabele.Lista<KomunikatyDto>(c).Select(k => new KomunikatyDto { DataKomunikatu = k.DataKomunikatu, Lp = k.Lp, TypKomunikatu = k.TypKomunikatu })));
        app.MapTabela<OdpowiedziDto>("/api/obiadek/odpowiedzi", new[] { "LpOdpowiedzi", "TematOdpowiedzi" }, trasy: Trasy.Obiekt | Trasy.Dopisz | Trasy.Zmien);
        app.MapTabela<QAPlikiDto>("/api/obiadek/qaPliki", new[] { "Symbol" }, trasy: Trasy.Lista | Trasy.Obiekt | Trasy.Dopisz);
    }
}
