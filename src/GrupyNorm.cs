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
    /// Static wrappers over CallObiadekApi for norm groups, keyed by the string GrupaNorm.
    /// </summary>
    public class GrupyNorm
    {
        /// <summary>
        /// Dopisuje rekord do bazy. Wymagane pola GrupyNormDto mają wymagane ustawienia.
        /// </summary>
        /// <param name="pGrupyNormDto"></param>
        /// <returns></returns>						
        public static async Task<bool> Dopisz(GrupyNormDto pGrupyNormDto)
        {
            await CallObiadekApi.GrupyNorm_Dopisz(pGrupyNormDto);

            return true;
        }

        /// <summary>
        /// Modyfikuje przekazany w parametrze obiekt 
        /// </summary>
        /// <param name="pGrupaNormDto"></param>	
        public static async Task<bool> Modyfikuj(GrupyNormDto pGrupaNormDto)
        {
            await CallObiadekApi.GrupyNorm_Modyfikuj(pGrupaNormDto);
            return true;
        }

        /// <summary>
        /// Usuwa dostępne w Dto dane z bazy
        /// </summary>
        /// <param name="pGrupaNormDto">Przesyłany jest rekord GrupyNormDto</param>
        /// <returns>bool</returns>
        public static async Task<bool> Usun(GrupyNormDto pGrupaNormDto)
        {
            // The audit stamps stay on the local object; only GrupaNorm is sent to the delete
            // call.
            pGrupaNormDto.DataCzas = DateTime.Now;
            pGrupaNormDto.Oper = "Obiadek";

            try
            {
                await CallObiadekApi.GrupyNorm_Usun(pGrupaNormDto.GrupaNorm);
            }
            catch (Exception exc)
            {

                // Rethrowing the caught variable loses the original stack trace.
                throw exc;
            }

            return true;
        }

        /// <summary>
        /// Zwraca grupy norm zgodnie z kluczem
        /// </summary>
        /// <param name="pGrupaNorm"></param>
        /// <returns></returns>
        public static async Task<GrupyNormDto> DajObiekt(string pGrupaNorm)
        {
            return await CallObiadekApi.GrupyNorm_DajObiekt(pGrupaNorm);
        }

        /// <summary>
        /// Zwraca wszystkie rekordy grupy norm.
        /// </summary>
        /// <returns>GrupyNormDto</returns>
        public static async Task<GrupyNormDto[]> DajWszystko()
        {
            return await CallObiadekApi.GrupyNorm_DajWszystko();
        }

        /// <summary>
        /// Sprawdza czy rekord w bazie istnieje (zgodnie z kluczem)
        /// </summary>
        /// <param name="pGrupaNorm"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstnieje(string pGrupaNorm)
        {
            GrupyNormDto wynik
                = await DajObiekt(pGrupaNorm);

            // Relies on the lookup returning null for a missing key.
            return wynik != null;
        }

        /// <summary>
        /// Przekazuje wiersz tabeli DataRow przekonwertowany na obiekt GrupyNormDto
        /// </summary>
        public static GrupyNormDto DataRow2GrupyNormDto(DataRow dr)
        {
            // Only DataCzas goes through parsing; the text fields use IsNull to turn database
            // nulls into null strings.
            try
            {
                GrupyNormDto GrupyNormObj = new GrupyNormDto();

                try { GrupyNormObj.GrupaNorm = dr.IsNull("GrupaNorm") ? null : dr["GrupaNorm"].ToString(); } catch { }
                try { GrupyNormObj.NazwaGrupyNorm = dr.IsNull("NazwaGrupyNorm") ? null : dr["NazwaGrupyNorm"].ToString(); } catch { }
                try { GrupyNormObj.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { GrupyNormObj.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return GrupyNormObj;

            }
            catch
            {
                return null;
            }
        }
    }
}
