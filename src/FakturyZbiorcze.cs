using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using Infra;

using ObiadekKlasyDto.Klient;
using Obiadek43;
using Narzedzia;

namespace Obiadek43
{
    /// <summary>
    /// Static wrappers over CallObiadekApi for collective supplier invoices; every method awaits
    /// the remote call, so a failure surfaces as that call's exception, not as a false result.
    /// </summary>
    public class FakturyZbiorcze
    {
        /// <summary>
        /// Dopisuje fakturę zbiorczą do bazy. Wymagane pola FakturyZbiorczeDto mają wymagane ustawienia.
        /// </summary>
        /// <param name="fakturyZbiorczeDto">FakturyZbiorczeDto obiekt zawierający dane w polach obiektu faktur zbiorczych.</param>
        /// <returns>bool</returns>						
        public static async Task<bool> Dopisz(FakturyZbiorczeDto fakturyZbiorczeDto)
        {
            await CallObiadekApi.FakturyZbiorcze_Dopisz(fakturyZbiorczeDto);

            // True is returned whenever the awaited call completes; a failed add reaches the
            // caller as an exception, never as false.
            return true;
        }

        /// <summary>
        /// Modyfikuje fakturę zbiorczą w bazie.
        /// </summary>
        /// <param name="fakturyZbiorczeDto">Obiekt do zmodyfikowania</param>
        /// <returns>bool</returns>
        public static async Task<bool> Modyfikuj(FakturyZbiorczeDto fakturyZbiorczeDto)
        {
            await CallObiadekApi.FakturyZbiorcze_Modyfikuj(fakturyZbiorczeDto);

            return true;
        }

        /// <summary>
        /// Modyfikuje dane w bazie.
        /// </summary>
        /// <param name="FakturyZbiorczeDto">Obiekt do zmodyfikowania</param>
        /// <returns>bool</returns>
        public static async Task<bool> ModyfikujKlucz(string fakturaZbiorczaOld, FakturyZbiorczeDto fakturyZbiorczeDto)
        {
            // The old invoice number is passed separately so the service can find the record whose
            // key part is being changed to the value carried in the Dto.
            await CallObiadekApi.FakturyZbiorcze_ModyfikujKlucz(fakturaZbiorczaOld, fakturyZbiorczeDto);

            return true;
        }


        /// <summary>
        /// Usuwa dostępne w Dto dane z bazy
        /// </summary>
        /// <param name="pFakturyZbiorczeDto"></param>
        /// <returns></returns>
        public static async Task<bool> Usun(FakturyZbiorczeDto pFakturyZbiorczeDto)
        {
            // DataCzas and Oper are set only on the passed object; the service call below receives
            // just the key values, so these two fields never reach it here.
            pFakturyZbiorczeDto.DataCzas = DateTime.Now;
            pFakturyZbiorczeDto.Oper = "Obiadek";

            try
            {
                await CallObiadekApi.FakturyZbiorcze_Usun(pFakturyZbiorczeDto.IdentDostawcy, pFakturyZbiorczeDto.FakturaZbiorcza);
            }
            catch (Exception exc)
            {

                // Rethrowing with "throw exc" resets the stack trace to this line, so the trace no
                // longer shows where the service call failed.
                throw exc;
            }

            return true;
        }

        /// <summary>
        /// Zwraca faktury zbiorcze zgodnie z kluczem.
        /// </summary>
        /// <param name="pIdentDostawcy"></param>
        /// <param name="pFakturaZbiorcza"></param>
        /// <returns>FakturyZbiorczeDto</returns>
        public static async Task<FakturyZbiorczeDto> DajObiekt(int pIdentDostawcy, string pFakturaZbiorcza)
        {
            return await CallObiadekApi.FakturyZbiorcze_DajObiekt(pIdentDostawcy, pFakturaZbiorcza);
        }

        /// <summary>
        /// Zwraca wszystkie rekordy
        /// </summary>
        /// <returns>FakturyZbiorczeDto[]</returns>
        public static async Task<FakturyZbiorczeDto[]> DajWszystko()
        {
            return await CallObiadekApi.FakturyZbiorcze_DajWszystko();
        }

        /// <summary>
        /// Sprawdza czy rekord istnieje w bazie, zgodnie z kluczem
        /// </summary>
        /// <param name="pIdentDostawcy"></param>
        /// <param name="pFakturaZbiorcza"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstnieje(int pIdentDostawcy, string pFakturaZbiorcza)
        {
            FakturyZbiorczeDto wynik
                = await DajObiekt(pIdentDostawcy, pFakturaZbiorcza);

            // Existence is inferred from a null lookup result; if the lookup throws, this throws
            // too instead of returning false.
            return wynik != null;
        }

        /// <summary>
        /// Returns invoice totals for one supplier between the two dates; pDajDatyNull is passed
        /// straight to the service, which decides how records without dates are treated.
        /// </summary>
        public static async Task<FakturyZbiorczeSumyDto[]> FakturyZbiorczeSumy_DostawcaWystawioneOdDo(int pIdentDostawcy, DateTime pDataOd, DateTime pDataDo, bool pDajDatyNull)
        {
            return await CallObiadekApi.FakturyZbiorczeSumy_DostawcaWystawioneOdDo(pIdentDostawcy, pDataOd, pDataDo, pDajDatyNull);
        }

        /// <summary>
        /// Zwraca faktury w okresie od do
        /// </summary>
        /// <param name="pDataOd"></param>
        /// <param name="pDataDo"></param>
        /// <param name="pDajDatyNull"></param>
        /// <returns>FakturyZbiorczeSumyDto[]</returns> 
        public static async Task<FakturyZbiorczeSumyDto[]> FakturyZbiorczeSumy_WystawioneOdDo(DateTime pDataOd, DateTime pDataDo, bool pDajDatyNull)
        {
            return await CallObiadekApi.FakturyZbiorczeSumy_WystawioneOdDo(pDataOd, pDataDo, pDajDatyNull);
        }

        /// <summary>
        /// Przekazuje wiersz tabeli DataRow przekonwertowany na obiekt FakturyZbiorczeDto
        /// </summary>
        public static FakturyZbiorczeDto DataRow2FakturyZbiorczeDto(DataRow dr)
        {
            // Each field is parsed in its own try block, so a missing column or unparsable value
            // leaves that property at its default and the remaining fields are still read.
            try
            {
                FakturyZbiorczeDto FakturyZbiorczeObj = new FakturyZbiorczeDto();

                try { FakturyZbiorczeObj.Podmiot = Int32.Parse(dr["Podmiot"].ToString()); } catch { }
                // A database null supplier id becomes 0, while a null in Podmiot, Wartosc and the
                // other fields parsed without IsNull fails to parse and leaves the property at its
                // default.
                try { FakturyZbiorczeObj.IdentDostawcy = dr.IsNull("IdentDostawcy") ? 0 : Int32.Parse(dr["IdentDostawcy"].ToString()); } catch { }
                try { FakturyZbiorczeObj.FakturaZbiorcza = dr.IsNull("FakturaZbiorcza") ? null : dr["FakturaZbiorcza"].ToString(); } catch { }
                // Dates are parsed from their ToString() text with the current culture, so the
                // row's format has to match the machine's culture settings.
                try { FakturyZbiorczeObj.DataWystawienia = dr.IsNull("DataWystawienia") ? null as DateTime? : DateTime.Parse(dr["DataWystawienia"].ToString()); } catch { }
                try { FakturyZbiorczeObj.DataDostawy = dr.IsNull("DataDostawy") ? null as DateTime? : DateTime.Parse(dr["DataDostawy"].ToString()); } catch { }
                try { FakturyZbiorczeObj.Wartosc = Decimal.Parse(dr["Wartosc"].ToString()); } catch { }
                try { FakturyZbiorczeObj.WartoscNetto = Decimal.Parse(dr["WartoscNetto"].ToString()); } catch { }
                // This reads the column "WartoscVAT" into the property WartoscVat, so the two
                // spellings differ in case.
                try { FakturyZbiorczeObj.WartoscVat = Decimal.Parse(dr["WartoscVAT"].ToString()); } catch { }
                try { FakturyZbiorczeObj.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { FakturyZbiorczeObj.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return FakturyZbiorczeObj;

            }
            catch
            {
                return null;
            }
        }
    }
}
