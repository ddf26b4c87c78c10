/*
 * Calls the service's obiadek endpoints to fetch an ObiadekDto, record activity and exchange
 * kodBlik for an identifier. It also reads messages and help files and reads or saves replies.
 * GetHttpClient builds a fresh client for each call, with JSON and gzip/deflate negotiation and
 * two identification headers, and each method disposes that client when it finishes. DajObiadek
 * and the DajObiektLubNull readers swallow every exception and return null, while DajIdentyfikator
 * returns an empty string instead. The two Odpowiedzi writers throw ApplicationException on a
 * non-success status.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using AspNetCore.Http.Extensions;
using Obiadek43.ObiadekAPI;
using ObiadekKlasyDto.Administrator;

namespace Obiadek43.WywolanieWebApi
{
    class ObiadekWebApi
    {
        /// <summary>
        /// Evaluated on each access. If the AdresUslugi key is missing, only the relative
        /// "/obiadek" remains, which HttpClient rejects without a BaseAddress, so the catching
        /// methods return null.
        /// </summary>
        private static string ObiadekApiBaseAddress => System.Configuration.ConfigurationManager.AppSettings["AdresUslugi"] + "/obiadek";
        private static HttpClient GetHttpClient(string IdObiadek, int NrEwid)
        {
            // https://github.com/dotnet/corefx/issues/13254
            var handler = new HttpClientHandler() {AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate };
            HttpClient client = null;
            // The handler decompresses gzip and deflate bodies. The client owns it, so disposing
            // the client also disposes the handler.
            client = new HttpClient(handler);
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Accept-Encoding is reset to deflate and gzip, which are exactly the two methods the
            // handler decompresses.
            client.DefaultRequestHeaders.AcceptEncoding.Clear();
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            // Identification headers sent with every request. Callers pass their haslo argument as
            // IdObiadek, and NrEwid goes out as decimal text.
            client.DefaultRequestHeaders.Add("IdObiadek", IdObiadek);
            client.DefaultRequestHeaders.Add("NrEwid", NrEwid.ToString());
            return client;
        }

        public static async Task<ObiadekDto> DajObiadek(string haslo, int id)
        {
            HttpClient client = GetHttpClient(haslo, id);
            try
            {
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + @"/obiadek");
                if (response.IsSuccessStatusCode == true)
                {
                    ObiadekDto
                        obiekt = await response.Content.ReadAsJsonAsync<ObiadekDto>();
                    return obiekt;
                }
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return null;
        }

        public static async Task ZapiszAktywnosc(string haslo, int id)
        {
            HttpClient client = GetHttpClient(haslo, id);
            try
            {
                // The response is never inspected, and any exception is swallowed, so this call
                // never reports a failure to its caller.
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + @"/aktywnosc");
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        public static async Task<string> DajIdentyfikator(string haslo, int id, int kodBlik)
        {
            HttpClient client = GetHttpClient(haslo, id);
            try
            {
                // kodBlik is sent as the kodJednorazowy query value. Any failure ends in the
                // empty-string return below rather than null, so callers must test for empty.
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/identyfikator?kodJednorazowy={kodBlik}");
                if (response.IsSuccessStatusCode == true)
                {
                    string
                        ident = await response.Content.ReadAsJsonAsync<string>();
                    return ident;
                }
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return "";

        }


        #region Komunikaty, odpowiedzi i pliki pomocy
        /// <summary>
        /// Komunikaty dostawcy programu dla podmiotu, bez treści; null przy błędzie.
        /// </summary>
        public static async Task<KomunikatyDto[]> Komunikaty_PodmiotBezKomunikatu(string haslo, int id)
        {
            return await DajObiektLubNull<KomunikatyDto[]>(haslo, id, $"{ObiadekApiBaseAddress}/komunikatyPodmiotBezKomunikatu");
        }

        /// <summary>
        /// Jeden komunikat z treścią; null przy błędzie.
        /// </summary>
        public static async Task<KomunikatyDto> Komunikaty_DajObiekt(string haslo, int id, DateTime dataKomunikatu, int lp)
        {
            return await DajObiektLubNull<KomunikatyDto>(haslo, id, $"{ObiadekApiBaseAddress}/komunikatyObiekt?dataKomunikatu={dataKomunikatu:yyyy-MM-dd}&lp={lp}");
        }

        /// <summary>
        /// Wcześniejsza odpowiedź podmiotu na komunikat; null, gdy jej nie ma.
        /// </summary>
        public static async Task<OdpowiedziDto> Odpowiedzi_DajObiekt(string haslo, int id, int lpOdpowiedzi, string tematOdpowiedzi)
        {
            // tematOdpowiedzi is escaped for the query string, and a null topic is sent as an
            // empty value.
            return await DajObiektLubNull<OdpowiedziDto>(haslo, id, $"{ObiadekApiBaseAddress}/odpowiedziObiekt?lpOdpowiedzi={lpOdpowiedzi}&tematOdpowiedzi=" + Uri.EscapeDataString(tematOdpowiedzi ?? ""));
        }

        public static async Task Odpowiedzi_Dopisz(string haslo, int id, OdpowiedziDto odpowiedziDto)
        {
            using (HttpClient client = GetHttpClient(haslo, id))
            {
                // Posts to the same address that Odpowiedzi_Modyfikuj sends a PUT to; both throw
                // on a non-success status instead of returning null.
                HttpResponseMessage response = await client.PostAsJsonAsync($"{ObiadekApiBaseAddress}/odpowiedzi", odpowiedziDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (Odpowiedzi_Dopisz).");
            }
        }

        public static async Task Odpowiedzi_Modyfikuj(string haslo, int id, OdpowiedziDto odpowiedziDto)
        {
            using (HttpClient client = GetHttpClient(haslo, id))
            {
                HttpResponseMessage response = await client.PutAsJsonAsync($"{ObiadekApiBaseAddress}/odpowiedzi", odpowiedziDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Odpowiedzi_Modyfikuj).");
            }
        }

        /// <summary>
        /// Lista plików pomocy (symbol i opis); null przy błędzie.
        /// </summary>
        public static async Task<QAPlikiDto[]> QAPliki_Lista(string haslo, int id)
        {
            return await DajObiektLubNull<QAPlikiDto[]>(haslo, id, $"{ObiadekApiBaseAddress}/qaPliki");
        }

        /// <summary>
        /// Plik pomocy z zawartością; null przy błędzie.
        /// </summary>
        public static async Task<QAPlikiDto> QAPliki_Obiekt(string haslo, int id, string symbol)
        {
            return await DajObiektLubNull<QAPlikiDto>(haslo, id, $"{ObiadekApiBaseAddress}/qaPlikiObiekt?symbol=" + Uri.EscapeDataString(symbol));
        }

        /// <summary>
        /// Shared reader for the GET calls above. The class constraint permits the null return. A
        /// non-success status, a failed request or an unreadable body all end as null, and the
        /// client is cancelled and disposed on every path.
        /// </summary>
        private static async Task<T> DajObiektLubNull<T>(string haslo, int id, string url) where T : class
        {
            HttpClient client = GetHttpClient(haslo, id);
            try
            {
                HttpResponseMessage response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode == true)
                    return await response.Content.ReadAsJsonAsync<T>();
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return null;
        }
        #endregion
    }
}
