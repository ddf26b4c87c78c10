using Infra;
using ObiadekKlasyDto.Klient;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Obsługuje kategorie cpv. Ułatwia dopisanie, modyfikację i usuwanie
    /// jak również szukanie rekordów.
    /// </summary>
    public class KategorieCPV
    {
        /// <summary>
        /// Dopisuje KategorieCPV do bazy. Wymagane pola KategorieCPVDto mają wymagane ustawienia
        /// </summary>
        /// <param name="pKategorieCPVDto">KategorieCPVDto obiekt zawierający dane w polach obiektu kategorii cpv.</param>
        /// <returns>bool</returns>						
        public static async Task<bool> Dopisz(KategorieCPVDto pKategorieCPVDto)
        {
            // Any failure propagates as an exception; true only confirms that the call completed.
            await CallObiadekApi.KategorieCPV_Dopisz(pKategorieCPVDto);

            return true;
        }


        /// <summary>
        /// Modyfikuje kategorię cpv w bazie.
        /// </summary>
        /// <param name="pKategorieCPVDto">Obiekt do zmodyfikowania</param>
        /// <returns>bool</returns>
        public static async Task<bool> Modyfikuj(KategorieCPVDto pKategorieCPVDto)
        {
            await CallObiadekApi.KategorieCPV_Modyfikuj(pKategorieCPVDto);

            return true;
        }

        /// <summary>
        /// Usuwa dostępne w Dto dane z bazy
        /// </summary>
        /// <param name="pKategorieCPVDto"></param>
        /// <returns></returns>
        public static async Task<bool> Usun(KategorieCPVDto pKategorieCPVDto)
        {
            // The local stamps are not sent; deletion uses only NrCpv.
            pKategorieCPVDto.DataCzas = DateTime.Now;
            pKategorieCPVDto.Oper = "Obiadek";

            try
            {
                await CallObiadekApi.KategorieCPV_Usun(pKategorieCPVDto.NrCpv);
            }
            catch (Exception exc)
            {

                // Rethrowing with "throw exc" resets the stack trace.
                throw exc;
            }

            return true;
        }

        /// <summary>
        /// Zwraca kategorię KategorieCPVDto zgodnie z szukanym numerem cpv.
        /// </summary>
        /// <param name="pNrCPV"></param>
        /// <returns></returns>
        public static async Task<KategorieCPVDto> DajObiekt(string pNrCPV)
        {
            KategorieCPVDto wynik
                = await CallObiadekApi.KategorieCPV_DajObiekt(pNrCPV);

            return wynik;
        }

        /// <summary>
        /// Zwraca kategorie KategorieCPVDto[]
        /// </summary>
        /// <returns>KategorieCPVDto</returns>
        public static async Task<KategorieCPVDto[]> DajWszystko()
        {
            return await CallObiadekApi.KategorieCPV_DajWszystko();
        }

        /// <summary>
        /// Zwraca bool zgodnie z szukanym numerem cpv
        /// </summary>
        /// <param name="pNrCPV"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstnieje(string pNrCPV)
        {
            KategorieCPVDto wynik
                = await DajObiekt(pNrCPV);

            return wynik != null;
        }

        /// <summary>
        /// Returns totals grouped by procurement category for the date range; the service decides
        /// whether the end date is included.
        /// </summary>
        public static async Task<KategorieCPVWartosciDto[]> WartosciWgKategorii(DateTime pDataOd, DateTime pDataDo)
        {
            return await CallObiadekApi.KategorieCPV_WartosciWgKategorii(pDataOd, pDataDo);
        }
        /// <summary>
        /// Przekazuje wiersz tabeli DataRow przekonwertowany na obiekt KategorieCPVDto
        /// </summary>
        public static KategorieCPVDto DataRow2KategorieCPVDto(DataRow dr)
        {
            try
            {
                KategorieCPVDto KategorieCPVObj = new KategorieCPVDto();

                try { KategorieCPVObj.Podmiot = Int32.Parse(dr["Podmiot"].ToString()); } catch { }
                // Reads the column "NrCPV" into the property NrCpv, so the spellings differ in
                // case.
                try { KategorieCPVObj.NrCpv = dr.IsNull("NrCPV") ? null : dr["NrCPV"].ToString(); } catch { }
                try { KategorieCPVObj.Nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); } catch { }
                // Poziom is parsed as Int16; values that do not fit leave it at its default.
                try { KategorieCPVObj.Poziom = Int16.Parse(dr["Poziom"].ToString()); } catch { }
                try { KategorieCPVObj.Opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); } catch { }
                try { KategorieCPVObj.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { KategorieCPVObj.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return KategorieCPVObj;

            }
            catch
            {
                return null;
            }
        }
    }
}
