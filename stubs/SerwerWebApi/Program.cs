// Stand-in for the program's web service (the kitchen data service and the vendor's licence
// service), for running and testing the program on this machine. Data is kept in memory, one
// set per entity number (header NrEwid). Start:
//   dotnet run --project stubs/SerwerWebApi -- --urls http://127.0.0.1:5080
using SerwerWebApi;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

// Licencja: zastępnik zawsze odmawia, tak samo kod rejestracyjny.
app.MapGet("/api/obiadek/obiadek", () => Results.StatusCode(403));
app.MapGet("/api/obiadek/identyfikator", () => Results.StatusCode(403));
app.MapGet("/api/obiadek/aktywnosc", () => Results.Ok());

// Dostawcy, faktury, dostawy, posiłki, wydania i obliczenia na zapisanych danych.
app.MapMagazyn();
app.MapObliczenia();

app.MapKomunikaty();

// Słowniki, produkty, grupy i definicje posiłków, umowy ramowe.
app.MapSlowniki();

app.Run();
