using ObiadekKlasyDto.Klient;
using System;
using System.Data;
using System.Threading.Tasks;

namespace Obiadek43
{
    public class Faktury
    {
        /// <summary>
        /// Dopisuje nowy obiekt w tabeli Faktury
        /// </summary>
        /// <param name="pFakturyDto">Obiekt tabeli Faktury</param>
        /// <returns>Operacja wykonana</returns>
        public static async Task<bool> Dopisz(FakturyDto pFakturyDto)
        {
            // Failures from the service are rethrown to the caller; true is returned only when the
            // call completes without an exception.
            try
            {
                await CallObiadekApi.Faktury_Dopisz(pFakturyDto);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Modyfikuje obiekt tabeli Faktury, klucz nie może być modyfikowane
        /// </summary>
        /// <param name="pFakturyDto">Obiekt tabeli Faktury</param>
        /// <returns>Czy operacja wykonana</returns>
        public static async Task<bool> Modyfikuj(FakturyDto pFakturyDto)
        {
            try
            {
                await CallObiadekApi.Faktury_Modyfikuj(pFakturyDto);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Modyfikuje klucz obiektu tabeli Faktury
        /// </summary>
        /// <param name="fakturaOld">Stara klucza</param> 
        /// <param name="fakturyDto">Obiekt tabeli Faktury</param>
        /// <returns>Czy operacja wykonana</returns>
        public static async Task<bool> ModyfikujKlucz(string fakturaOld, FakturyDto fakturyDto)
        {
            // The old invoice number together with the supplier identifier locates the record; the
            // new key values travel in the object itself.
            await CallObiadekApi.Faktury_ModyfikujKlucz(fakturyDto.IdentDostawcy, fakturaOld, fakturyDto);
            return true;
        }

        /// <summary>
        /// Usuwa objekt tabeli Faktury
        /// </summary>
        /// <param name="pFakturyDto">Obiekt tabeli Faktury</param>
        /// <returns>Czy operacja wykonana</returns>
        public static async Task<bool> Usun(FakturyDto pFakturyDto)
        {
            // The deletion time and operator are set on the passed object but only the supplier
            // identifier and invoice number are sent, so the caller's object is changed even
            // though the service never receives these fields.
            pFakturyDto.DataCzas = DateTime.Now;
            pFakturyDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.Faktury_Usun(pFakturyDto.IdentDostawcy, pFakturyDto.Faktura);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return true;
        }

        /// <summary>
        /// Zwraca obiekt na podstawie Klucza
        /// </summary>
        /// <param name="pIdentDostawcy">klucz</param>
        /// <param name="pFaktura">klucz</param>
        /// <returns>Obiekt</returns>
        public static async Task<FakturyDto> DajObiekt(int pIdentDostawcy, string pFaktura)
        {
            return await CallObiadekApi.Faktury_DajObiekt(pIdentDostawcy, pFaktura);
        }

        /// <summary>
        /// Zwraca wszystkie obiekty jako tablice
        /// </summary>
        /// <returns>Wszystkie obiekty</returns>
        public static async Task<FakturyDto[]> DajWszystko()
        {
            return await CallObiadekApi.Faktury_DajWszystko();
        }

        /// <summary>
        /// Metoda sprawdza czy istnieje faktura dostawcy o podanym kluczu
        /// </summary>
        public static async Task<bool> CzyIstnieje(int pIdentDostawcy, string pFaktura)
        {
            // Absence is judged only by a null result, so an invoice counts as existing whenever
            // the service returns any object for this supplier and number.
            var wynik = await DajObiekt(pIdentDostawcy, pFaktura);
            return wynik != null;
        }


        /// <summary>
        /// Zwraca faktury i ich sumy
        /// </summary>
        public static async Task<FakturySumyDto[]> WszystkoISumy(DateTime pDataOd, DateTime pDataDo, Boolean pBezDatNull)
        {
            return await CallObiadekApi.Faktury_WszystkoISumy(pDataOd, pDataDo, pBezDatNull);
        }


        /// <summary>
        /// Zwraca sumy i faktury dla danej daty dostawy w wybranym przedziale
        /// </summary>
        public static async Task<FakturySumyDto[]> WszystkoISumyDlaDostawcy(DateTime pDataOd, DateTime pDataDo, Boolean pBezDatNull, int pIdentDostawcy)
        {
            // Same totals as WszystkoISumy, limited to one supplier; pBezDatNull is passed through
            // to the service unchanged.
            return await CallObiadekApi.Faktury_WszystkoISumyDlaDostawcy(pDataOd, pDataDo, pBezDatNull, pIdentDostawcy);
        }

        /// <summary>
        /// Zwraca wszystkie faktury pogrupowane wg Zbiorcza,Dostawca, Data Dostawy
        /// </summary>
        public static async Task<FakturyDto[]> DostawyOdDo(DateTime pDataOd, DateTime pDataDo)
        {
            return await CallObiadekApi.Faktury_DostawyOdDo(pDataOd, pDataDo);
        }


        /// <summary>
        /// Zwraca wszystkie obiekty dostawy z pustą fakturą pogrupowane wg Dostawca, Data Dostawy
        /// </summary>
        public static async Task<FakturyDto[]> WszystkoBrakNaPocz(DateTime pDataOd, DateTime pDataDo)
        {
            return await CallObiadekApi.Faktury_WszystkoBrakNaPocz(pDataOd, pDataDo);
        }

        /// <summary>
        /// Zwraca fakturę wraz z WZ do zbiorczej
        /// </summary>
        public static async Task<FakturyDto[]> DoFakturyZbiorczej(int pIdentDostawcy, string pFakturaZbiorcza)
        {
            return await CallObiadekApi.Faktury_DoFakturyZbiorczej(pIdentDostawcy, pFakturaZbiorcza);
        }

        /// <summary>
        /// Zwraca wszystkie Wz do wybranej Faktury Zbiorczej
        /// </summary>
        public static async Task<FakturyDto[]> WZDoFakturyZbiorczej(int pIdentDostawcy, string pFakturaZbiorcza)
        {
            return await CallObiadekApi.Faktury_WZDoFakturyZbiorczej(pIdentDostawcy, pFakturaZbiorcza);
        }


        /// <summary>
        /// Zwraca unikalną listę, numer faktury, sumę wartości, datę najstarszej i najmłodszej płatności dla dat nie null  pogrupowane dostawcą, dniem dostawy
        /// </summary>
        public static async Task<FakturySumyDto[]> DostawyOdDoNull0Brak(DateTime pDataOd, DateTime pDataDo)
        {
            return await CallObiadekApi.Faktury_DostawyOdDoNull0Brak(pDataOd, pDataDo);
        }


        /// <summary>
        /// Zwraca unikalną listę, numer faktury, sumę wartości, datę najstarszej i najmłodszej płatności dla dat nie null i  nie zero pogrupowane dostawcą, dniem dostawy
        /// </summary>
        public static async Task<FakturySumyDto[]> DostawyOdDo0Brak(DateTime pDataOd, DateTime pDataDo)
        {
            return await CallObiadekApi.Faktury_DostawyOdDo0Brak(pDataOd, pDataDo);
        }

        /// <summary>
        /// Przenosi rekord DataRow do obiektu
        /// </summary>
        /// <param name="dr">Rekord</param>
        /// <returns>Obiekt</returns>
        public static FakturyDto DataRow2Faktury(DataRow dr)
        {
            try
            {
                // Every parse error is caught inside, so this outer handler only returns null if
                // building the object itself fails.
                FakturyDto o = new FakturyDto();
                // Each field is parsed in its own try block, so a missing column or unparsable
                // value leaves only that property at its default and the other fields are still
                // filled.
                try { o.Podmiot = int.Parse(dr["Podmiot"].ToString()); } catch { };
                try { o.IdentDostawcy = int.Parse(dr["IdentDostawcy"].ToString()); } catch { };
                try { o.Faktura = dr.IsNull("Faktura") ? null : dr["Faktura"].ToString(); } catch { };
                try { o.FakturaZbiorcza = dr.IsNull("FakturaZbiorcza") ? null : dr["FakturaZbiorcza"].ToString(); } catch { };
                // The DokWZ cell must read as "True" or "False" in its text form; anything else,
                // including a null cell, leaves DokWz false.
                try { o.DokWz = bool.Parse(dr["DokWZ"].ToString()); } catch { };
                // A null DataWystawienia cell gives a null date rather than a parse failure, so a
                // row without an issue date keeps that property empty.
                try { o.DataWystawienia = dr.IsNull("DataWystawienia") ? (DateTime?)null : DateTime.Parse(dr["DataWystawienia"].ToString()); } catch { };
                try { o.DataDostawy = dr.IsNull("DataDostawy") ? (DateTime?)null : DateTime.Parse(dr["DataDostawy"].ToString()); } catch { };
                // Wartosc, WartoscNetto and WartoscVAT are parsed from cell text with the current
                // culture, so a decimal separator that does not match it leaves the value at zero.
                try { o.Wartosc = decimal.Parse(dr["Wartosc"].ToString()); } catch { };
                try { o.WartoscNetto = decimal.Parse(dr["WartoscNetto"].ToString()); } catch { };
                try { o.WartoscVat = decimal.Parse(dr["WartoscVAT"].ToString()); } catch { };
                try { o.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { };
                // DataCzas has no null check; a null cell fails to parse and leaves the property
                // at its default value.
                try { o.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { };
                return o;
            }
            catch
            {
                return null;
            }
        }
    }
}
