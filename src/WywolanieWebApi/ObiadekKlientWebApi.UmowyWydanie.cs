/*
 * Static async wrappers over a web API for category assignments, contract CPV links, framework
 * contracts, a service record, meal issue records and WydanieNext records. Each method gets an
 * HttpClient from GetHttpClient using the caller's pIdObiadek and pId. It then builds a URL from
 * ObiadekApiBaseAddress plus a path and query, and sends exactly one GET, POST, PUT or DELETE.
 * Read methods deserialize the JSON body with ReadAsJsonAsync, while write and delete methods
 * check only the status code. Failures take three forms: most methods throw ApplicationException
 * on a non-success status, several single-object lookups and PrzydzialKategorii_Produkt return
 * null on any error, and ZapiszSerwis shows a message box.
 */
using System;
using System.Threading.Tasks;
using Obiadek43;
using System.Net.Http;
using AspNetCore.Http.Extensions;
using Newtonsoft.Json;
using ObiadekKlasyDto.Klient;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace Obiadek43.WywolanieWebApi
{
    partial class ObiadekKlientWebApi
    {
        /// <summary>
        /// Fetches the single category assignment identified by a product id and a category id.
        /// Both ints go into the query unchanged, so product 7 and category 3 become
        /// ?idProduktu=7&amp;idKategorii=3.
        /// </summary>
        public static async Task<PrzydzialKategoriiDto> PrzydzialKategorii_DajObiekt(string pIdObiadek, int pId, int pIdProduktu, int pIdKategorii)
        {
            // The client is disposed when the using block ends, whether the method returns a
            // result, falls through to null or throws.
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                try
                {
                    HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/przydzialKategoriiObiekt?idProduktu={pIdProduktu}&idKategorii={pIdKategorii}");
                    // Only a success status is deserialized into a PrzydzialKategoriiDto. Any
                    // other status goes to the throw below.
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsJsonAsync<PrzydzialKategoriiDto>();
                    }
                    else
                    {
                        // This exception is raised inside the try, so the empty catch below
                        // absorbs it. A non-success status, a transport error and a JSON error
                        // therefore all end in the null return.
                        throw new ApplicationException("Funkcja nie powiodła się (PrzydzialKategorii_DajObiekt)");
                    }
                }
                catch (Exception ex)
                {
                }
            }
            // Reached only through the catch. Callers cannot tell "not found" from "request
            // failed", because both arrive as null.
            return null;
        }

        /// <summary>
        /// Loads every category assignment. There is no catch here, so a non-success status throws
        /// ApplicationException, and network or deserialization exceptions reach the caller
        /// unchanged.
        /// </summary>
        public static async Task<PrzydzialKategoriiDto[]> PrzydzialKategorii_DajWszystko(string pIdObiadek, int pId)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                // This path has no query string, so nothing from the arguments goes into the URL
                // itself.
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/przydzialKategorii");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<PrzydzialKategoriiDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (PrzydzialKategorii_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Returns the assignments of one product. The whole request sits in a try with an empty
        /// catch, so any failure, including the ApplicationException thrown for a bad status,
        /// yields null instead of an array.
        /// </summary>
        public static async Task<PrzydzialKategoriiDto[]> PrzydzialKategorii_Produkt(string pIdObiadek, int pId, int pIdProduktu)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                try
                {
                    HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/przydzialKategoriiProdukt?idProduktu={pIdProduktu}");
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsJsonAsync<PrzydzialKategoriiDto[]>();
                    }
                    else
                    {
                        throw new ApplicationException("Funkcja nie powiodła się (PrzydzialKategorii_Nr)");
                    }
                }
                catch (Exception ex)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Removes a product's category assignments with a DELETE on the same path and query that
        /// PrzydzialKategorii_Produkt reads from.
        /// </summary>
        public static async Task PrzydzialKategorii_UsunProdukt(string pIdObiadek, int pId, int pIdProduktu)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/przydzialKategoriiProdukt?idProduktu={pIdProduktu}");
                // Only the status is checked and the response body is ignored, so a successful
                // call gives no count of removed rows.
                if (!response.IsSuccessStatusCode)
                {
                    throw new System.ApplicationException("Usunięcie nie powiodło się (PrzydzialKategorii_UsunProdukt).");
                }
            }
        }

        /// <summary>
        /// Saves one SerwisDto. Errors are shown in a Windows Forms message box and are not
        /// rethrown, so the returned Task completes normally even when the save failed.
        /// </summary>
        public static async Task ZapiszSerwis(string pIdObiadek, int id, SerwisDto pSerwisDto)
        {
            // A null or empty pIdObiadek is replaced before the client is built. When
            // Module1.OperINFRA equals "HF", the first fixed id is used; otherwise the second is.
            if (String.IsNullOrEmpty(pIdObiadek))
                pIdObiadek = Module1.OperINFRA == "HF" ? "<HF_ID_OBIADEK>" : "<DEFAULT_ID_OBIADEK>";

            using (var client = GetHttpClient(pIdObiadek, id))
            {
                try
                {
                    // The DTO is serialized to JSON as the POST body. Nothing is read back from
                    // the response.
                    var response = await client.PostAsJsonAsync($"{ObiadekApiBaseAddress}/Serwis", pSerwisDto);
                    // EnsureSuccessStatusCode turns a non-success status into
                    // HttpRequestException, which lands in the same catch as transport errors.
                    response.EnsureSuccessStatusCode();
                }
                catch (Exception exc)
                {
                    // Only the exception's message text is displayed, and the exception goes no
                    // further.
                    System.Windows.Forms.MessageBox.Show(exc.Message);
                }
            }
        }

        /// <summary>
        /// Adds one contract-CPV link by POSTing the DTO as JSON. A non-success status throws, and
        /// the reply body is never read.
        /// </summary>
        public static async Task UmowyCPVWZZ_Dopisz(string pIdObiadek, int pId, UmowyCPVWZZDto pUmowyCPVWZZDto)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PostAsJsonAsync<UmowyCPVWZZDto>($"{ObiadekApiBaseAddress}/umowyCPVWZZ", pUmowyCPVWZZDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new System.ApplicationException("Dopisywanie nie udało się (UmowyCPVWZZ_Dopisz).");
                }
            }
        }

        /// <summary>
        /// Updates a contract-CPV link with a PUT of the whole DTO. The server works out which link
        /// to change from the body, since the URL carries no key.
        /// </summary>
        public static async Task UmowyCPVWZZ_Modyfikuj(string pIdObiadek, int pId, UmowyCPVWZZDto pUmowyCPVWZZDto)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PutAsJsonAsync<UmowyCPVWZZDto>($"{ObiadekApiBaseAddress}/UmowyCPVWZZ", pUmowyCPVWZZDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (UmowyCPVWZZ_Modyfikuj).");
                }
            }
        }

        /// <summary>
        /// Deletes one contract-CPV link identified by the pair of string ids.
        /// </summary>
        public static async Task UmowyCPVWZZ_Usun(string pIdObiadek, int pId, string pIdUmowy, string pIdCPVWZZ)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                // Uri.EscapeDataString percent-encodes both ids so each stays one query value; for
                // example, "A&B" is sent as A%26B. A null id makes EscapeDataString throw
                // ArgumentNullException before any request is sent.
                HttpResponseMessage response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/umowyCPVWZZ?idUmowy={Uri.EscapeDataString(pIdUmowy)}&idCPVWZZ={Uri.EscapeDataString(pIdCPVWZZ)}");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (UmowyCPVWZZ_Usun).");
                }
            }
        }

        /// <summary>
        /// Looks up one contract-CPV link by its two ids. The escaping happens inside the try, so
        /// even a null id ends in a null return rather than an exception.
        /// </summary>
        public static async Task<UmowyCPVWZZDto> UmowyCPVWZZ_DajObiekt(string pIdObiadek, int pId, string pIdUmowy, string pIdCPVWZZ)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                try
                {
                    // The escaping here matches UmowyCPVWZZ_Usun, so the same two string ids
                    // address the same record in both calls.
                    HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/umowyCPVWZZObiekt?idUmowy={Uri.EscapeDataString(pIdUmowy)}&idCPVWZZ={Uri.EscapeDataString(pIdCPVWZZ)}");
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsJsonAsync<UmowyCPVWZZDto>();
                    }
                    else
                    {
                        throw new ApplicationException("Funkcja nie powiodła się (UmowyCPVWZZ_DajObiekt)");
                    }
                }
                catch (Exception ex)
                {

                }
            }
            return null;
        }

        /// <summary>
        /// Loads all contract-CPV links. A non-success status throws ApplicationException, and
        /// other exceptions propagate.
        /// </summary>
        public static async Task<UmowyCPVWZZDto[]> UmowyCPVWZZ_DajWszystko(string pIdObiadek,int pId)
        {
            using (var client = GetHttpClient(pIdObiadek,pId))
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/umowyCPVWZZ");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<UmowyCPVWZZDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (UmowyPVWZZ_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Returns the links of one contract. The contract id is escaped, so a null id throws
        /// ArgumentNullException before the request.
        /// </summary>
        public static async Task<UmowyCPVWZZDto[]> UmowyCPVWZZ_Umowa(string pIdObiadek, int pId, string pIdUmowy)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/umowyCPVWZZUmowa?idUmowy={Uri.EscapeDataString(pIdUmowy)}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<UmowyCPVWZZDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (UmowyCPVWZZ_Umowa)");
                }
            }
        }

        /// <summary>
        /// Returns the links sharing one CPV id, the reverse lookup to UmowyCPVWZZ_Umowa.
        /// </summary>
        public static async Task<UmowyCPVWZZDto[]> UmowyCPVWZZ_IdCPVWZZ(string pIdObiadek, int pId, string pIdCPVWZZ)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/umowyCPVWZZIdCPVWZZ?idCPVWZZ={Uri.EscapeDataString(pIdCPVWZZ)}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<UmowyCPVWZZDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (UmowyCPVWZZ_IdCPVWZZ)");
                }
            }
        }

        /// <summary>
        /// Fetches one framework contract, or null when the request fails or the status is not a
        /// success.
        /// </summary>
        public static async Task<UmowyRamoweDto> UmowyRamoweDajObiekt(string pIdObiadek, int pId, string pIdUmowy)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                try
                {
                    // Unlike the query-string lookups above, the id is appended as a path segment.
                    // It is concatenated as given, without EscapeDataString.
                    HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/umowaRamowa/"+pIdUmowy);
                    // There is no else branch, so a non-success status skips the return and falls
                    // through to null just as an exception does.
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsJsonAsync<UmowyRamoweDto>();
                    }
                }
                catch(Exception ex)
                {

                }
                
            }
            return null;
        }

        /// <summary>
        /// Loads all framework contracts. A non-success status throws ApplicationException.
        /// </summary>
        public static async Task<UmowyRamoweDto[]> UmowyRamoweDajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/umowaRamowa");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<UmowyRamoweDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (UmowyRamoweDajWszystko)");
                }
            }
        }

        /// <summary>
        /// Returns framework contracts for a date range, with both bounds sent as query values.
        /// </summary>
        public static async Task<UmowyRamoweDto[]> UmowyRamoweDajWszystkoDlaPrzedzialuDat(string pIdObiadek, int pId, DateTime pDataOd, DateTime pdataDo)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                // ToString("yyyy-MM-dd") keeps only the date, so a bound at 18:00 on a given day
                // is sent as that day alone. Whether the end day is included depends on the
                // server.
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/umowaRamowa?&dataOd=" + pDataOd.ToString("yyyy-MM-dd") + "&dataDo=" + pdataDo.ToString("yyyy-MM-dd"));
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<UmowyRamoweDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (UmowyRamoweDajWszystkoDlaPrzedziałuDat)");
                }
            }
        }

        /// <summary>
        /// Adds a framework contract by POSTing it as JSON. A non-success status throws.
        /// </summary>
        public static async Task UmowyRamoweDopisz(string pIdObiadek, int pId, UmowyRamoweDto pUmowa)
        {

            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PostAsJsonAsync<UmowyRamoweDto>(ObiadekApiBaseAddress + "/umowaRamowa", pUmowa);
                if (!response.IsSuccessStatusCode)
                {
                    // Unlike the messages in the other sections, this one does not name the
                    // method, so it cannot be traced to this call from the text alone.
                    throw new ApplicationException("Dopisywanie nie udało się");
                }
            }
        }

        /// <summary>
        /// Replaces a framework contract with a PUT of the whole DTO to the same path used for
        /// adding.
        /// </summary>
        public static async Task UmowyRamoweZmien(string pIdObiadek, int pId, UmowyRamoweDto pUmowa)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PutAsJsonAsync<UmowyRamoweDto>(ObiadekApiBaseAddress + "/umowaRamowa", pUmowa);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się");
                }
            }
        }

        /// <summary>
        /// Deletes a framework contract by id.
        /// </summary>
        public static async Task UmowyRamoweUsun(string pIdObiadek, int pId, string pIdUmowy)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                // The id goes into the IdUmowy query value by plain concatenation, not through
                // EscapeDataString as the CPV link calls do.
                HttpResponseMessage response = await client.DeleteAsync(ObiadekApiBaseAddress + "/umowaRamowa?&IdUmowy=" + pIdUmowy);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się");
                }
            }
        }



        //Rozdział - Wydanie

        public static async Task Wydanie_Dopisz(string pIdObiadek, int pId, WydanieDto wydanieDto)
        {
            // Adds one issue record with a POST of the DTO as JSON. A non-success status throws,
            // and the body of the reply is ignored.
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PostAsJsonAsync<WydanieDto>($"{ObiadekApiBaseAddress}/wydanie", wydanieDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Dopisywanie nie udało się (Wydanie_Dopisz).");
                }
            }
        }

        /// <summary>
        /// Updates an issue record with a PUT of the whole DTO to the same path used for adding.
        /// </summary>
        public static async Task Wydanie_Modyfikuj(string pIdObiadek, int pId, WydanieDto wydanieDto)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PutAsJsonAsync<WydanieDto>($"{ObiadekApiBaseAddress}/wydanie", wydanieDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new System.ApplicationException("Modyfikacja nie powiodła się (Wydanie_Modyfikuj).");
                }
            }
        }

        /// <summary>
        /// An issue record is addressed by three values together: meal date, type and delivery id.
        /// </summary>
        public static async Task Wydanie_Usun(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp, int pIdDostawy)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                // The :yyyy-MM-dd format inside the interpolated string drops the time, so two
                // DateTimes on the same day address the same record.
                HttpResponseMessage response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/wydanie?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}&idDostawy={pIdDostawy}");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (Wydanie_Usun).");
                }
            }
        }

        /// <summary>
        /// Uses the same three-part key as Wydanie_Usun. It returns null on any failure, because
        /// the thrown ApplicationException is caught by the empty catch.
        /// </summary>
        public static async Task<WydanieDto> Wydanie_DajObiekt(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp, int pIdDostawy)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                try
                {
                    HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieObiekt?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}&idDostawy={pIdDostawy}");
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsJsonAsync<WydanieDto>();
                    }
                    else
                    {
                        throw new ApplicationException("Funkcja nie powiodła się (Wydanie_DajObiekt)");
                    }
                }
                catch (Exception ex)
                {

                }
            }
            return null;
        }

        /// <summary>
        /// Loads all issue records. A non-success status throws.
        /// </summary>
        public static async Task<WydanieDto[]> Wydanie_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanie");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<WydanieDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Wydanie_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Asks whether any issue record uses the given delivery id; a failed call throws.
        /// </summary>
        public static async Task<bool> Wydanie_CzyIstniejeIdDostawy(string pIdObiadek, int pId, int pIdDostawy)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                // The delivery id is an int placed directly in the query.
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieCzyIdDostawy?idDostawy={pIdDostawy}");
                if (response.IsSuccessStatusCode)
                {
                    // The body is deserialized as a JSON boolean, so the server has to answer with
                    // a bare true or false.
                    return await response.Content.ReadAsJsonAsync<bool>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Wydanie_CzyIstniejeIdDostawy)");
                }
            }
        }

        /// <summary>
        /// Asks whether any issue exists for the given meal date; only the date part is sent. A
        /// failed call throws.
        /// </summary>
        public static async Task<bool> Wydanie_CzyIstniejeDataPosilku(string pIdObiadek, int pId, DateTime pDataPosilku)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                // The query parameter is named dataWydania although the value sent is the meal
                // date argument.
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieCzyDataWydania?dataWydania={pDataPosilku:yyyy-MM-dd}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Wydanie_CzyIstniejeDataPosilku)");
                }
            }
        }

        /// <summary>
        /// Returns the issue records for one meal, given by date and type, narrowed to a single
        /// product.
        /// </summary>
        public static async Task<WydanieDto[]> Wydanie_DlaPosilkuProduktu(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp, int pIdProduktu)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieDlaPosilkuProduktu?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}&idProduktu={pIdProduktu}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<WydanieDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Wydanie_DlaPosilkuProduktu)");
                }
            }
        }

        /// <summary>
        /// Returns the records from one delivery whose meal date falls in a range. Both bounds are
        /// sent date-only.
        /// </summary>
        public static async Task<WydanieDto[]> Wydanie_ZDostawyZaOkres(string pIdObiadek, int pId, int pIdDostawy, DateTime pDataOd, DateTime pDataDo)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieZDostawyZaOkres?idDostawy={pIdDostawy}&dataPosilkuOd={pDataOd:yyyy-MM-dd}&dataPosilkuDo={pDataDo:yyyy-MM-dd}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<WydanieDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Wydanie_ZDostawyZaOkres)");
                }
            }
        }

        /// <summary>
        /// Same as Wydanie_ZaOkres-style range queries but without the delivery filter, so it
        /// covers every delivery in the date range.
        /// </summary>
        public static async Task<WydanieDto[]> Wydanie_ZaOkres(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieZaOkres?dataPosilkuOd={pDataOd:yyyy-MM-dd}&dataPosilkuDo={pDataDo:yyyy-MM-dd}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<WydanieDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Wydanie_ZaOkres)");
                }
            }
        }

        /// <summary>
        /// Returns inventory rows for one product, deserialized as WydanieInwentDto rather than
        /// WydanieDto.
        /// </summary>
        public static async Task<WydanieInwentDto[]> Wydanie_DoInwentaryzacji(string pIdObiadek, int pId, int pIdProduktu)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.GetAsync($"{ObiadekApiBaseAddress}/wydanieDoInwentaryzacji?idProduktu={pIdProduktu}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<WydanieInwentDto[]>();
                }
                else
                {
                    throw new ApplicationException("Fukcja nie powiodła się (Wydanie_DoInwentaryzacji)");
                }
            }
        }

        /// <summary>
        /// Returns per-day meal issue rows for one date and meal group, optionally as a forecast.
        /// </summary>
        public static async Task<WydaniePosilkowNaDzien[]> DajWydaniePosilkowNaDzien(string pIdObiadek, int pId, DateTime naDzien, int pGrupaPosilkow, bool pPrognoza)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                // The bool is appended with its default ToString, which gives "True" or "False".
                // The int group is converted the same way, and the date keeps only year, month and
                // day.
                HttpResponseMessage response = await client.GetAsync(ObiadekApiBaseAddress + "/wydanieNaDzien?&naDzien=" + naDzien.ToString("yyyy-MM-dd") + "&grupaPosilkow=" + pGrupaPosilkow + "&prognoza=" + pPrognoza);

                if (response.IsSuccessStatusCode)
                {
                    // The result type is WydaniePosilkowNaDzien, not a Dto class, so its shape is
                    // defined apart from the other DTOs used here.
                    return await response.Content.ReadAsJsonAsync<WydaniePosilkowNaDzien[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Funkcja WydaniePosilkowNaDzien)");
                }
            }
        }


        //WydanieNext 

        public static async Task WydanieNext_Dopisz(string pIdObiadek, int pId, WydanieNextDto wydanieDto)
        {
            // Adds one WydanieNext record with a POST of the DTO as JSON. A non-success status
            // throws.
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PostAsJsonAsync<WydanieNextDto>($"{ObiadekApiBaseAddress}/wydanieNext", wydanieDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Dopisywanie nie udało się (WydanieNext_Dopisz).");
                }
            }
        }

        /// <summary>
        /// Updates a WydanieNext record with a PUT of the whole DTO.
        /// </summary>
        public static async Task WydanieNext_Modyfikuj(string pIdObiadek, int pId, WydanieNextDto wydanieDto)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                HttpResponseMessage response = await client.PutAsJsonAsync<WydanieNextDto>($"{ObiadekApiBaseAddress}/wydanieNext", wydanieDto);
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Modyfikacja nie powiodła się (WydanieNext_Modyfikuj).");
                }
            }
        }

        /// <summary>
        /// A WydanieNext record is addressed by meal date, type and product id, whereas a Wydanie
        /// record uses a delivery id in place of the product.
        /// </summary>
        public static async Task WydanieNext_Usun(string pIdObiadek, int pId, DateTime pDataPosilku, int pTyp, int pIdProduktu)
        {
            using (HttpClient client = GetHttpClient(pIdObiadek, pId))
            {
                // The date is formatted date-only, as in Wydanie_Usun, so the time part of
                // pDataPosilku has no effect on which record is deleted.
                HttpResponseMessage response = await client.DeleteAsync($"{ObiadekApiBaseAddress}/wydanieNext?dataPosilku={pDataPosilku:yyyy-MM-dd}&typ={pTyp}&idProduktu={pIdProduktu}");
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApplicationException("Usunięcie nie powiodło się (WydanieNext_Usun).");
                }
            }
        }
    }
}
