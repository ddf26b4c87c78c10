using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using AspNetCore.Http.Extensions;
using Obiadek43.ObiadekAPI;

namespace Obiadek43.WywolanieWebApi
{
    class ObiadekWebApi
    {
        private static string ObiadekApiBaseAddress => System.Configuration.ConfigurationManager.AppSettings["AdresUslugi"] + "/obiadek";
        /// <summary>
        /// Every request carries IdObiadek and NrEwid headers taken from the arguments. Each call
        /// gets a new client and handler, and the caller must dispose the client.
        /// </summary>
        private static HttpClient GetHttpClient(string IdObiadek, int NrEwid)
        {
            // https://github.com/dotnet/corefx/issues/13254
            var handler = new HttpClientHandler() {AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate };
            HttpClient client = null;
            client = new HttpClient(handler);
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Accept-Encoding is set explicitly to deflate and gzip, which matches what the
            // handler decompresses, so content arrives already decoded.
            client.DefaultRequestHeaders.AcceptEncoding.Clear();
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            client.DefaultRequestHeaders.Add("IdObiadek", IdObiadek);
            client.DefaultRequestHeaders.Add("NrEwid", NrEwid.ToString());
            return client;
        }

        /// <summary>
        /// Returns null both on a non-success status and on any exception, and the caller cannot
        /// tell the two apart.
        /// </summary>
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

        /// <summary>
        /// The response is never checked and all errors are swallowed, so this call never reports
        /// failure.
        /// </summary>
        public static async Task ZapiszAktywnosc(string haslo, int id)
        {
            HttpClient client = GetHttpClient(haslo, id);
            try
            {
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + @"/aktywnosc");
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        /// <summary>
        /// Returns an empty string on a non-success status or any error, so an empty result means
        /// no identifier was obtained.
        /// </summary>
        public static async Task<string> DajIdentyfikator(string haslo, int id, int kodBlik)
        {
            HttpClient client = GetHttpClient(haslo, id);
            try
            {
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

    }
}
