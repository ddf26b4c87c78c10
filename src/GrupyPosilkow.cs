using Infra;
using ObiadekKlasyDto.Klient;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Obsługuje grupy posiłków. Ułatwia dopisanie, modyfikację, i usuwanie
    /// jak również szukanie rekordów.
    /// </summary>
    public class GrupyPosilkow
    {
        /// <summary>
        /// Dopisuje grupę do bazy. Wymagane pola GrupyPosilkowDto mają wymagane ustawienia
        /// </summary>
        /// <param name="pGrupaPosilkowDto">GrupyPosilkowDto obiekt zawierający dane w polach obiektu grupy posiłków.</param>
        /// <returns>bool</returns>						
        public static async Task<bool> Dopisz(GrupyPosilkowDto pGrupaPosilkowDto)
        {
            // Completion of the awaited call means success; errors come back as exceptions, so the
            // result is never false.
            await CallObiadekApi.GrupyPosilkow_Dopisz(pGrupaPosilkowDto);

            return true;
        }


        /// <summary>
        /// Modyfikuje grupę. Wymagane pola GrupyPosilkowDto mają wymagane ustawienia .
        /// </summary>
        /// <param name="pGrupaPosilkowDto">GrupyPosilkowDto obiekt zawierający dane w polach obiektu grupy posiłków.</param>
        /// <returns>bool</returns>						
        public static async Task<bool> Modyfikuj(GrupyPosilkowDto pGrupaPosilkowDto)
        {
            await CallObiadekApi.GrupyPosilkow_Modyfikuj(pGrupaPosilkowDto);

            return true;
        }

        /// <summary>
        /// Usuwa dostępne w Dto dane z bazy
        /// </summary>
        /// <param name="pGrupaPosilkowDto"></param>
        /// <returns></returns>
        public static async Task<bool> Usun(GrupyPosilkowDto pGrupaPosilkowDto)
        {
            // These stamps are not sent; the service receives only IdGrupy.
            pGrupaPosilkowDto.DataCzas = DateTime.Now;
            pGrupaPosilkowDto.Oper = "Obiadek";

            try
            {
                await CallObiadekApi.GrupyPosilkow_Usun(pGrupaPosilkowDto.IdGrupy);
            }
            catch (Exception exc)
            {
                // "throw exc" restarts the stack trace at this line.
                throw exc;
            }

            return true;
        }

        /// <summary>
        /// Zwraca grupę posiłków GrupyPosilkowDto zgodnie z przekazanym parametrem.
        /// </summary>
        /// <param name="pIdGrupy"></param>
        /// <returns></returns>
        public static async Task<GrupyPosilkowDto> DajObiekt(int pIdGrupy)
        {
            GrupyPosilkowDto wynik
                = await CallObiadekApi.GrupyPosilkow_DajObiekt(pIdGrupy);

            return wynik;
        }

        /// <summary>
        /// Zwraca grupy posiłków GrupyPosilkowDto[]
        /// </summary>
        /// <returns>GrupyPosilkowDto</returns>
        public static async Task<GrupyPosilkowDto[]> DajWszystko()
        {
            return await CallObiadekApi.GrupyPosilkow_DajWszystko();
        }

        /// <summary>
        /// Zwraca bool zgodnie z szukanym identyfikatorem grupy
        /// </summary>
        /// <param name="pIdGrupy"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstnieje(int pIdGrupy)
        {
            GrupyPosilkowDto wynik
                = await DajObiekt(pIdGrupy);

            // True only when a group with this id comes back; a failed lookup throws.
            return wynik != null;
        }

        /// <summary>
        /// Zwraca bool zgodnie z szukaną grupą norm 
        /// </summary>
        /// <param name="pGrupaNorm"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstniejeGrupaNorm(string pGrupaNorm)
        {
            // Checks whether any meal group refers to the norm group, which a caller can use
            // before deleting that norm group.
            return await CallObiadekApi.GrupyPosilkow_CzyIstniejeGrupaNorm(pGrupaNorm);
        }

        /// <summary>
        /// Zwraca bool zgodnie z szukaną normą.
        /// </summary>
        /// <param name="pNorma"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstniejeNorma(string pNorma)
        {
            return await CallObiadekApi.GrupyPosilkow_CzyIstniejeNorma(pNorma);
        }

        /// <summary>
        /// Usuwa wszystkie grupy posiłków
        /// </summary>
        public static async Task UsunWszystko()
        {
            // Removes every meal group through a single service call; nothing here asks for
            // confirmation or filters records.
            await CallObiadekApi.GrupyPosilkow_UsunWszystko();
        }

        /// <summary>
        /// Zwraca grupy posiłków GrupyPosilkowDto[] bez inwentaryzacji
        /// </summary>
        /// <returns>GrupyPosilkowDto</returns>
        public static async Task<GrupyPosilkowDto[]> DajWszystkoBezInwentaryzacji()
        {
            // Returns the meal groups excluding those that the service treats as stocktaking.
            return await CallObiadekApi.GrupyPosilkow_DajWszystkoBezInwentaryzacji();
        }

        /// <summary>
        /// Pobiera ostatni numer grupy posiłków
        /// </summary>
        /// <returns></returns>
        public async static Task<int> DajOstatniNumerGrupy()
        {
            // The service decides which number is last; the caller can use it to pick an id for a
            // new group.
            return await CallObiadekApi.GrupyPosilkow_DajOstatniNrGrupy();
        }

        /// <summary>
        /// Przekazuje wiersz tabeli DataRow przekonwertowany na obiekt GrupyPosilkowDto
        /// </summary>
        public static GrupyPosilkowDto DataRow2GrupyPosilkowDto(DataRow dr)
        {
            try
            {
                GrupyPosilkowDto GrupyPosilkowObj = new GrupyPosilkowDto();

                // Numeric columns have no IsNull check, so a null count or percentage fails to
                // parse and leaves the property at 0.
                try { GrupyPosilkowObj.Podmiot = Int32.Parse(dr["Podmiot"].ToString()); } catch { }
                try { GrupyPosilkowObj.IdGrupy = Int32.Parse(dr["IdGrupy"].ToString()); } catch { }
                try { GrupyPosilkowObj.NazwaGrupy = dr.IsNull("NazwaGrupy") ? null : dr["NazwaGrupy"].ToString(); } catch { }
                try { GrupyPosilkowObj.GrupaNorm = dr.IsNull("GrupaNorm") ? null : dr["GrupaNorm"].ToString(); } catch { }
                try { GrupyPosilkowObj.DomyslnaIloscDzieci = Int32.Parse(dr["DomyslnaIloscDzieci"].ToString()); } catch { }
                try { GrupyPosilkowObj.DomyslnaIloscPersonelu = Int32.Parse(dr["DomyslnaIloscPersonelu"].ToString()); } catch { }
                try { GrupyPosilkowObj.DomyslnaIloscPozost = Int32.Parse(dr["DomyslnaIloscPozost"].ToString()); } catch { }
                try { GrupyPosilkowObj.DomyslnyRozklad = dr.IsNull("DomyslnyRozklad") ? null : dr["DomyslnyRozklad"].ToString(); } catch { }
                // ProcDziennegoSpoz is parsed with the current culture's decimal separator, so
                // "12,5" and "12.5" depend on the machine settings.
                try { GrupyPosilkowObj.ProcDziennegoSpoz = decimal.Parse(dr["ProcDziennegoSpoz"].ToString()); } catch { }
                try { GrupyPosilkowObj.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { GrupyPosilkowObj.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return GrupyPosilkowObj;

            }
            catch
            {
                return null;
            }
        }
    }
}
