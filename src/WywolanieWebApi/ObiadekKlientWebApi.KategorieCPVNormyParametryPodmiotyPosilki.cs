/*
 * Wraps the Obiadek web API for CPV categories, norms, parameters, the subject record, meals and
 * next meals, one static method per endpoint. Each method gets its own HttpClient from
 * GetHttpClient with the two identifiers, builds a URL on ObiadekApiBaseAddress, sends one request
 * and disposes the client before it returns. There are two error contracts. List reads, writes and
 * four of the five yes/no checks throw ApplicationException on a non-success status and let
 * transport errors through. The single-object and single-value reads and
 * PosilkiNext_CzyDataPosilku swallow every exception and return null or false.
 */
using AspNetCore.Http.Extensions;
using ObiadekKlasyDto.Klient;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obiadek43.WywolanieWebApi
{
    internal partial class ObiadekKlientWebApi
    {
        #region KATEGORIE_CPV
        /// <summary>
        /// Fetches one CPV category by its number. Every failure ends in null, so callers must test
        /// for null and cannot tell a failed status from a transport or parse error.
        /// </summary>
        public static async Task<KategorieCPVDto> KategorieCPV_DajObiekt(string pIdObiadek, int pId, string pNrCPV)
        {
            // The client is created outside the try so that the finally block can reach it. It
            // lives only for this one request.
            var client = GetHttpClient(pIdObiadek, pId);
            // The escape turns a value such as "a b/c" into "a%20b%2Fc", so it cannot break the
            // query. This line runs before the try, so a null pNrCPV throws ArgumentNullException
            // to the caller instead of giving null.
            var url = $"{ObiadekApiBaseAddress}/kategorieCPVObiekt?nrCPV=" + Uri.EscapeDataString(pNrCPV);
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    // A malformed body throws while it is deserialized, and the empty catch below
                    // turns that into null as well.
                    return await response.Content.ReadAsJsonAsync<KategorieCPVDto>();
                }
                else {
                    // This is thrown only to leave the try. The empty catch right below absorbs
                    // it, so this message never reaches a caller.
                    throw new ApplicationException("Funkcja nie powiodła się (KategorieCPV_DajObiekt)");                    
                }
            }
            catch { }
            finally
            {
                // This runs on every exit, including the return from inside the try.
                // CancelPendingRequests stops anything still outstanding on this client before
                // Dispose releases it.
                client.CancelPendingRequests();
                client.Dispose();
            }
            // Reached only after the catch has swallowed an exception, because a successful read
            // returns earlier.
            return null;
        }

        /// <summary>
        /// Returns the full CPV list, and unlike the single-object read its failures surface. The
        /// exception carries only the method name, with no status code or body, and the using block
        /// disposes the client on both paths.
        /// </summary>
        public static async Task<KategorieCPVDto[]> KategorieCPV_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/kategorieCPV";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<KategorieCPVDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (KategorieCPV_DajWszystko)");
                }
            }
        }

        public static async Task<KategorieCPVWartosciDto[]> KategorieCPV_WartosciWgKategorii(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                // Both bounds go out as yyyy-MM-dd, so the time of day is dropped. Two DateTime
                // values on the same calendar day produce an identical request.
                var url = $"{ObiadekApiBaseAddress}/kategorieCPVWartosciWgKategorii?dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<KategorieCPVWartosciDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (KategorieCPV_WartosciWgKategorii)");
                }
            }
        }

        #endregion KATEGORIE_CPV

        #region NORMY
        /// <summary>
        /// Adds a norm by POSTing the DTO as JSON to /normy. Normy_Modyfikuj sends the same DTO by
        /// PUT to the same path, so only the HTTP verb separates insert from update. Success is
        /// shown only by the absence of an exception, since no response body is read.
        /// </summary>
        public static async Task Normy_Dopisz(string pIdObiadek, int pId, NormyDto normyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/normy";
                var response = await client.PostAsJsonAsync(url, normyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (Normy_Dopisz).");
            }
        }

        public static async Task Normy_Modyfikuj(string pIdObiadek, int pId, NormyDto normyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/normy";
                var response = await client.PutAsJsonAsync(url, normyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Normy_Modyfikuj).");
            }
        }

        /// <summary>
        /// The norm is addressed by its int id in the query string, which needs no escaping. A
        /// non-success status throws.
        /// </summary>
        public static async Task Normy_Usun(string pIdObiadek, int pId, int pIdNormy)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/normy?idNormy={pIdNormy}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (Normy_Usun).");
            }
        }

        /// <summary>
        /// This method follows the same contract as KategorieCPV_DajObiekt and returns null on any
        /// failure. Because the key is an int, building the URL cannot throw on bad input the way a
        /// null string does there.
        /// </summary>
        public static async Task<NormyDto> Normy_DajObiekt(string pIdObiadek, int pId, int pIdNormy)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/normyObiekt?idNormy={pIdNormy}";
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<NormyDto>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (Normy_DajObiekt)");                    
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

        public static async Task<NormyDto[]> Normy_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/normy";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<NormyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Normy_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// The group name is escaped like the CPV number. Here the URL is built inside the using
        /// block, so a null pGrupaNorm throws ArgumentNullException and the client is still
        /// disposed.
        /// </summary>
        public static async Task<NormyDto[]> Normy_GrupaNorm(string pIdObiadek, int pId, string pGrupaNorm)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/normyGrupaNorm?grupaNorm=" + Uri.EscapeDataString(pGrupaNorm);
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<NormyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Normy_GrupaNorm)");
                }
            }
        }

        /// <summary>
        /// Reads a single JSON integer. This is a separate request from any later Normy_Dopisz, and
        /// nothing here reserves the value or passes it on.
        /// </summary>
        public static async Task<int> Normy_NastepnyId(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/normyNastepnyId";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<int>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Normy_NastepnyId)");
                }
            }
        }
        #endregion NORMY

        #region PARAMETRY
        /// <summary>
        /// The symbol becomes a path segment, so escaping keeps a "/" inside it as %2F instead of
        /// adding a segment. The URL is built before the try, so a null symbol throws
        /// ArgumentNullException and is not turned into null.
        /// </summary>
        public static async Task<ParametryDto> ParametryDajObiekt(string pIdObiadek, int pId, string pSymbol)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/parametry/" + Uri.EscapeDataString(pSymbol);
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ParametryDto>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (ParametryDajObiekt)");                    
                }
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            // Reached only after the empty catch has swallowed an exception.
            return null;
        }

        public static async Task<ParametryDto[]> ParametryDajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/parametry";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<ParametryDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (ParametryDajWszystko)");
                }
            }
        }

        /// <summary>
        /// ParametryDopisz and ParametryZmien form the insert and update pair for parameters. They
        /// POST and PUT the whole caller-built DTO to /parametry, and neither reads a response
        /// body.
        /// </summary>
        public static async Task ParametryDopisz(string pIdObiadek, int pId, ParametryDto pParametryDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/parametry";
                var response = await client.PostAsJsonAsync(url, pParametryDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (Parametry).");
            }
        }

        public static async Task ParametryZmien(string pIdObiadek, int pId, ParametryDto pParametryDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/parametry";
                var response = await client.PutAsJsonAsync(url, pParametryDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Parametry).");
            }
        }

        public static async Task ParametryUsun(string pIdObiadek, int pId, string pSymbol)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                // The symbol is escaped into the query string, and a null symbol throws
                // ArgumentNullException inside the using block.
                var url = $"{ObiadekApiBaseAddress}/parametry?&Symbol=" + Uri.EscapeDataString(pSymbol);
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (Parametry).");
            }
        }
        /// <summary>
        /// Returns the stored value for one symbol, deserialized from a JSON string, or null on any
        /// failure.
        /// </summary>
        public static async Task<string> ParametryDajWartosc(string pIdObiadek, int pId, string pSymbol)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/parametryWartosc/" + Uri.EscapeDataString(pSymbol);
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    // Zwraca wprost string jako JSON string (z cudzysłowami).
                    return await response.Content.ReadAsJsonAsync<string>();
                }
                else
                    throw new ApplicationException("Funkcja nie powiodła się (ParametryDajWartosc) "+pSymbol);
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
        /// Builds the DTO here instead of taking it from the caller. It is sent by PUT to
        /// parametryWartosc, a different endpoint from ParametryZmien, which sends a caller-built
        /// DTO to /parametry.
        /// </summary>
        public static async Task ParametryZmienWartosc(string pIdObiadek, int pId, string pSymbol, string pWartosc)
        {
            var parametryDto = new ParametryDto();
            // Podmiot is read from the static Module1.podmiot at call time, so the request follows
            // whatever value that field holds at that moment.
            parametryDto.Podmiot = Module1.podmiot;
            parametryDto.Symbol = pSymbol;
            parametryDto.Wartosc = pWartosc;
            // Oper is always the fixed text "Obiadek", whoever calls the method.
            parametryDto.Oper = "Obiadek";
            // DateTime.Now gives local time, not UTC, so the stored timestamp depends on this
            // machine's clock and time zone.
            parametryDto.DataCzas = DateTime.Now;
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/parametryWartosc";
                var response = await client.PutAsJsonAsync(url, parametryDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("ParametryZmienWartosc nie powiodła się (Parametry).");
            }
        }

        #endregion PARAMETRY

        #region PODMIOTY
        /// <summary>
        /// For the subject record only update and single read exist. The caller's DTO is sent by
        /// PUT unchanged.
        /// </summary>
        public static async Task Podmioty_Modyfikuj(string pIdObiadek, int pId, PodmiotyDto podmiotyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/podmioty";
                var response = await client.PutAsJsonAsync(url, podmiotyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Podmioty_Modyfikuj).");
            }
        }

        /// <summary>
        /// The URL carries no key, so calls differ only by the identifiers passed to GetHttpClient.
        /// The method returns null on any failure, and the mislabelled message text inside is
        /// discarded by the empty catch.
        /// </summary>
        public static async Task<PodmiotyDto> Podmioty_DajObiekt(string pIdObiadek, int pId)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/podmiotyObiekt";
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PodmiotyDto>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (Wydanie_DajObiekt)");                    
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

        #endregion PODMIOTY

        #region POSILKI
        /// <summary>
        /// Meal insert. It POSTs the DTO to /posilki, while Posilki_Modyfikuj PUTs it to the same
        /// path.
        /// </summary>
        public static async Task Posilki_Dopisz(string pIdObiadek, int pId, PosilkiDto posilkiDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/posilki";
                var response = await client.PostAsJsonAsync(url, posilkiDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (Posilki_Dopisz).");
            }
        }

        public static async Task Posilki_Modyfikuj(string pIdObiadek, int pId, PosilkiDto posilkiDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/posilki";
                var response = await client.PutAsJsonAsync(url, posilkiDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Posilki_Modyfikuj).");
            }
        }

        /// <summary>
        /// A meal is addressed by day plus type. The date, reduced to yyyy-MM-dd, and the int type
        /// together form the key in the query string. A DateTime carrying a time of day still
        /// targets the entry for that day and type.
        /// </summary>
        public static async Task Posilki_Usun(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/posilki?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (Posilki_Usun).");
            }
        }

        /// <summary>
        /// Reads with the same day-plus-type key as Posilki_Usun, and returns null on any failure.
        /// </summary>
        public static async Task<PosilkiDto> Posilki_DajObiekt(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/posilkiObiekt?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}";
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiDto>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (Posilki_DajObiekt)");                    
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
        /// Returns every meal. A non-success status throws instead of returning an empty array.
        /// </summary>
        public static async Task<PosilkiDto[]> Posilki_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/posilki";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Posilki_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// The yes/no checks throw on a failed call, so false always means "no".
        /// </summary>
        public static async Task<bool> Posilki_CzyGrupa(string pIdObiadek, int pId, int pIdGrupy)
        {
            // There is no catch clause here. The ApplicationException, and any transport or JSON
            // exception, leave the method after the finally block has cancelled and disposed the
            // client.
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/posilkiCzyGrupa?idGrupy={pIdGrupy}";
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (Posilki_CzyGrupa)");                    
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        /// <summary>
        /// Same throw-on-failure shape as Posilki_CzyGrupa, asking about a meal type instead of a
        /// group.
        /// </summary>
        public static async Task<bool> Posilki_CzyPosilek(string pIdObiadek, int pId, int pTyp)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/posilkiCzyPosilek?typ={pTyp}";
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (Posilki_CzyPosilek)");                    
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        /// <summary>
        /// Meals of one group on one day. Only the yyyy-MM-dd part of pDataPosilku reaches the
        /// server, so its time component has no effect.
        /// </summary>
        public static async Task<PosilkiDto[]> Posilki_GrupaDzien(string pIdObiadek, int pId, DateTime pDataPosilku, int pIdGrupy)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/posilkiGrupaDzien?dataPosilku={pDataPosilku:yyyy-MM-dd}&idGrupy={pIdGrupy}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Posilki_GrupaDzien)");
                }
            }
        }

        /// <summary>
        /// Same throw-on-failure shape as Posilki_CzyGrupa, keyed by norm id.
        /// </summary>
        public static async Task<bool> Posilki_CzyNorma(string pIdObiadek, int pId, int pIdNormy)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/posilkiCzyNorma?idNormy={pIdNormy}";
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (Posilki_CzyNorma)");                    
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }
        #endregion POSILKI

        #region POSILKI_NEXT
        /// <summary>
        /// PosilkiNext mirrors Posilki on its own /posilkiNext endpoints, with the same CRUD shape
        /// and error contracts.
        /// </summary>
        public static async Task PosilkiNext_Dopisz(string pIdObiadek, int pId, PosilkiNextDto posilkiNextDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/posilkiNext";
                var response = await client.PostAsJsonAsync(url, posilkiNextDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (PosilkiNext_Dopisz).");
            }
        }

        public static async Task PosilkiNext_Modyfikuj(string pIdObiadek, int pId, PosilkiNextDto posilkiNextDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/posilkiNext";
                var response = await client.PutAsJsonAsync(url, posilkiNextDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (PosilkiNext_Modyfikuj).");
            }
        }

        public static async Task PosilkiNext_Usun(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                // Uses the same day-plus-type key as Posilki_Usun, with the date cut to
                // yyyy-MM-dd.
                var url = $"{ObiadekApiBaseAddress}/posilkiNext?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (PosilkiNext_Usun).");
            }
        }

        /// <summary>
        /// Returns null on any failure, just like Posilki_DajObiekt.
        /// </summary>
        public static async Task<PosilkiNextDto> PosilkiNext_DajObiekt(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/posilkiNextObiekt?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}";
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiNextDto>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (PosilkiNext_DajObiekt)");                    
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
        /// Returns every next meal, and throws on a non-success status.
        /// </summary>
        public static async Task<PosilkiNextDto[]> PosilkiNext_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/posilkiNext";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PosilkiNextDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (PosilkiNext_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// The argument is sent under the query name idGrupyPosilkow, not idGrupy. Failures throw,
        /// as in Posilki_CzyGrupa.
        /// </summary>
        public static async Task<bool> PosilkiNext_CzyDlaGrupy(string pIdObiadek, int pId, int pIdGrupy)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/posilkiNextCzyDlaGrupy?idGrupyPosilkow={pIdGrupy}";
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (PosilkiNext_CzyDlaGrupy)");                    
                }
            }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
        }

        /// <summary>
        /// Unlike the other yes/no checks, this one has an empty catch. A failed status, a
        /// transport error or bad JSON all end in false, so false here means either "no" or "the
        /// call failed".
        /// </summary>
        public static async Task<bool> PosilkiNext_CzyDataPosilku(string pIdObiadek, int pId, DateTime pDataPosilku)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            var url = $"{ObiadekApiBaseAddress}/posilkiNextCzyDataPosilku?dataPosilku={pDataPosilku:yyyy-MM-dd}";
            try
            {
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();
                }
                else {
                    throw new ApplicationException("Funkcja nie powiodła się (PosilkiNext_CzyDataPosilku)");                    
                }
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            // Reached only after the catch has swallowed an exception. A failure therefore looks
            // the same as a negative answer.
            return false;
        }
        #endregion POSILKI_NEXT
    }
}
