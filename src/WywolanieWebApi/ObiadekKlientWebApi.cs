/*
 * Wraps a REST service for meal definitions, product settings and deliveries in static async
 * methods. Each method builds its own HttpClient through GetHttpClient, sends one GET, POST, PUT
 * or DELETE to a URL built from the configured service address, and disposes the client before
 * returning. Every request carries the caller's string and number as the IdObiadek and NrEwid
 * headers, so those two arguments must be passed on each call. Bodies are sent and read as JSON
 * through the AspNetCore.Http.Extensions helpers. On failure, some methods throw
 * ApplicationException, while others catch every exception and return null or zero.
 */
using ObiadekKlasyDto;
using ObiadekKlasyDto.Klient;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using AspNetCore.Http.Extensions;
using System.Net;

namespace Obiadek43.WywolanieWebApi
{
    partial class ObiadekKlientWebApi
    {
        // Adres usługi z ustawienia "AdresUslugi" (App.config), czytany przy każdym wywołaniu.
        private static string ObiadekApiBaseAddress => System.Configuration.ConfigurationManager.AppSettings["AdresUslugi"] + "/ObiadekKlient";

        #region Utwórz instancję klienta Http

        /// <summary>
        /// Creates a new client for a single call. The caller owns it and must dispose it. The
        /// HttpClient(handler) constructor takes ownership of the handler by default, so disposing
        /// the client also disposes the handler made here. Nothing is shared between calls, so the
        /// identifying headers set for one caller never appear on another caller's requests.
        /// </summary>
        private static HttpClient GetHttpClient(string IdObiadek, int NrEwid)
        {
            // With automatic decompression, replies compressed with gzip or deflate reach
            // ReadAsJsonAsync as plain JSON, and no method below has to unpack the content.
            var httpClientHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            };

            HttpClient client = null;

            client = new HttpClient(httpClientHandler);
            // The Accept header asks the service for JSON, the only format the ReadAsJsonAsync
            // calls below can parse.
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Advertising deflate and gzip works together with the handler's decompression: the
            // service may compress its reply, and the handler expands it before any method reads
            // the content.
            client.DefaultRequestHeaders.AcceptEncoding.Clear();
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            // The two identifying headers go on every request this client sends. Every public
            // method passes its pId argument as NrEwid, converted to text with int.ToString.
            client.DefaultRequestHeaders.Add("IdObiadek", IdObiadek);
            client.DefaultRequestHeaders.Add("NrEwid", NrEwid.ToString());

            return client;


        }

        #endregion

        #region DefOsobNaPosilkachDto
        /// <summary>
        /// Fetches one record keyed by meal group and start date. The ApplicationException thrown
        /// for a non-success status is caught by the catch below, along with network and JSON
        /// errors. Callers therefore get null for every kind of failure and never an exception.
        /// </summary>
        public static async Task<DefOsobNaPosilkachDto> DefOsobNaPosilkachDajObiekt(string pIdObiadek, int pId, int pIdGrupyPosilkow, DateTime pDataOd)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);
            try
            {
                // The date is written as yyyy-MM-dd, so its time of day is dropped and two values
                // on the same day produce the same query. Group 3 gives idGrupyPosilkow=3 followed
                // by dataOd and the formatted day.
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}?idGrupyPosilkow={2}&dataOd={3}", ObiadekApiBaseAddress, "defOsobNaPosilkach", pIdGrupyPosilkow, pDataOd.ToString("yyyy-MM-dd")));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DefOsobNaPosilkachDto>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (DefOsobNaPosilkachDajObiekt)");
                }
            }
            catch
            {
                // Null here covers a non-success status, an unreachable service and unreadable
                // JSON alike. A caller cannot tell these apart from a service that returned a JSON
                // null.
                return null;
            }
            finally
            {
                // Runs on success, on failure and after the null return. It cancels anything still
                // outstanding on this client, then disposes the client together with its handler.
                client.CancelPendingRequests();
                client.Dispose();
            }
        }


        /// <summary>
        /// Unlike the single-record fetch, this method has no catch. A non-success status throws
        /// ApplicationException, transport or JSON errors propagate, and the using block disposes
        /// the client on every path. The group id goes in the path here, not the query.
        /// </summary>
        public static async Task<DefOsobNaPosilkachDto[]> DefOsobNaPosilkachDajWszystkoDlaGrupyPosilkow(string pIdObiadek, int pId, int pIdGrupyPosilkow)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "defOsobNaPosilkach", pIdGrupyPosilkow));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DefOsobNaPosilkachDto[]>();

                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (DefOsobNaPosilkachDajWszystkoDlaGrupy)");
                }
            }
        }


        /// <summary>
        /// Sends the DTO as a JSON POST body. Only the status code is checked and the reply content
        /// is never read, so success just means the service answered with a 2xx status.
        /// </summary>
        public static async Task DefOsobNaPosilkachDopisz(string pIdObiadek, int pId, DefOsobNaPosilkachDto pDefOsobNaPosilkachDto)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PostAsJsonAsync(ObiadekApiBaseAddress + "/defOsobNaPosilkach", pDefOsobNaPosilkachDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Dopisywanie nie udało się (DefOsobNaPosilkach).");
                }
            }
        }


        /// <summary>
        /// Same contract as the insert but uses PUT with the whole object as the body. A
        /// non-success status throws and the reply is discarded.
        /// </summary>
        public static async Task DefOsobNaPosilkachZmien(string pIdObiadek, int pId, DefOsobNaPosilkachDto pDefOsobNaPosilkachDto)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                //  Aktualizacja obiektu
                HttpResponseMessage response = await client.PutAsJsonAsync<DefOsobNaPosilkachDto>(ObiadekApiBaseAddress + "/defOsobNaPosilkach", pDefOsobNaPosilkachDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (DefOsobNaPosilkach).");
                }
            }
        }

        /// <summary>
        /// Deletes by the same group and start-date pair that DefOsobNaPosilkachDajObiekt reads
        /// with. Both values go in the query string, and the date is formatted yyyy-MM-dd, which
        /// drops its time of day.
        /// </summary>
        public static async Task DefOsobNaPosilkachUsun(string pIdObiadek, int pId, int pIdGrupyPosilkow, DateTime pDataOd)
        {

            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                //  Usuń
                var response = await client.DeleteAsync(string.Format("{0}/{1}?&idGrupyPosilkow={2}&dataOd={3}", ObiadekApiBaseAddress, "defOsobNaPosilkach", pIdGrupyPosilkow, pDataOd.ToString("yyyy-MM-dd")));

                // A non-success status becomes an ApplicationException that reaches the caller.
                // The using block still disposes the client while the exception leaves.
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (DefOsobNaPosilkach).");
                }
            }



        }



        #endregion


        #region DefPosilkow

        /// <summary>
        /// POSTs a meal definition and checks only the status. Unlike DefProdInstZywZyw_Dopisz and
        /// Dostawy_Dopisz, it returns nothing read from the reply.
        /// </summary>
        public static async Task DefPosilkow_Dopisz(string pIdObiadek, int pId, DefPosilkowDto defPosilkowDto)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PostAsJsonAsync(ObiadekApiBaseAddress + "/defPosilkow", defPosilkowDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Dopisywanie nie udało się (DefPosilkow_Dopisz).");
                }
            }
        }

        /// <summary>
        /// PUTs the whole definition. Only the status is checked, and any non-success code throws
        /// ApplicationException to the caller.
        /// </summary>
        public static async Task DefPosilkow_Zmien(string pIdObiadek, int pId, DefPosilkowDto defPosilkowDto)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {

                HttpResponseMessage response = await client.PutAsJsonAsync(ObiadekApiBaseAddress + "/defPosilkow", defPosilkowDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (DefPosilkow_Zmien).");
                }
            }
        }

        /// <summary>
        /// The meal type number becomes the last path segment, so a short value of 2 yields a
        /// DELETE to defPosilkow/2.
        /// </summary>
        public static async Task DefPosilkow_Usun(string pIdObiadek, int pId, short typ)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.DeleteAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "defPosilkow", typ));

                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (DefPosilkow_Usun).");
                }
            }
            
        }

        /// <summary>
        /// Returns null for a non-success status, a transport failure or unreadable JSON. The catch
        /// below also takes the ApplicationException thrown inside the try.
        /// </summary>
        public static async Task<DefPosilkowDto> DefPosilkow_DajObiekt(string pIdObiadek, int pId, short typ)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);
            try
            {
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "defPosilkow", typ));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DefPosilkowDto>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (DefPosilkow_DajObiekt)");
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }




        /// <summary>
        /// Lists every meal definition. A failure throws instead of returning null, so an empty
        /// array from the service and a failed call stay distinct to the caller.
        /// </summary>
        public static async Task<DefPosilkowDto[]> DefPosilkow_DajWszystko(string pIdObiadek, int pId)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/defPosilkow");

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DefPosilkowDto[]>();

                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (DefPosilkow_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Unlike DefPosilkow_DajWszystko, which throws, this group-filtered list turns every
        /// failure into null. Callers must check for null before iterating.
        /// </summary>
        public static async Task<DefPosilkowDto[]> DefPosilkow_DajWszystkoGrupa(string pIdObiadek, int pId, int idGrupy)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);

            try
            {
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "defPosilkowDajWszystkoGrupa", idGrupy));
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DefPosilkowDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (DefPosilkow_DajWszystkoGrupa)");
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        /// <summary>
        /// Returns 0 when the server reports 0 (no meals yet); a failed call throws.
        /// </summary>
        public static async Task<int> DefPosilkow_DajOstatniNrPosilku(string pIdObiadek, int pId)
        {
            // There is no catch here, so the ApplicationException and any exception from the
            // request reach the caller, after the finally block has disposed the client.
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);
            try
            {
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/defPosilkowDajOstatniNrPosilku");

                if (response.IsSuccessStatusCode)
                {
                    // The body is read as a bare JSON number deserialized to int.
                    return await response.Content.ReadAsJsonAsync<int>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (DefPosilkow_DajOstatniNrPosilku");
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }


        /// <summary>
        /// Fetches a decimal total for a group. The result starts at zero and the catch resets it
        /// to zero, so a failed call and a genuine zero total both return 0M.
        /// </summary>
        public static async Task<decimal> DefPosilkow_DajSumeSpozyciaWGrupie(string pIdObiadek, int pId, int idGrupy)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);
            decimal wynik = 0M;

            try
            {
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "defPosilkowDajSumeSpozyciaWGrupie", idGrupy));

                if (response.IsSuccessStatusCode)
                {
                    // The reply is a bare JSON number read as decimal. It is stored in wynik
                    // rather than returned directly, so success and failure leave by the same
                    // return below.
                    wynik = await response.Content.ReadAsJsonAsync<decimal>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (DefPosilkow_DajSumeSpozyciaWGrupie");
                }
            }
            catch
            {
                wynik = 0M;
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }

            // Reached after the finally block has disposed the client. Holds either the
            // deserialized total or the zero set by the catch.
            return wynik;
        }


        #endregion

        #region DefProdInstZywZyw

        /// <summary>
        /// Returns the object deserialized from the service's reply, not the argument passed in.
        /// Any values the service sets on insert are visible only on the returned copy.
        /// </summary>
        public static async Task<DefProdInstZywZywDto> DefProdInstZywZyw_Dopisz(string pIdObiadek, int pId, DefProdInstZywZywDto defProdInstZywZywDto)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PostAsJsonAsync(ObiadekApiBaseAddress + "/defProdInstZywZyw", defProdInstZywZywDto);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DefProdInstZywZywDto>();
                }
                else
                {
                    throw new ApplicationException("Dopisywanie nie udało się (DefProdInstZywZyw_Dopisz).");
                }
            }
        }

        /// <summary>
        /// PUTs the whole object and checks only the status. A non-success code throws
        /// ApplicationException, and the reply body is ignored.
        /// </summary>
        public static async Task DefProdInstZywZyw_Zmien(string pIdObiadek, int pId, DefProdInstZywZywDto defProdInstZywZywDto)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                //  Aktualizacja obiektu
                HttpResponseMessage response = await client.PutAsJsonAsync(ObiadekApiBaseAddress + "/defProdInstZywZyw", defProdInstZywZywDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (DefProdInstZywZyw_Zmien).");
                }
            }
        }

        /// <summary>
        /// The product id becomes the last path segment of the DELETE, so product 12 sends
        /// defProdInstZywZyw/12.
        /// </summary>
        public static async Task DefProdInstZywZyw_Usun(string pIdObiadek, int pId, int pIdProduktu)
        {

            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.DeleteAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "defProdInstZywZyw", pIdProduktu));

                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (DefProdInstZywZyw_Usun).");
                }
            }
        }

        /// <summary>
        /// Lists every record. A non-success status throws rather than yielding null, and the using
        /// block disposes the client on both paths.
        /// </summary>
        public static async Task<DefProdInstZywZywDto[]> DefProdInstZywZyw_DajWszystko(string pIdObiadek, int pId)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/defProdInstZywZyw");

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DefProdInstZywZywDto[]>();

                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (DefProdInstZywZyw_DajWszystko)");
                }
            }
        }



        #endregion

        #region Dostawy

        /// <summary>
        /// Like DefProdInstZywZyw_Dopisz, returns the delivery deserialized from the reply. Callers
        /// that need values set by the service should use the returned object, not their argument.
        /// </summary>
        public static async Task<DostawyDto> Dostawy_Dopisz(string pIdObiadek, int pId, DostawyDto dostawyDto)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PostAsJsonAsync(ObiadekApiBaseAddress + "/dostawy", dostawyDto);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyDto>();
                }
                else
                {
                    throw new ApplicationException("Dopisywanie nie udało się (Dostawy_Dopisz).");
                }
            }
        }

        /// <summary>
        /// PUTs the whole delivery. Only the status is checked, and any non-success code throws
        /// ApplicationException.
        /// </summary>
        public static async Task Dostawy_Zmien(string pIdObiadek, int pId, DostawyDto dostawyDto)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                //  Aktualizacja obiektu
                HttpResponseMessage response = await client.PutAsJsonAsync(ObiadekApiBaseAddress + "/dostawy", dostawyDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (Dostawy_Zmien).");
                }
            }
        }

        /// <summary>
        /// Deletes by delivery id placed as the last path segment. A non-success status throws to
        /// the caller.
        /// </summary>
        public static async Task Dostawy_Usun(string pIdObiadek, int pId, int idDostawy)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.DeleteAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "dostawy", idDostawy));

                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (Dostawy_Usun).");
                }
            }
        }

        /// <summary>
        /// Returns null for every failure, including a non-success status, because the catch also
        /// takes the ApplicationException thrown inside the try.
        /// </summary>
        public static async Task<DostawyDto> Dostawy_DajObiekt(string pIdObiadek, int pId, int idDostawy)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);
            try
            {
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "dostawy", idDostawy));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyDto>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawy_DajObiekt)");
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        /// <summary>
        /// Lists every delivery. Failures throw instead of returning null, matching the other list
        /// methods that use a using block.
        /// </summary>
        public static async Task<DostawyDto[]> Dostawy_DajWszystko(string pIdObiadek, int pId)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/dostawy");

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyDto[]>();

                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Dostawy_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// The period goes as two path segments, start then end, each formatted yyyy-MM-dd. Nothing
        /// here checks that the start comes before the end, so swapped arguments are sent swapped.
        /// </summary>
        public static async Task<DostawyDto[]> Dostawy_ZaOkres(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/dostawy/" + pDataOd.ToString("yyyy-MM-dd") + "/" + pDataDo.ToString("yyyy-MM-dd"));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyDto[]>();

                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Dostawy_ZaOkres)");
                }
            }
        }

        /// <summary>
        /// Same kind of period query as Dostawy_ZaOkres, but all three values go in the query
        /// string next to the product id. A non-success status throws.
        /// </summary>
        public static async Task<DostawyDto[]> Dostawy_ProduktZaOkres(string pIdObiadek, int pId, int pIdProduktu, DateTime pDataOd, DateTime pDataDo)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}?idProduktu={2}&dataOd={3}&dataDo={4}", ObiadekApiBaseAddress, "dostawyProduktZaOkres", pIdProduktu, pDataOd.ToString("yyyy-MM-dd"), pDataDo.ToString("yyyy-MM-dd")));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyDto[]>();

                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Dostawy_ProduktZaOkres)");
                }
            }
        }

        /// <summary>
        /// Returns null for a non-success status, a transport failure or unreadable JSON. The
        /// service's own JSON null also comes back as null, so a null result does not say which
        /// case occurred.
        /// </summary>
        public static async Task<DostawyDto> Dostawy_OstatniaDostawaProduktu(string pIdObiadek, int pId, int idProduktu)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);
            try
            {
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "dostawyOstatniaDostawaProduktu", idProduktu));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyDto>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawy_OstatniaDostawaProduktu)");
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }


        /// <summary>
        /// A failed call throws, so a service outage never reads as "no deliveries exist".
        /// </summary>
        public static async Task<bool> Dostawy_CzyIstniejeDlaProduktu(string pIdObiadek, int pId, int idProduktu)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);
            try
            {
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "dostawyCzyIstniejeDlaProduktu", idProduktu));

                if (response.IsSuccessStatusCode)
                {
                    // The reply is read as a bare JSON boolean. There is no catch, so any failure
                    // before this point reaches the caller after the finally block runs.
                    return await response.Content.ReadAsJsonAsync<bool>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawy_CzyIstniejeDlaProduktu)");
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }


        /// <summary>
        /// Same as the product check (a failed call throws), here keyed by the supplier identifier.
        /// </summary>
        public static async Task<bool> Dostawy_CzyIstniejeDlaDostawcy(string pIdObiadek, int pId, int pIdentDostawcy)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);
            try
            {
                // The supplier identifier becomes the last path segment, formatted as a plain
                // integer.
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}/{2}", ObiadekApiBaseAddress, "dostawyCzyIstniejeDlaDostawcy", pIdentDostawcy));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawy_CzyIstniejeDlaDostawcy)");
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        /// <summary>
        /// Same as the product check (a failed call throws), keyed by invoice text.
        /// </summary>
        public static async Task<bool> Dostawy_CzyIstniejeDlaFaktury(string pIdObiadek, int pId, string pFaktura)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);
            try
            {
                // Escaping keeps characters such as '/' or '?' in an invoice number inside a
                // single path segment. A null invoice makes EscapeDataString throw.
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/dostawyCzyIstniejeDlaFaktury/" + Uri.EscapeDataString(pFaktura));

                if (response.IsSuccessStatusCode)
                {
                    // The reply is read as a bare JSON boolean. Failures propagate, as in the
                    // other existence checks.
                    return await response.Content.ReadAsJsonAsync<bool>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawy_CzyIstniejeDlaFaktury)");
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }


        /// <summary>
        /// Returns 0M for every failure, just like DefPosilkow_DajSumeSpozyciaWGrupie. A zero here
        /// does not prove the service computed zero.
        /// </summary>
        public static async Task<decimal> Dostawy_WartoscCPVWZZ(string pIdObiadek, int pId, int pIdProduktu, DateTime pDataOd, DateTime pDataDo)
        {
            HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId);

            try
            {
                // Product id and both period bounds go as query parameters, with dates formatted
                // yyyy-MM-dd so their time of day is dropped.
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}?idProduktu={2}&dataOd={3}&dataDo={4}", ObiadekApiBaseAddress, "dostawyWartoscCPVWZZ", pIdProduktu, pDataOd.ToString("yyyy-MM-dd"), pDataDo.ToString("yyyy-MM-dd")));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<decimal>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawy_WartoscCPVWZZ");
                }
            }
            catch
            {
                return 0M;
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        /// <summary>
        /// Lists the deliveries of one product, passed as the idProduktu query parameter. A
        /// non-success status throws ApplicationException, and the using block disposes the client.
        /// </summary>
        public static async Task<DostawyDto[]> Dostawy_DajDlaProduktu(string pIdObiadek, int pId, int pIdProduktu)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}?idProduktu={2}", ObiadekApiBaseAddress, "dostawyDajDlaProduktu", pIdProduktu));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyDto[]>();

                }
                else
                {

                    throw new ApplicationException("Fukcja nie powiodła się (Dostawy_DajDlaProduktu)");



                }
            }
        }




        #endregion

        #region DostawyNazwa
        /// <summary>
        /// Lists deliveries for a period. The extra flag selects a sort order on the service side
        /// and goes in the query string as sortWgData.
        /// </summary>
        public static async Task<DostawyNazwaDto[]> DostawyNazwa_ZaOkres(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo, bool pSortWgDatadostDostawcaFakturaNazwa)
        {
            using (HttpClient client = ObiadekKlientWebApi.GetHttpClient(pIdObiadek, pId))
            {
                // bool.ToString writes the flag, so the query carries sortWgData=True or
                // sortWgData=False with a capital first letter. The two dates use yyyy-MM-dd.
                HttpResponseMessage response = await client.GetAsync(string.Format("{0}/{1}?dataOd={2}&dataDo={3}&sortWgData={4}", ObiadekApiBaseAddress, "dostawyNazwaZaOkres", pDataOd.ToString("yyyy-MM-dd"), pDataDo.ToString("yyyy-MM-dd"), pSortWgDatadostDostawcaFakturaNazwa));

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyNazwaDto[]>();

                }
                else
                {

                    // A non-success status throws, so callers never receive null from this list.
                    // Transport and JSON errors also propagate.
                    throw new ApplicationException("Fukcja nie powiodła się (DostawyNazwa_ZaOkres)");



                }
            }
        }

        #endregion






    }
}
