/*
 * Thin asynchronous wrappers over a remote HTTP API for the PosilkiNext, PosilkiPowiazane,
 * Produkty, ProduktyDodInfo and PrzydzialKategorii routes. Each method builds its own HttpClient
 * from the two identifying arguments through GetHttpClient and sends one request to a route under
 * ObiadekApiBaseAddress. It releases that client before returning. Read methods deserialize the
 * JSON body into a DTO array, a single DTO or a bool, and write methods send the DTO as JSON and
 * check only the status. Two error contracts coexist: most methods throw ApplicationException on a
 * non-success status and let transport exceptions pass through unchanged, while the single-object
 * getters and two list getters swallow every exception and return null. Apart from reading
 * ObiadekApiBaseAddress, the methods keep no state of their own.
 */
using AspNetCore.Http.Extensions;
using ObiadekKlasyDto.Klient;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obiadek43.WywolanieWebApi
{
    internal partial class ObiadekKlientWebApi
    {

        #region POSILKI NEXT 


        /// <summary>
        /// Fetches PosilkiNext records for one day. The date is formatted as yyyy-MM-dd, so its
        /// time of day is dropped: a DateTime at 14:30 and one at midnight on the same day send the
        /// same query. A non-success status becomes ApplicationException, while a network failure
        /// surfaces as the HttpClient's own exception, not wrapped.
        /// </summary>
        public static async Task<PosilkiNextDto[]> PosilkiNext_NaDzien(string pIdObiadek, int pId, DateTime pDataPosilku)
        {
            // The using block disposes the client on every exit, including when the
            // ApplicationException below is thrown.
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($"{ObiadekApiBaseAddress}/posilkiNextNaDzien?dataPosilku={pDataPosilku:yyyy-MM-dd}");
                if (response.IsSuccessStatusCode)
                {
                    // The read is awaited before control leaves the using block, so the body is
                    // fully read while the client is still alive.
                    return await response.Content.ReadAsJsonAsync<PosilkiNextDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (PosilkiNext_NaDzien)");
                }
            }
        }

        /// <summary>
        /// Same as PosilkiNext_NaDzien with the group id added as a second query parameter; group
        /// 7, for example, appends "&amp;idGrupyPosilkow=7" after the date.
        /// </summary>
        public static async Task<PosilkiNextDto[]> PosilkiNext_NaDzienGrupa(string pIdObiadek, int pId, DateTime pDataPosilku, int pIdGrupy)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($"{ObiadekApiBaseAddress}/posilkiNextNaDzienGrupa?dataPosilku={pDataPosilku:yyyy-MM-dd}&idGrupyPosilkow={pIdGrupy}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiNextDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (PosilkiNext_NaDzienGrupa)");
                }
            }
        }

        /// <summary>
        /// Sends a DELETE with only the date in the query, time of day dropped as above. Nothing is
        /// returned, so success shows only as the absence of an exception, and which records go is
        /// decided by the server.
        /// </summary>
        public static async Task PosilkiNext_UsunDoDaty(string pIdObiadek, int pId, DateTime pDataPosilku)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/posilkiNextDoDaty?dataPosilku={pDataPosilku:yyyy-MM-dd}");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (PosilkiNext_UsunDoDaty).");
                }
            }
        }

        #endregion


        #region POSILKI POWIĄZANE


        /// <summary>
        /// Gets the single PosilkiPowiazane entry for the pair typ1/typ2, both sent as path
        /// segments; 3 and 5 give "/posilkiPowiazane/3/5". Once the client exists, an error status,
        /// a transport failure and an unreadable body all end in the empty catch, and the method
        /// returns null. A null result covers every one of these cases.
        /// </summary>
        public static async Task<PosilkiPowiazaneDto> PosilkiPowiazaneDajObiekt(string pIdObiadek, int pId, short typ1, short typ2)
        {
            // The client is created before the try, so an exception from GetHttpClient itself
            // still reaches the caller; after that, the finally block is the only place the client
            // is released.
            HttpClient client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var response = await client.GetAsync($"{ObiadekApiBaseAddress}/posilkiPowiazane/{typ1}/{typ2}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiPowiazaneDto>();
                }
                else
                {
                    // This throw is caught by the empty catch just below, so its only effect is to
                    // jump to the null return.
                    throw new ApplicationException("Funkcja nie powiodła się (PosilkiPowiazaneDajObiekt)");
                }
            }
            catch
            {

            }
            finally
            {
                // Runs on success and failure alike, after any awaited read has finished, and
                // always before Dispose.
                client.CancelPendingRequests();
                client.Dispose();
            }
            // Reached only when the try block threw; a successful read returns from inside the
            // try.
            return null;
        }

        /// <summary>
        /// Gets every PosilkiPowiazane entry; unlike PosilkiPowiazaneDajObiekt, failures propagate
        /// as exceptions instead of becoming null.
        /// </summary>
        public static async Task<PosilkiPowiazaneDto[]> PosilkiPowiazaneDajWszystko(string pIdObiadek, int pId)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync(ObiadekApiBaseAddress + @"/posilkiPowiazane");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiPowiazaneDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (PosilkiPowiazaneDajWszystko)");
                }
            }
        }

        /// <summary>
        /// Posts the DTO as JSON to the same route that PosilkiPowiazaneDajWszystko reads. The
        /// response body is not read, so the caller gets nothing back beyond success or an
        /// exception.
        /// </summary>
        public static async Task PosilkiPowiazaneDopisz(string pIdObiadek, int pId, PosilkiPowiazaneDto posilkiPowiazaneDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.PostAsJsonAsync<PosilkiPowiazaneDto>(ObiadekApiBaseAddress + @"/posilkiPowiazane", posilkiPowiazaneDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Dopisywanie nie udało się (PosilkiPowiazane).");
                }
            }
        }

        /// <summary>
        /// Same route as PosilkiPowiazaneDopisz but sent as PUT; no key goes into the URL, so the
        /// entry to change is identified only by what the DTO carries.
        /// </summary>
        public static async Task PosilkiPowiazaneZmien(string pIdObiadek, int pId, PosilkiPowiazaneDto posilkiPowiazaneDto)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.PutAsJsonAsync<PosilkiPowiazaneDto>(ObiadekApiBaseAddress + @"/posilkiPowiazane", posilkiPowiazaneDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (PosilkiPowiazane).");
                }
            }
        }

        /// <summary>
        /// Deletes one pair, with typ1 and typ2 in the query string, as in "?typ1=3&amp;typ2=5".
        /// PosilkiPowiazaneUsunDlaPosilku instead deletes by typ1 alone through a path segment.
        /// </summary>
        public static async Task PosilkiPowiazaneUsun(string pIdObiadek, int pId, short typ1, short typ2)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/posilkiPowiazane?typ1={typ1}&typ2={typ2}");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (PosilkiPowiazane).");
                }
            }
        }

        /// <summary>
        /// Lists entries for one typ1 via "/posilkiPowiazane/{typ1}", the same URL that
        /// PosilkiPowiazaneUsunDlaPosilku sends DELETE to. It follows the swallow-and-return-null
        /// pattern of PosilkiPowiazaneDajObiekt, so callers must handle a null array as well as an
        /// empty one.
        /// </summary>
        public static async Task<PosilkiPowiazaneDto[]> PosilkiPowiazaneDoPosilku(string pIdObiadek, int pId, short typ1)
        {
            HttpClient client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var response = await client.GetAsync($"{ObiadekApiBaseAddress}/posilkiPowiazane/{typ1}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiPowiazaneDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (PosilkiPowiazaneDoPosilku)");
                }
            }
            catch
            {

            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Narrows PosilkiPowiazaneDoPosilku to one day through the separate "posilkiPowiazaneDnia"
        /// route, with the date as a yyyy-MM-dd path segment after typ1. For typ1 4, the path is
        /// "/posilkiPowiazaneDnia/4/" followed by the date. Failures likewise end as null.
        /// </summary>
        public static async Task<PosilkiPowiazaneDto[]> PosilkiPowiazaneDoPosilkuWDniu(string pIdObiadek, int pId, short typ1, DateTime dzien)
        {
            HttpClient client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var response = await client.GetAsync($"{ObiadekApiBaseAddress}/posilkiPowiazaneDnia/{typ1}/{dzien:yyyy-MM-dd}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiPowiazaneDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (PosilkiPowiazaneDoPosilkuWDniu)");
                }
            }
            catch
            {

            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Removes all entries for typ1 with a DELETE on the path form. A GET on this same URL,
        /// through PosilkiPowiazaneDoPosilku, reads the entries this call targets.
        /// </summary>
        public static async Task PosilkiPowiazaneUsunDlaPosilku(string pIdObiadek, int pId, short typ1)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/posilkiPowiazane/{typ1}");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (PosilkiPowiazaneUsunDlaPosilku).");
                }
            }
        }

        #endregion


        #region PRODUKTY

        /// <summary>
        /// Returns the deserialized response body, not the argument passed in, so any values the
        /// server fills in reach the caller only through the returned object.
        /// </summary>
        public static async Task<ProduktyDto> Produkty_Dopisz(string pIdObiadek, int pId, ProduktyDto produktDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.PostAsJsonAsync<ProduktyDto>(ObiadekApiBaseAddress + @"/produkty", produktDto);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDto>();
                }
                else
                {
                    throw new ApplicationException("Dopisywanie nie udało się (Produkty_Dopisz).");
                }
            }
        }

        /// <summary>
        /// PUT with no key in the URL; the product to update is identified only by the contents of
        /// the DTO.
        /// </summary>
        public static async Task Produkty_Modyfikuj(string pIdObiadek, int pId, ProduktyDto produktyDto)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.PutAsJsonAsync<ProduktyDto>(ObiadekApiBaseAddress + @"/produkty", produktyDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (Produkty_Modyfikuj).");
                }
            }
        }

        /// <summary>
        /// Deletes by product id in the query; id 12 gives "/produkty?idProduktu=12".
        /// </summary>
        public static async Task Produkty_Usun(string pIdObiadek, int pId, int pIdProduktu)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/produkty?idProduktu={pIdProduktu}");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (Produkty_Usun).");
                }
            }
        }

        /// <summary>
        /// Reads one product from "produktyObiekt" with the id in the query. Like the other
        /// single-object getters here, any failure after the client is built yields null instead of
        /// an exception.
        /// </summary>
        public static async Task<ProduktyDto> Produkty_DajObiekt(string pIdObiadek, int pId, int pIdProduktu)
        {
            HttpClient client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var response = await client.GetAsync($"{ObiadekApiBaseAddress}/produktyObiekt?idProduktu={pIdProduktu}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Produkty_DajObiekt)");
                }
            }
            catch
            {

            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return null;
        }

       

        /// <summary>
        /// Fetches all products from "/produkty", the same route that Produkty_Dopisz and
        /// Produkty_Modyfikuj write to.
        /// </summary>
        public static async Task<ProduktyDto[]> Produkty_DajWszystko(string pIdObiadek, int pId)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($@"{ObiadekApiBaseAddress}/produkty");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Produkty_DajWszystko)");
                }
            }
        }
        /// <summary>
        /// Reads the list served at "produktyZDostawami"; no filter parameter is sent, so which
        /// products appear is decided by the server.
        /// </summary>
        public static async Task<ProduktyDto[]> Produkty_DajZDostawami(string pIdObiadek, int pId)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($@"{ObiadekApiBaseAddress}/produktyZDostawami");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Produkty_DajZDostawami)");
                }
            }
        }
        /// <summary>
        /// Same shape as Produkty_DajZDostawami against "produktyDlaDostaw"; the two differ only by
        /// route and error text.
        /// </summary>
        public static async Task<ProduktyDto[]> Produkty_DajDlaDostaw(string pIdObiadek, int pId)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($@"{ObiadekApiBaseAddress}/produktyDlaDostaw");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Produkty_DajDlaDostaw)");
                }
            }
        }

        /// <summary>
        /// Any failure, whether a network error, an error status or an unreadable body, throws, so
        /// false always means "symbol not in use".
        /// </summary>
        public static async Task<bool>  Produkty_CzyIstniejeSymbol(string pIdObiadek, int pId, string pSymbol)
        {
            HttpClient client = GetHttpClient(pIdObiadek, pId);
            try
            {
                // The symbol is percent-escaped so characters such as &, # or spaces stay inside
                // the query value. A null symbol makes EscapeDataString throw.
                var response = await client.GetAsync(ObiadekApiBaseAddress + @"/produktyCzySymbol?symbol=" + Uri.EscapeDataString(pSymbol));
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Produkty_CzyIstniejeSymbol)");
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        /// <summary>
        /// Same contract as Produkty_CzyIstniejeSymbol: every failure throws, a null name too.
        /// </summary>
        public static async Task<bool> Produkty_CzyIstniejeNazwa(string pIdObiadek, int pId, string pNazwa)
        {
            HttpClient client = GetHttpClient(pIdObiadek, pId);
            try
            {
                // Uses the same escaping as the symbol check, so a name like "a&b" is sent as
                // "a%26b" and reaches the server as one value rather than splitting the query.
                var response = await client.GetAsync($@"{ObiadekApiBaseAddress}/produktyCzyNazwa?nazwa=" + Uri.EscapeDataString(pNazwa));
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();

                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Produkty_CzyIstniejeNazwa)");
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }


        /// <summary>
        /// The two flags are written with bool.ToString, so they reach the query as "True" or
        /// "False". For example, ("abc", true, false) yields
        /// "nazwa=abc&amp;pelnaNazwa=True&amp;odPoczatku=False". A null name makes EscapeDataString
        /// throw ArgumentNullException before any request, and the using block still disposes the
        /// client.
        /// </summary>
        public static async Task<ProduktyDto[]> Produkty_Nazwa(string pIdObiadek, int pId, string pNazwa, bool pDokładneDopasowanie, bool pOdPoczatku)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($@"{ObiadekApiBaseAddress}/produktyNazwa?nazwa={Uri.EscapeDataString(pNazwa)}&pelnaNazwa={pDokładneDopasowanie}&odPoczatku={pOdPoczatku}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Produkty_Nazwa)");
                }
            }
        }

        /// <summary>
        /// Filters products by the jestCPV flag, which is sent as "True" or "False".
        /// </summary>
        public static async Task<ProduktyDto[]> Produkty_CPV(string pIdObiadek, int pId, bool pJestCPV)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($@"{ObiadekApiBaseAddress}/produktyCPV?jestCPV={pJestCPV}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Produkty_CPV)");
                }
            }
        }

        /// <summary>
        /// Issues a PUT whose only payload is a JSON-serialized empty string, with the CPV number
        /// escaped in the query. Only the status is checked and the response body is not read.
        /// </summary>
        public static async Task Produkty_UsunCPV(string pIdObiadek, int pId, string pIdCPV)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.PutAsJsonAsync<string>(ObiadekApiBaseAddress + @"/produktyCPV?nrCPV=" + Uri.EscapeDataString(pIdCPV), "");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (Produkty_UsunCPV).");
                }
            }
        }

        /// <summary>
        /// The CPVWZZ id is a string and is escaped, so reserved characters stay inside the value;
        /// a null id throws ArgumentNullException before the request.
        /// </summary>
        public static async Task<ProduktyDto[]> Produkty_CPVWZZ(string pIdObiadek, int pId, string pIdCPVWZZ)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync(ObiadekApiBaseAddress + @"/produktyCPVWZZ?idCPVWZZ=" + Uri.EscapeDataString(pIdCPVWZZ));
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Produkty_CPVWZZ)");
                }
            }
        }

        

        /// <summary>
        /// Unlike the other product listings, elements are ProduktyKategorieCPVDto. The method
        /// takes no filter, so the whole set comes back in one call and an error status throws.
        /// </summary>
        public static async Task<ProduktyKategorieCPVDto[]> Produkty_WgKategorii(string pIdObiadek, int pId)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($@"{ObiadekApiBaseAddress}/produktyWgKategorii");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyKategorieCPVDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Produkty_WgKategorii)");
                }
            }
        }

        /// <summary>
        /// Products of one category, selected by integer id in the query; 9 gives "?idKategorii=9".
        /// </summary>
        public static async Task<ProduktyDto[]> Produkty_DlaKategorii(string pIdObiadek, int pId, int pIdKategorii)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($@"{ObiadekApiBaseAddress}/produktyDlaKategorii?idKategorii={pIdKategorii}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Produkty_DlaKategorii)");
                }
            }
        }


        #endregion


        #region PRODUKTY DODATKOWE INFORMACJE


        /// <summary>
        /// Mirrors Produkty_Dopisz on the "produktyDodInfo" route and likewise returns the
        /// deserialized response body rather than the argument.
        /// </summary>
        public static async Task<ProduktyDodInfoDto> ProduktyDodInfo_Dopisz(string pIdObiadek, int pId, ProduktyDodInfoDto produktDodInfoDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.PostAsJsonAsync<ProduktyDodInfoDto>(ObiadekApiBaseAddress + @"/produktyDodInfo", produktDodInfoDto);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDodInfoDto>();
                }
                else
                {
                    throw new ApplicationException("Dopisywanie nie udało się (ProduktyDodInfo_Dopisz).");
                }
            }
        }

        /// <summary>
        /// PUT with the key carried only inside the DTO, as in Produkty_Modyfikuj.
        /// </summary>
        public static async Task ProduktyDodInfo_Modyfikuj(string pIdObiadek, int pId, ProduktyDodInfoDto produktyDodInfoDto)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.PutAsJsonAsync<ProduktyDodInfoDto>(ObiadekApiBaseAddress + @"/produktyDodInfo", produktyDodInfoDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (ProduktyDodInfo_Modyfikuj).");
                }
            }
        }

        /// <summary>
        /// Keyed by a product id in the query, the same parameter name Produkty_Usun sends, so
        /// ProduktyDodInfo entries are addressed per product.
        /// </summary>
        public static async Task ProduktyDodInfo_Usun(string pIdObiadek, int pId, int pIdProduktu)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/produktyDodInfo?idProduktu={pIdProduktu}");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (ProduktyDodInfo_Usun).");
                }
            }
        }

        /// <summary>
        /// Single-entry read that returns null on any failure after client creation, matching
        /// Produkty_DajObiekt, so the result must be checked for null before use.
        /// </summary>
        public static async Task<ProduktyDodInfoDto> ProduktyDodInfo_DajObiekt(string pIdObiadek, int pId, int pIdProduktu)
        {
            HttpClient client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var response = await client.GetAsync($"{ObiadekApiBaseAddress}/produktyDodInfoObiekt?idProduktu={pIdProduktu}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDodInfoDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (ProduktyDodInfo_DajObiekt)");
                }
            }
            catch
            {

            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Whole ProduktyDodInfo list; unlike ProduktyDodInfo_DajObiekt, errors throw instead of
        /// returning null.
        /// </summary>
        public static async Task<ProduktyDodInfoDto[]> ProduktyDodInfo_DajWszystko(string pIdObiadek, int pId)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.GetAsync($@"{ObiadekApiBaseAddress}/produktyDodInfo");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ProduktyDodInfoDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (ProduktyDodInfo_DajWszystko)");
                }
            }
        }

        #endregion


        #region PRZYDZIAŁ KATEGORII


        /// <summary>
        /// Posts an assignment as JSON. Nothing is returned, so the stored result cannot be read
        /// back from this call.
        /// </summary>
        public static async Task PrzydzialKategorii_Dopisz(string pIdObiadek, int pId, PrzydzialKategoriiDto pPrzydzialKategoriiDto)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.PostAsJsonAsync<PrzydzialKategoriiDto>(ObiadekApiBaseAddress + @"/przydzialKategorii", pPrzydzialKategoriiDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Dopisywanie nie udało się (PrzydzialKategorii_Dopisz).");
                }
            }
        }

        /// <summary>
        /// PUT on the same route as PrzydzialKategorii_Dopisz; which assignment changes is
        /// determined only by the DTO contents.
        /// </summary>
        public static async Task PrzydzialKategorii_Modyfikuj(string pIdObiadek, int pId, PrzydzialKategoriiDto pPrzydzialKategoriiDto)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.PutAsJsonAsync<PrzydzialKategoriiDto>(ObiadekApiBaseAddress + @"/przydzialKategorii", pPrzydzialKategoriiDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (PrzydzialKategorii_Modyfikuj).");
                }
            }
        }

        /// <summary>
        /// An assignment is addressed by the pair of product id and category id, both in the query;
        /// product 12 and category 9 give "?idProduktu=12&amp;idKategorii=9".
        /// </summary>
        public static async Task PrzydzialKategorii_Usun(string pIdObiadek, int pId, int pIdProduktu, int pIdKategorii)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                var response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/przydzialKategorii?idProduktu={pIdProduktu}&idKategorii={pIdKategorii}");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (PrzydzialKategorii_Usun).");
                }
            }
        }


        #endregion

    }
}
