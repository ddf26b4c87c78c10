/*
 * Static wrappers that each send one HTTP request to the Obiadek Web API for suppliers, delivery
 * and invoice corrections, invoices, VAT totals, collective invoices, weights, norm groups, meal
 * groups, categories and CPV categories. Every method gets its own client from GetHttpClient with
 * pIdObiadek and pId and builds the URL from ObiadekApiBaseAddress plus a path. Keys go into the
 * query string, with string keys escaped by Uri.EscapeDataString and dates written as yyyy-MM-dd.
 * Verb and path together pick the action: POST adds, PUT changes, DELETE removes, GET reads, and
 * some paths are shared between verbs. There are two error styles: a using block that lets
 * ApplicationException out, and a try whose empty catch absorbs everything before a finally
 * cancels pending requests and disposes the client.
 */
using ObiadekKlasyDto.Klient;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using AspNetCore.Http.Extensions;

namespace Obiadek43.WywolanieWebApi
{
    /// <summary>
    /// Dostawcy, korekty, faktury, faktury zbiorcze, gramatury, grupy norm, grupy posiłków i kategorie.
    /// Zapisy i listy zgłaszają ApplicationException przy błędzie; odczyt jednego obiektu i
    /// sprawdzenia zwracają wtedy null, false albo 0.
    /// </summary>
    internal partial class ObiadekKlientWebApi
    {
        #region DOSTAWCY
        /// <summary>
        /// Posts the new supplier as JSON and, unlike most add methods here, reads the response
        /// body back as a DostawcyDto, so the caller gets the object as returned in the response
        /// rather than the one it sent.
        /// </summary>
        public static async Task<DostawcyDto> Dostawcy_Dopisz(string pIdObiadek, int pId, DostawcyDto dostawcyDto)
        {
            // The using block disposes the client on every exit path, including the throw on a
            // non-success status.
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/dostawcy";
                var response = await client.PostAsJsonAsync(url, dostawcyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (Dostawcy_Dopisz).");
                // Reached only on a success status; the returned object is whatever
                // ReadAsJsonAsync builds from the response body.
                return await response.Content.ReadAsJsonAsync<DostawcyDto>();
            }
        }

        /// <summary>
        /// Sends the whole DTO with PUT to the same path the add uses; no key goes into the query,
        /// so the record is named only by the body.
        /// </summary>
        public static async Task Dostawcy_Modyfikuj(string pIdObiadek, int pId, DostawcyDto dostawcyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/dostawcy";
                var response = await client.PutAsJsonAsync(url, dostawcyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Dostawcy_Modyfikuj).");
            }
        }

        /// <summary>
        /// Removes the supplier whose numeric key goes in the query string; an int is written as
        /// plain digits, so it needs no escaping.
        /// </summary>
        public static async Task Dostawcy_Usun(string pIdObiadek, int pId, int pIdentDostawcy)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/dostawcy?identDostawcy={pIdentDostawcy}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (Dostawcy_Usun).");
            }
        }

        /// <summary>
        /// Gets one supplier by numeric key. The client is not in a using block: the try covers the
        /// request, the empty catch swallows every exception, including the ApplicationException
        /// thrown below for a non-success status, and the finally cancels pending requests and
        /// disposes the client. A successful read returns from inside the try after the finally has
        /// run.
        /// </summary>
        public static async Task<DostawcyDto> Dostawcy_DajObiekt(string pIdObiadek, int pId, int pIdentDostawcy)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/dostawcyObiekt?identDostawcy={pIdentDostawcy}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawcyDto>();
                }
                else
                {
                    // Thrown only to leave the try; the empty catch below takes it at once, so
                    // callers never see it.
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawcy_DajObiekt)");
                }
            }
            catch { }
            finally
            {
                // Runs on both the success and the failure path, before the client is disposed.
                client.CancelPendingRequests();
                client.Dispose();
            }
            // Reached only after a caught exception, so null here stands for any failure: bad
            // status, transport error or an unreadable body.
            return null;
        }

        /// <summary>
        /// Looks a supplier up by its string identifier instead of the numeric key, with the same
        /// null-on-failure handling as Dostawcy_DajObiekt.
        /// </summary>
        public static async Task<DostawcyDto> Dostawcy_DajObiektNazwa(string pIdObiadek, int pId, string pIdDostawcy)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                // Uri.EscapeDataString percent-encodes the identifier so characters such as '&' or
                // '=' cannot split the query, e.g. 'A&B' goes out as 'A%26B'; it throws on null,
                // and since that happens inside the try, a null identifier also ends as a null
                // result.
                var url = $"{ObiadekApiBaseAddress}/dostawcyObiektNazwa?idDostawcy={Uri.EscapeDataString(pIdDostawcy)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawcyDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawcy_DajObiektNazwa)");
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
        /// Lists all suppliers with GET on the same path the add, modify and delete use; here a
        /// non-success status reaches the caller as ApplicationException instead of turning into
        /// null.
        /// </summary>
        public static async Task<DostawcyDto[]> Dostawcy_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/dostawcy";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawcyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawcy_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Supplier totals for a date range. Both dates use the custom format yyyy-MM-dd, whose
        /// hyphens are literal characters, and the bool goes out through its ToString, so the query
        /// carries bezNull=True or bezNull=False.
        /// </summary>
        public static async Task<DostawcySumyDto[]> Dostawcy_SumyOdDoNull0Brak(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo, bool pBezNull)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                // Only the date part is sent; any time of day in pDataOd or pDataDo is dropped
                // from the request.
                var url = $"{ObiadekApiBaseAddress}/dostawcySumyOdDoNull0Brak?dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}&bezNull={pBezNull}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawcySumyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Dostawcy_SumyOdDoNull0Brak)");
                }
            }
        }

        #endregion

        #region DOSTAWY_KOREKTY
        /// <summary>
        /// Adds a delivery correction; nothing is read from the response, so the caller learns only
        /// that the status was a success.
        /// </summary>
        public static async Task DostawyKorekty_Dopisz(string pIdObiadek, int pId, DostawyKorektyDto dostawyKorektyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/dostawyKorekty";
                var response = await client.PostAsJsonAsync(url, dostawyKorektyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (DostawyKorekty_Dopisz).");
            }
        }

        /// <summary>
        /// Replaces a delivery correction with the posted DTO; as with the other modify calls, the
        /// record is identified only through the body.
        /// </summary>
        public static async Task DostawyKorekty_Modyfikuj(string pIdObiadek, int pId, DostawyKorektyDto dostawyKorektyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/dostawyKorekty";
                var response = await client.PutAsJsonAsync(url, dostawyKorektyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (DostawyKorekty_Modyfikuj).");
            }
        }

        /// <summary>
        /// Deletes by a four-part key: supplier number, base invoice, correction number and invoice
        /// line number. Only the invoice text is escaped; the three integers are written as plain
        /// digits.
        /// </summary>
        public static async Task DostawyKorekty_Usun(string pIdObiadek, int pId, int pIdentDostawcy, string pFakturaBaza, int pNrKorekty, int pLpFaktury)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                // Uri.EscapeDataString throws on a null pFakturaBaza before any request is made,
                // and here that exception leaves the method, since the using block has no catch.
                var url = $"{ObiadekApiBaseAddress}/dostawyKorekty?identDostawcy={pIdentDostawcy}&fakturaBaza={Uri.EscapeDataString(pFakturaBaza)}&nrKorekty={pNrKorekty}&lpFaktury={pLpFaktury}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (DostawyKorekty_Usun).");
            }
        }

        /// <summary>
        /// Reads one delivery correction by the same four-part key the delete uses, but from the
        /// separate path dostawyKorektyObiekt; any failure gives null.
        /// </summary>
        public static async Task<DostawyKorektyDto> DostawyKorekty_DajObiekt(string pIdObiadek, int pId, int pIdentDostawcy, string pFakturaBaza, int pNrKorekty, int pLpFaktury)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/dostawyKorektyObiekt?identDostawcy={pIdentDostawcy}&fakturaBaza={Uri.EscapeDataString(pFakturaBaza)}&nrKorekty={pNrKorekty}&lpFaktury={pLpFaktury}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyKorektyDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (DostawyKorekty_DajObiekt)");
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
        /// Lists every delivery correction; a non-success status throws and the using block still
        /// disposes the client.
        /// </summary>
        public static async Task<DostawyKorektyDto[]> DostawyKorekty_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/dostawyKorekty";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<DostawyKorektyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (DostawyKorekty_DajWszystko)");
                }
            }
        }

        #endregion

        #region FAKTURY
        /// <summary>
        /// Adds an invoice with POST; no body is read back from the response.
        /// </summary>
        public static async Task Faktury_Dopisz(string pIdObiadek, int pId, FakturyDto fakturyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/faktury";
                var response = await client.PostAsJsonAsync(url, fakturyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (Faktury_Dopisz).");
            }
        }

        /// <summary>
        /// Updates an invoice from the DTO alone; no key is placed in the query.
        /// </summary>
        public static async Task Faktury_Modyfikuj(string pIdObiadek, int pId, FakturyDto fakturyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/faktury";
                var response = await client.PutAsJsonAsync(url, fakturyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Faktury_Modyfikuj).");
            }
        }

        /// <summary>
        /// Unlike Faktury_Modyfikuj, which sends only the body, this call also names the stored
        /// record in the query by supplier number and the old invoice number, separately from the
        /// values carried in fakturyDto.
        /// </summary>
        public static async Task Faktury_ModyfikujKlucz(string pIdObiadek, int pId, int pIdentDostawcy, string pFakturaOld, FakturyDto fakturyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                // Only pFakturaOld is escaped; a null pFakturaOld throws from Uri.EscapeDataString
                // before the PUT is sent.
                var url = $"{ObiadekApiBaseAddress}/fakturyKlucz?identDostawcy={pIdentDostawcy}&fakturaOld={Uri.EscapeDataString(pFakturaOld)}";
                var response = await client.PutAsJsonAsync(url, fakturyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Faktury_ModyfikujKlucz).");
            }
        }

        /// <summary>
        /// Deletes one invoice by supplier number and escaped invoice number; a non-success status
        /// throws.
        /// </summary>
        public static async Task Faktury_Usun(string pIdObiadek, int pId, int pIdentDostawcy, string pFaktura)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/faktury?identDostawcy={pIdentDostawcy}&faktura={Uri.EscapeDataString(pFaktura)}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (Faktury_Usun).");
            }
        }

        /// <summary>
        /// Reads one invoice by supplier number and invoice number from fakturyObiekt; any failure,
        /// including a null pFaktura, yields null.
        /// </summary>
        public static async Task<FakturyDto> Faktury_DajObiekt(string pIdObiadek, int pId, int pIdentDostawcy, string pFaktura)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyObiekt?identDostawcy={pIdentDostawcy}&faktura={Uri.EscapeDataString(pFaktura)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_DajObiekt)");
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
        /// Lists all invoices with GET on the same path the add and modify calls use.
        /// </summary>
        public static async Task<FakturyDto[]> Faktury_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/faktury";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Invoices with their totals for a date range; both bounds go out as yyyy-MM-dd and the
        /// bezDatNull flag as True or False.
        /// </summary>
        public static async Task<FakturySumyDto[]> Faktury_WszystkoISumy(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo, bool pBezDatNull)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyWszystkoISumy?dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}&bezDatNull={pBezDatNull}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturySumyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_WszystkoISumy)");
                }
            }
        }

        /// <summary>
        /// Same path as Faktury_WszystkoISumy; the only difference is the extra identDostawcy
        /// parameter appended to the query, which names one supplier.
        /// </summary>
        public static async Task<FakturySumyDto[]> Faktury_WszystkoISumyDlaDostawcy(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo, bool pBezDatNull, int pIdentDostawcy)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyWszystkoISumy?dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}&bezDatNull={pBezDatNull}&identDostawcy={pIdentDostawcy}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturySumyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_WszystkoISumyDlaDostawcy)");
                }
            }
        }

        /// <summary>
        /// Invoices for a date range, returned as FakturyDto rather than the FakturySumyDto the
        /// totals variants read.
        /// </summary>
        public static async Task<FakturyDto[]> Faktury_DostawyOdDo(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyDostawyOdDo?dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_DostawyOdDo)");
                }
            }
        }

        /// <summary>
        /// Same request shape as Faktury_DostawyOdDo, two yyyy-MM-dd bounds and no flag; only the
        /// path differs.
        /// </summary>
        public static async Task<FakturyDto[]> Faktury_WszystkoBrakNaPocz(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyWszystkoBrakNaPocz?dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_WszystkoBrakNaPocz)");
                }
            }
        }

        /// <summary>
        /// Invoices tied to one collective invoice, named by supplier number and the escaped
        /// collective invoice number.
        /// </summary>
        public static async Task<FakturyDto[]> Faktury_DoFakturyZbiorczej(string pIdObiadek, int pId, int pIdentDostawcy, string pFakturaZbiorcza)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyDoFakturyZbiorczej?identDostawcy={pIdentDostawcy}&fakturaZbiorcza={Uri.EscapeDataString(pFakturaZbiorcza)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_DoFakturyZbiorczej)");
                }
            }
        }

        /// <summary>
        /// Takes the same two keys as Faktury_DoFakturyZbiorczej and sends them to the path
        /// fakturyWZDoFakturyZbiorczej instead.
        /// </summary>
        public static async Task<FakturyDto[]> Faktury_WZDoFakturyZbiorczej(string pIdObiadek, int pId, int pIdentDostawcy, string pFakturaZbiorcza)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyWZDoFakturyZbiorczej?identDostawcy={pIdentDostawcy}&fakturaZbiorcza={Uri.EscapeDataString(pFakturaZbiorcza)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_WZDoFakturyZbiorczej)");
                }
            }
        }

        /// <summary>
        /// Per-invoice totals for a date range, read as FakturySumyDto; unlike
        /// Dostawcy_SumyOdDoNull0Brak, no flag is sent.
        /// </summary>
        public static async Task<FakturySumyDto[]> Faktury_DostawyOdDoNull0Brak(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyDostawyOdDoNull0Brak?dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturySumyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_DostawyOdDoNull0Brak)");
                }
            }
        }

        /// <summary>
        /// Same parameters and result type as Faktury_DostawyOdDoNull0Brak; only the path
        /// fakturyDostawyOdDo0Brak differs.
        /// </summary>
        public static async Task<FakturySumyDto[]> Faktury_DostawyOdDo0Brak(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyDostawyOdDo0Brak?dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturySumyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Faktury_DostawyOdDo0Brak)");
                }
            }
        }

        #endregion

        #region FAKTURY_KOREKTY
        /// <summary>
        /// Adds an invoice correction; success is judged by the status code alone.
        /// </summary>
        public static async Task FakturyKorekty_Dopisz(string pIdObiadek, int pId, FakturyKorektyDto fakturyKorektyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyKorekty";
                var response = await client.PostAsJsonAsync(url, fakturyKorektyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (FakturyKorekty_Dopisz).");
            }
        }

        /// <summary>
        /// Updates an invoice correction from the body; a non-success status throws
        /// ApplicationException.
        /// </summary>
        public static async Task FakturyKorekty_Modyfikuj(string pIdObiadek, int pId, FakturyKorektyDto fakturyKorektyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyKorekty";
                var response = await client.PutAsJsonAsync(url, fakturyKorektyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (FakturyKorekty_Modyfikuj).");
            }
        }

        /// <summary>
        /// Deletes by a three-part key, supplier number, base invoice and correction number, one
        /// part fewer than the delivery-correction key, which also has the invoice line number.
        /// </summary>
        public static async Task FakturyKorekty_Usun(string pIdObiadek, int pId, int pIdentDostawcy, string pFakturaBaza, int pNrKorekty)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyKorekty?identDostawcy={pIdentDostawcy}&fakturaBaza={Uri.EscapeDataString(pFakturaBaza)}&nrKorekty={pNrKorekty}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (FakturyKorekty_Usun).");
            }
        }

        /// <summary>
        /// Reads one invoice correction by the same three-part key from fakturyKorektyObiekt; any
        /// failure returns null.
        /// </summary>
        public static async Task<FakturyKorektyDto> FakturyKorekty_DajObiekt(string pIdObiadek, int pId, int pIdentDostawcy, string pFakturaBaza, int pNrKorekty)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyKorektyObiekt?identDostawcy={pIdentDostawcy}&fakturaBaza={Uri.EscapeDataString(pFakturaBaza)}&nrKorekty={pNrKorekty}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyKorektyDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (FakturyKorekty_DajObiekt)");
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
        /// Lists all invoice corrections; the using block disposes the client whether the call
        /// returns or throws.
        /// </summary>
        public static async Task<FakturyKorektyDto[]> FakturyKorekty_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyKorekty";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyKorektyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (FakturyKorekty_DajWszystko)");
                }
            }
        }

        #endregion

        #region FAKTURY_SUMY_VAT
        /// <summary>
        /// Adds one VAT total record; no response body is read.
        /// </summary>
        public static async Task FakturySumyVat_Dopisz(string pIdObiadek, int pId, FakturySumyVatDto fakturySumyVatDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturySumyVat";
                var response = await client.PostAsJsonAsync(url, fakturySumyVatDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (FakturySumyVat_Dopisz).");
            }
        }

        /// <summary>
        /// Updates one VAT total from the body; no key goes into the query.
        /// </summary>
        public static async Task FakturySumyVat_Modyfikuj(string pIdObiadek, int pId, FakturySumyVatDto fakturySumyVatDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturySumyVat";
                var response = await client.PutAsJsonAsync(url, fakturySumyVatDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (FakturySumyVat_Modyfikuj).");
            }
        }

        /// <summary>
        /// Deletes one VAT total by three key parts; the invoice and the VAT name are escaped
        /// separately, e.g. a value containing '%' goes out with '%25' in its place.
        /// </summary>
        public static async Task FakturySumyVat_Usun(string pIdObiadek, int pId, int pIdentDostawcy, string pFaktura, string pVatNazwa)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturySumyVat?identDostawcy={pIdentDostawcy}&faktura={Uri.EscapeDataString(pFaktura)}&vatNazwa={Uri.EscapeDataString(pVatNazwa)}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (FakturySumyVat_Usun).");
            }
        }

        /// <summary>
        /// DELETE on fakturySumyVatDlaFaktury; FakturySumyVat_DajWszystkoDlaFaktury sends GET to
        /// the same path with the same query, so the verb alone separates removal from listing.
        /// </summary>
        public static async Task FakturySumyVat_UsunDlaFaktury(string pIdObiadek, int pId, int pIdentDostawcy, string pFaktura)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturySumyVatDlaFaktury?identDostawcy={pIdentDostawcy}&faktura={Uri.EscapeDataString(pFaktura)}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (FakturySumyVat_UsunDlaFaktury).");
            }
        }

        /// <summary>
        /// Reads one VAT total by supplier, invoice and VAT name; a null string key throws inside
        /// the try and so also ends as null.
        /// </summary>
        public static async Task<FakturySumyVatDto> FakturySumyVat_DajObiekt(string pIdObiadek, int pId, int pIdentDostawcy, string pFaktura, string pVatNazwa)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/fakturySumyVatObiekt?identDostawcy={pIdentDostawcy}&faktura={Uri.EscapeDataString(pFaktura)}&vatNazwa={Uri.EscapeDataString(pVatNazwa)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturySumyVatDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (FakturySumyVat_DajObiekt)");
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
        /// Lists all VAT totals; a failure reaches the caller as ApplicationException.
        /// </summary>
        public static async Task<FakturySumyVatDto[]> FakturySumyVat_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturySumyVat";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturySumyVatDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (FakturySumyVat_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Lists the VAT totals of one invoice, named by supplier number and escaped invoice
        /// number.
        /// </summary>
        public static async Task<FakturySumyVatDto[]> FakturySumyVat_DajWszystkoDlaFaktury(string pIdObiadek, int pId, int pIdentDostawcy, string pFaktura)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturySumyVatDlaFaktury?identDostawcy={pIdentDostawcy}&faktura={Uri.EscapeDataString(pFaktura)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturySumyVatDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (FakturySumyVat_DajWszystkoDlaFaktury)");
                }
            }
        }

        #endregion

        #region FAKTURY_ZBIORCZE
        /// <summary>
        /// Adds a collective invoice; nothing is read back.
        /// </summary>
        public static async Task FakturyZbiorcze_Dopisz(string pIdObiadek, int pId, FakturyZbiorczeDto fakturyZbiorczeDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyZbiorcze";
                var response = await client.PostAsJsonAsync(url, fakturyZbiorczeDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (FakturyZbiorcze_Dopisz).");
            }
        }

        /// <summary>
        /// Updates a collective invoice from the DTO; the record is named only by the body.
        /// </summary>
        public static async Task FakturyZbiorcze_Modyfikuj(string pIdObiadek, int pId, FakturyZbiorczeDto fakturyZbiorczeDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyZbiorcze";
                var response = await client.PutAsJsonAsync(url, fakturyZbiorczeDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (FakturyZbiorcze_Modyfikuj).");
            }
        }

        /// <summary>
        /// Names the stored record in the query by the old collective invoice number only, with no
        /// supplier number, whereas FakturyZbiorcze_Usun and FakturyZbiorcze_DajObiekt send both.
        /// </summary>
        public static async Task FakturyZbiorcze_ModyfikujKlucz(string pIdObiadek, int pId, string pFakturaZbiorczaOld, FakturyZbiorczeDto fakturyZbiorczeDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyZbiorczeKlucz?fakturaZbiorczaOld={Uri.EscapeDataString(pFakturaZbiorczaOld)}";
                var response = await client.PutAsJsonAsync(url, fakturyZbiorczeDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (FakturyZbiorcze_ModyfikujKlucz).");
            }
        }

        /// <summary>
        /// Deletes a collective invoice by supplier number and escaped collective invoice number.
        /// </summary>
        public static async Task FakturyZbiorcze_Usun(string pIdObiadek, int pId, int pIdentDostawcy, string pFakturaZbiorcza)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyZbiorcze?identDostawcy={pIdentDostawcy}&fakturaZbiorcza={Uri.EscapeDataString(pFakturaZbiorcza)}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (FakturyZbiorcze_Usun).");
            }
        }

        /// <summary>
        /// Reads one collective invoice by supplier number and number; any failure returns null.
        /// </summary>
        public static async Task<FakturyZbiorczeDto> FakturyZbiorcze_DajObiekt(string pIdObiadek, int pId, int pIdentDostawcy, string pFakturaZbiorcza)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyZbiorczeObiekt?identDostawcy={pIdentDostawcy}&fakturaZbiorcza={Uri.EscapeDataString(pFakturaZbiorcza)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyZbiorczeDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (FakturyZbiorcze_DajObiekt)");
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
        /// Lists all collective invoices; a non-success status throws.
        /// </summary>
        public static async Task<FakturyZbiorczeDto[]> FakturyZbiorcze_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyZbiorcze";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyZbiorczeDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (FakturyZbiorcze_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Same path as FakturyZbiorczeSumy_WystawioneOdDo, with identDostawcy added to the query
        /// to narrow it to one supplier; dajDatyNull goes out as True or False.
        /// </summary>
        public static async Task<FakturyZbiorczeSumyDto[]> FakturyZbiorczeSumy_DostawcaWystawioneOdDo(string pIdObiadek, int pId, int pIdentDostawcy, DateTime pDataOd, DateTime pDataDo, bool pDajDatyNull)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyZbiorczeSumyWystawioneOdDo?identDostawcy={pIdentDostawcy}&dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}&dajDatyNull={pDajDatyNull}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyZbiorczeSumyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (FakturyZbiorczeSumy_DostawcaWystawioneOdDo)");
                }
            }
        }

        /// <summary>
        /// Totals of collective invoices for a date range with no supplier parameter in the query.
        /// </summary>
        public static async Task<FakturyZbiorczeSumyDto[]> FakturyZbiorczeSumy_WystawioneOdDo(string pIdObiadek, int pId, DateTime pDataOd, DateTime pDataDo, bool pDajDatyNull)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/fakturyZbiorczeSumyWystawioneOdDo?dataOd={pDataOd:yyyy-MM-dd}&dataDo={pDataDo:yyyy-MM-dd}&dajDatyNull={pDajDatyNull}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<FakturyZbiorczeSumyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (FakturyZbiorczeSumy_WystawioneOdDo)");
                }
            }
        }

        #endregion

        #region GRAMATURY
        /// <summary>
        /// Adds a weight record; nothing is read back.
        /// </summary>
        public static async Task Gramatury_Dopisz(string pIdObiadek, int pId, GramaturyDto gramaturyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/gramatury";
                var response = await client.PostAsJsonAsync(url, gramaturyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (Gramatury_Dopisz).");
            }
        }

        /// <summary>
        /// Updates a weight record from the body alone.
        /// </summary>
        public static async Task Gramatury_Modyfikuj(string pIdObiadek, int pId, GramaturyDto gramaturyDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/gramatury";
                var response = await client.PutAsJsonAsync(url, gramaturyDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Gramatury_Modyfikuj).");
            }
        }

        /// <summary>
        /// pTyp is a short here while Gramatury_DajObiekt takes an int; both are written as decimal
        /// digits, so equal values give the same query text, e.g. 3 gives typ=3.
        /// </summary>
        public static async Task Gramatury_Usun(string pIdObiadek, int pId, int pIdProduktu, short pTyp)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/gramatury?idProduktu={pIdProduktu}&typ={pTyp}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (Gramatury_Usun).");
            }
        }

        /// <summary>
        /// DELETE on gramaturyProdukt with only the product id; Gramatury_DlaProduktu sends GET to
        /// the same path and query, so the verb decides between removing and listing that product's
        /// weights.
        /// </summary>
        public static async Task Gramatury_UsunDlaProduktu(string pIdObiadek, int pId, int pIdProduktu)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/gramaturyProdukt?idProduktu={pIdProduktu}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (Gramatury_UsunDlaProduktu).");
            }
        }

        /// <summary>
        /// Reads one weight record by product id and type; any failure returns null.
        /// </summary>
        public static async Task<GramaturyDto> Gramatury_DajObiekt(string pIdObiadek, int pId, int pIdProduktu, int pTyp)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/gramaturyObiekt?idProduktu={pIdProduktu}&typ={pTyp}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<GramaturyDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Gramatury_DajObiekt)");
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
        /// Lists all weight records; a non-success status throws.
        /// </summary>
        public static async Task<GramaturyDto[]> Gramatury_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/gramatury";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<GramaturyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Gramatury_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Lists the weight records of one product; unlike the single read, a failure throws rather
        /// than returning null.
        /// </summary>
        public static async Task<GramaturyDto[]> Gramatury_DlaProduktu(string pIdObiadek, int pId, int pIdProduktu)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/gramaturyProdukt?idProduktu={pIdProduktu}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<GramaturyDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Gramatury_DlaProduktu)");
                }
            }
        }

        #endregion

        #region GRUPY_NORM
        /// <summary>
        /// Adds a norm group; only the status code is checked.
        /// </summary>
        public static async Task GrupyNorm_Dopisz(string pIdObiadek, int pId, GrupyNormDto grupyNormDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyNorm";
                var response = await client.PostAsJsonAsync(url, grupyNormDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (GrupyNorm_Dopisz).");
            }
        }

        /// <summary>
        /// Updates a norm group from the body.
        /// </summary>
        public static async Task GrupyNorm_Modyfikuj(string pIdObiadek, int pId, GrupyNormDto grupyNormDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyNorm";
                var response = await client.PutAsJsonAsync(url, grupyNormDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (GrupyNorm_Modyfikuj).");
            }
        }

        /// <summary>
        /// Deletes a norm group whose key is a string, so it is escaped before going into the
        /// query.
        /// </summary>
        public static async Task GrupyNorm_Usun(string pIdObiadek, int pId, string pGrupaNorm)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyNorm?grupaNorm={Uri.EscapeDataString(pGrupaNorm)}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (GrupyNorm_Usun).");
            }
        }

        /// <summary>
        /// Reads one norm group by its escaped name from grupyNormObiekt; any failure returns null.
        /// </summary>
        public static async Task<GrupyNormDto> GrupyNorm_DajObiekt(string pIdObiadek, int pId, string pGrupaNorm)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/grupyNormObiekt?grupaNorm={Uri.EscapeDataString(pGrupaNorm)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<GrupyNormDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (GrupyNorm_DajObiekt)");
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
        /// Lists all norm groups; a failure throws ApplicationException.
        /// </summary>
        public static async Task<GrupyNormDto[]> GrupyNorm_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyNorm";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<GrupyNormDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (GrupyNorm_DajWszystko)");
                }
            }
        }

        #endregion

        #region GRUPY_POSILKOW
        /// <summary>
        /// Adds a meal group; nothing is read back.
        /// </summary>
        public static async Task GrupyPosilkow_Dopisz(string pIdObiadek, int pId, GrupyPosilkowDto grupyPosilkowDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkow";
                var response = await client.PostAsJsonAsync(url, grupyPosilkowDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (GrupyPosilkow_Dopisz).");
            }
        }

        /// <summary>
        /// Updates a meal group from the body.
        /// </summary>
        public static async Task GrupyPosilkow_Modyfikuj(string pIdObiadek, int pId, GrupyPosilkowDto grupyPosilkowDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkow";
                var response = await client.PutAsJsonAsync(url, grupyPosilkowDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (GrupyPosilkow_Modyfikuj).");
            }
        }

        /// <summary>
        /// Deletes one meal group by its integer id.
        /// </summary>
        public static async Task GrupyPosilkow_Usun(string pIdObiadek, int pId, int pIdGrupy)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkow?idGrupy={pIdGrupy}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (GrupyPosilkow_Usun).");
            }
        }

        /// <summary>
        /// DELETE with no query parameters on its own path grupyPosilkowWszystko, so nothing in the
        /// request narrows what it targets.
        /// </summary>
        public static async Task GrupyPosilkow_UsunWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkowWszystko";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (GrupyPosilkow_UsunWszystko).");
            }
        }

        /// <summary>
        /// Reads one meal group by id; any failure returns null.
        /// </summary>
        public static async Task<GrupyPosilkowDto> GrupyPosilkow_DajObiekt(string pIdObiadek, int pId, int pIdGrupy)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkowObiekt?idGrupy={pIdGrupy}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<GrupyPosilkowDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (GrupyPosilkow_DajObiekt)");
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
        /// Lists all meal groups; a failure throws.
        /// </summary>
        public static async Task<GrupyPosilkowDto[]> GrupyPosilkow_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkow";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<GrupyPosilkowDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (GrupyPosilkow_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Lists meal groups from the separate path grupyPosilkowBezInwentaryzacji; the request
        /// carries no parameters.
        /// </summary>
        public static async Task<GrupyPosilkowDto[]> GrupyPosilkow_DajWszystkoBezInwentaryzacji(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkowBezInwentaryzacji";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<GrupyPosilkowDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (GrupyPosilkow_DajWszystkoBezInwentaryzacji)");
                }
            }
        }

        /// <summary>
        /// Reads a JSON boolean for the escaped norm group name. False comes back both when the
        /// answer is false and when the call fails, so false alone does not show which of the two
        /// happened.
        /// </summary>
        public static async Task<bool> GrupyPosilkow_CzyIstniejeGrupaNorm(string pIdObiadek, int pId, string pGrupaNorm)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkowCzyGrupaNorm?grupaNorm={Uri.EscapeDataString(pGrupaNorm)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (GrupyPosilkow_CzyIstniejeGrupaNorm)");
                }
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Same pattern as GrupyPosilkow_CzyIstniejeGrupaNorm for a norm name sent as norma; any
        /// failure also gives false.
        /// </summary>
        public static async Task<bool> GrupyPosilkow_CzyIstniejeNorma(string pIdObiadek, int pId, string pNorma)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkowCzyNorma?norma={Uri.EscapeDataString(pNorma)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<bool>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (GrupyPosilkow_CzyIstniejeNorma)");
                }
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Reads a JSON integer from grupyPosilkowOstatniNrGrupy with no parameters.
        /// </summary>
        public static async Task<int> GrupyPosilkow_DajOstatniNrGrupy(string pIdObiadek, int pId)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/grupyPosilkowOstatniNrGrupy";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<int>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (GrupyPosilkow_DajOstatniNrGrupy)");
                }
            }
            catch { }
            finally
            {
                client.CancelPendingRequests();
                client.Dispose();
            }
            // Reached on any failure, so 0 also stands for a failed call and cannot be told apart
            // from a genuine 0.
            return 0;
        }

        #endregion

        #region KATEGORIE
        /// <summary>
        /// Like Dostawcy_Dopisz, posts the category and returns the category read from the response
        /// body.
        /// </summary>
        public static async Task<KategorieDto> Kategorie_Dopisz(string pIdObiadek, int pId, KategorieDto kategorieDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/kategorie";
                var response = await client.PostAsJsonAsync(url, kategorieDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (Kategorie_Dopisz).");
                return await response.Content.ReadAsJsonAsync<KategorieDto>();
            }
        }

        /// <summary>
        /// Updates a category from the body; no key goes in the query.
        /// </summary>
        public static async Task Kategorie_Modyfikuj(string pIdObiadek, int pId, KategorieDto kategorieDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/kategorie";
                var response = await client.PutAsJsonAsync(url, kategorieDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (Kategorie_Modyfikuj).");
            }
        }

        /// <summary>
        /// Deletes a category by its integer id.
        /// </summary>
        public static async Task Kategorie_Usun(string pIdObiadek, int pId, int pIdKategorii)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/kategorie?idKategorii={pIdKategorii}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (Kategorie_Usun).");
            }
        }

        /// <summary>
        /// Reads one category by id from kategorieObiekt; any failure returns null.
        /// </summary>
        public static async Task<KategorieDto> Kategorie_DajObiekt(string pIdObiadek, int pId, int pIdKategorii)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/kategorieObiekt?idKategorii={pIdKategorii}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<KategorieDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Kategorie_DajObiekt)");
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
        /// Lists all categories; a failure throws ApplicationException.
        /// </summary>
        public static async Task<KategorieDto[]> Kategorie_DajWszystko(string pIdObiadek, int pId)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/kategorie";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<KategorieDto[]>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Kategorie_DajWszystko)");
                }
            }
        }

        /// <summary>
        /// Looks a category up by a number sent as nr on the path kategorieNr, separate from the
        /// idKategorii key used by Kategorie_DajObiekt; any failure returns null.
        /// </summary>
        public static async Task<KategorieDto> Kategorie_Nr(string pIdObiadek, int pId, int pNr)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/kategorieNr?nr={pNr}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<KategorieDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Kategorie_Nr)");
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
        /// Looks a category up by its escaped name; a null name throws inside the try and so also
        /// ends as null.
        /// </summary>
        public static async Task<KategorieDto> Kategorie_Nazwa(string pIdObiadek, int pId, string pNazwa)
        {
            var client = GetHttpClient(pIdObiadek, pId);
            try
            {
                var url = $"{ObiadekApiBaseAddress}/kategorieNazwa?nazwa={Uri.EscapeDataString(pNazwa)}";
                var response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<KategorieDto>();
                }
                else
                {
                    throw new ApplicationException("Funkcja nie powiodła się (Kategorie_Nazwa)");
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

        #endregion

        #region KATEGORIE_CPV_ZAPIS
        /// <summary>
        /// Adds a CPV category; only the status code is checked.
        /// </summary>
        public static async Task KategorieCPV_Dopisz(string pIdObiadek, int pId, KategorieCPVDto kategorieCPVDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/kategorieCPV";
                var response = await client.PostAsJsonAsync(url, kategorieCPVDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Dopisywanie nie udało się (KategorieCPV_Dopisz).");
            }
        }

        /// <summary>
        /// Updates a CPV category from the body.
        /// </summary>
        public static async Task KategorieCPV_Modyfikuj(string pIdObiadek, int pId, KategorieCPVDto kategorieCPVDto)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/kategorieCPV";
                var response = await client.PutAsJsonAsync(url, kategorieCPVDto);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Modyfikacja nie powiodła się (KategorieCPV_Modyfikuj).");
            }
        }

        /// <summary>
        /// Deletes a CPV category; its number is a string, so it is escaped, and a null value
        /// throws before any request.
        /// </summary>
        public static async Task KategorieCPV_Usun(string pIdObiadek, int pId, string pNrCPV)
        {
            using (var client = GetHttpClient(pIdObiadek, pId))
            {
                var url = $"{ObiadekApiBaseAddress}/kategorieCPV?nrCPV={Uri.EscapeDataString(pNrCPV)}";
                var response = await client.DeleteAsync(url);
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException("Usunięcie nie powiodło się (KategorieCPV_Usun).");
            }
        }

        #endregion
    }
}
