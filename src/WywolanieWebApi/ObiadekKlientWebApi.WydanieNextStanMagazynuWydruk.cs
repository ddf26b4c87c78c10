/*
 * Client calls for WydanieNext records, StanMagazynu and StanPoczKonc arrays, printouts, norm
 * figures, a database check and the WydanieNaPosilki post. Each method gets its own HttpClient
 * from GetHttpClient using the caller's pIdObiadek and pId. It sends one request under
 * ObiadekApiBaseAddress and reads the JSON body with ReadAsJsonAsync. Failures surface in three
 * ways: WydanieNext_DajObiekt returns null, and Wydruk shows a message box. The remaining methods
 * throw ApplicationException on a non-success status and let transport exceptions pass through.
 * Dates go into query strings as yyyy-MM-dd, so the time of day never reaches the service.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using AspNetCore.Http.Extensions;
using ObiadekKlasyDto.Klient;
using ObiadekKlasyDto.Klasy;

namespace Obiadek43.WywolanieWebApi
{
    partial class ObiadekKlientWebApi
    {

        public static async Task<WydanieNextDto> WydanieNext_DajObiekt(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp, int pIdProduktu)
        {
            HttpClient client = GetHttpClient(pIdObiadek, pId);
            // The empty catch also swallows the ApplicationException thrown below. A failed
            // status, a network error and an unreadable body therefore all end in the null return
            // after the finally block.
            try
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieNextObiekt?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}&idProduktu={pIdProduktu}");
                if (response.IsSuccessStatusCode == true)
                {
                    return await response.Content.ReadAsJsonAsync<WydanieNextDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (WydanieNext_DajObiekt)");
                }
            }
            catch  { }
            finally
            {
                // Runs on every path, including the early return of the parsed object, so the
                // client is always cancelled and disposed here.
                client.CancelPendingRequests();
                client.Dispose();
            }
            return null;
       }

        public static async Task<WydanieNextDto[]> WydanieNext_DajWszystko(string pIdObiadek, int pId)
        {
            // The using block disposes the client even when the ApplicationException leaves the
            // method; unlike WydanieNext_DajObiekt, errors reach the caller.
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieNext");
                if (response.IsSuccessStatusCode == true)
                {
                    return await response.Content.ReadAsJsonAsync<WydanieNextDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (WydanieNext_DajWszystko)");
                }
            }
        }

        public static async Task<WydanieNextDto[]> WydanieNext_DlaPosilku(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                // Same filter as WydanieNext_DajObiekt without the product id, so it returns every
                // matching row as an array instead of one object.
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieNextDlaPosilku?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}");
                if (response.IsSuccessStatusCode == true)
                {
                    return await response.Content.ReadAsJsonAsync<WydanieNextDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (WydanieNext_DlaPosilkuProduktu)");
                }
            }
        }

        public static async Task<StanMagazynu[]> DajStanMagazynuNaDzien(string pIdObiadek, int pId, DateTime dostawyDoDnia, DateTime wydaniaDoDnia)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                
                // Deliveries and issues are cut off by two separate dates, so the caller can count
                // them up to different days.
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/stanMagazynuNaDzien?" + "&dostawyDoDnia=" + dostawyDoDnia.ToString("yyyy-MM-dd") + "&wydaniaDoDnia=" + wydaniaDoDnia.ToString("yyyy-MM-dd"));
                if (response.IsSuccessStatusCode == true)
                {
                    return await response.Content.ReadAsJsonAsync<StanMagazynu[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Funkcja StanMagazynuNaDzien)");
                }
            }
        }

        public static async Task<StanPoczKonc[]> DajStanPoczKonc(string pIdObiadek, int pId, DateTime odDnia, DateTime doDnia, int idProduktu = 0)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                
                // idProduktu is always sent; when the caller omits it, the value 0 goes out in the
                // query.
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/stanPoczatkowyKoncowy?" + "&dataOD=" + odDnia.ToString("yyyy-MM-dd") + "&DataDO=" + doDnia.ToString("yyyy-MM-dd") + "&idProduktu=" + idProduktu.ToString()) ;
                if (response.IsSuccessStatusCode == true)
                {
                    return await response.Content.ReadAsJsonAsync<StanPoczKonc[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Funkcja StanPoczatkowyKoncowy)");
                }
            }
        }

        public static async Task Wydruk(string pIdObiadek, int id, System.Xml.XmlDocument parametry, string plikWynikowy)
        {
            HttpClient client = GetHttpClient(pIdObiadek, id);
            try
            {
                // parametry.OuterXml is sent serialized as a JSON string, not as a raw XML body.
                var response = await client.PostAsJsonAsync(ObiadekApiBaseAddress + "/Wydruk", parametry.OuterXml);
                // Checked before File.Create, so a non-success status throws into the catch
                // without touching any file already at plikWynikowy.
                response.EnsureSuccessStatusCode();
                
                // File.Create replaces any existing file at that path. The response bytes are then
                // copied into it unchanged.
                using (FileStream fs = File.Create(plikWynikowy))
                {
                    using (Stream resStr = await response.Content.ReadAsStreamAsync())
                    {
                        await resStr.CopyToAsync(fs);
                    }
                }
            }
            catch (Exception exc)
            {
                // The error is shown to the user and not rethrown. The caller's await completes
                // normally and cannot tell whether the file was written.
                MessageBox.Show(exc.Message);
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }
        public static async Task<WykonanieNormyWgKategorii[]> funWykonanieNormyWgKategoriiNadzien(string pIdObiadek, int pId, DateTime naDzien, int pGrupaPosilkow)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                
                // Same request shape as funSkladnikiNormaWykonanie: a day plus a meal-group
                // number, with an array as the result.
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/funWykonanieNormyWgKategorii?" + "&naDzien=" + naDzien.ToString("yyyy-MM-dd") + "&grupaPosilkow=" + pGrupaPosilkow.ToString());
                if (response.IsSuccessStatusCode == true)
                {
                    return await response.Content.ReadAsJsonAsync<WykonanieNormyWgKategorii[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Funkcja WykonanieNormyWgKategoriiNaDzien)");
                }
            }
        }

        public static async Task<SkladnikiNormaWykonanie[]> funSkladnikiNormaWykonanie(string pIdObiadek, int pId, DateTime naDzien, int pGrupaPosilkow)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {

                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/funSkladnikiNormaWykonanie?" + "&naDzien=" + naDzien.ToString("yyyy-MM-dd") + "&grupaPosilkow=" + pGrupaPosilkow.ToString());
                if (response.IsSuccessStatusCode == true)
                {
                    return await response.Content.ReadAsJsonAsync<SkladnikiNormaWykonanie[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Funkcja SkladnikiNormaWykonanie)");
                }
            }
        }

        public static async Task funSprawdzenieBazy(string pIdObiadek, int pId)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                
                // PUT with no body; only the status code matters, and nothing is read back.
                HttpResponseMessage response = await client.PutAsync(ObiadekApiBaseAddress + "/funSprawdzenieBazy", null);
                if (response.IsSuccessStatusCode == false)
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Funkcja SprawdzenieBazy)");
                }
            }
        }

        public static async Task WydanieNaPosilki(string pIdObiadek, int pId, ObiadekKlasyDto.Klasy.DaneDoWydania pDaneDoWydania)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PostAsJsonAsync(ObiadekApiBaseAddress + "/wydanieNaPosilki", pDaneDoWydania);
                if (response.IsSuccessStatusCode == true)
                {
                    // A success status alone does not mean the issue went through. The service
                    // returns a JSON string that is empty or whitespace on success and holds error
                    // text otherwise. For example, a returned text X becomes the message "Błąd
                    // wydania: X".
                    string ret = await response.Content.ReadAsJsonAsync<string>();
                    if (string.IsNullOrWhiteSpace(ret) == false)
                    {
                        throw new ApplicationException("Błąd wydania: " + ret);
                    }
                }
                else
                {
                    throw new ApplicationException("Wydanie nie powiodło się (WydanieNaPosilki (1)).");
                }
            }
        }


    }
}
