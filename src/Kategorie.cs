using Infra;
using ObiadekKlasyDto.Klient;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Obsługuje kategorie. Ułatwia dopisanie, modyfikację i usuwanie
    /// jak również szukanie rekordów.
    /// </summary>
    public class Kategorie
    {
        /// <summary>
        /// Dopisuje rekord do bazy. Wymagane pola KategorieDto mają wymagane ustawienia.
        /// </summary>
        /// <param name="pKategorieDto">KategorieDto obiekt zawierający dane w polach obiektu Kategorii.</param>
        /// <returns>KategorieDto</returns>						
        public static async Task<KategorieDto> Dopisz(KategorieDto pKategorieDto)
        {
            // Unlike the other Dopisz methods, this one returns the object given back by the
            // service, which may carry values assigned on the server, such as the id.
            return await CallObiadekApi.Kategorie_Dopisz(pKategorieDto);
        }

        /// <summary>
        /// Modyfikuje Dto. .
        /// </summary>
        /// <param name="pKategorieDto">KategorieDto obiekt zawierający dane w polach obiektu Kategorii.</param>
        public static async Task<bool> Modyfikuj(KategorieDto pKategorieDto)
        {
            await CallObiadekApi.Kategorie_Modyfikuj(pKategorieDto);

            return true;
        }

        /// <summary>
        /// Usuwa dostępne w Dto dane z bazy
        /// </summary>
        /// <param name="pKategorieDto">Przesyłany rekord KategorieDto</param>
        /// <returns>bool</returns>
        public static async Task<bool> Usun(KategorieDto pKategorieDto)
        {
            // The stamps stay on the local object; only IdKategorii goes to the service.
            pKategorieDto.DataCzas = DateTime.Now;
            pKategorieDto.Oper = "Obiadek";

            try
            {
                await CallObiadekApi.Kategorie_Usun(pKategorieDto.IdKategorii);
            }
            catch (Exception exc)
            {

                // Rethrowing the variable discards the original stack trace.
                throw exc;
            }

            return true;
        }

        /// <summary>
        /// Zwraca kategorie zgodnie z kluczem
        /// </summary>
        /// <param name="pIdKategorii"></param>
        /// <returns>KategorieDto</returns>
        public static async Task<KategorieDto> DajObiekt(int pIdKategorii)
        {
            KategorieDto wynik
                = await CallObiadekApi.Kategorie_DajObiekt(pIdKategorii);

            return wynik;
        }

        /// <summary>
        /// Zwraca wszystke kategorie
        /// </summary>
        /// <returns>KategorieDto[]</returns>
        public static async Task<KategorieDto[]> DajWszystko()
        {
            return await CallObiadekApi.Kategorie_DajWszystko();
        }

        /// <summary>
        /// Zwraca kategorię zgodnie z numerem
        /// </summary>
        /// <returns>KategorieDto</returns>
        public static async Task<KategorieDto> Nr(int pNr)
        {
            // Nr is a separate number from the key IdKategorii; the lookup by number goes to its
            // own service call.
            KategorieDto wynik
                = await CallObiadekApi.Kategorie_Nr(pNr);
            return wynik;
        }

        /// <summary>
        /// Zwraca kategorię zgodnie z nazwą
        /// </summary>
        /// <returns>KategorieDto</returns>
        public static async Task<KategorieDto> Nazwa(string pNazwa)
        {
            KategorieDto wynik
                       = await CallObiadekApi.Kategorie_Nazwa(pNazwa);
            return wynik;
        }

        /// <summary>
        /// Sprawdza czy rekord istnieje w bazie (zgodnie z kluczem)
        /// </summary>
        /// <param name="pIdKategorii"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstnieje(int pIdKategorii)
        {
            KategorieDto wynik
                = await DajObiekt(pIdKategorii);

            return wynik != null;
        }

        /// <summary>
        /// Sprawdza czy rekord o zadanej NAZWIE  istnieje w bazie danych
        /// </summary>
        /// <param name="pNazwa"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstniejeNazwa(string pNazwa)
        {
            KategorieDto wynik
                = await Nazwa(pNazwa);

            // Existence by name depends on how the service matches the name, for example on letter
            // case.
            return wynik != null;
        }

        /// <summary>
        /// Przekazuje wiersz tabeli DataRow przekonwertowany na obiekt KategorieDto
        /// </summary>
        public static KategorieDto DataRow2KategorieDto(DataRow dr)
        {
            try
            {
                KategorieDto KategorieObj = new KategorieDto();

                // A missing or unparsable column leaves the property at its default rather than
                // stopping the conversion.
                try { KategorieObj.Podmiot = Int32.Parse(dr["Podmiot"].ToString()); } catch { }
                try { KategorieObj.IdKategorii = Int32.Parse(dr["IdKategorii"].ToString()); } catch { }
                try { KategorieObj.Nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); } catch { }
                // Norma and ProcentNormy have no null handling, so a database null leaves them at
                // 0.
                try { KategorieObj.Norma = Decimal.Parse(dr["Norma"].ToString()); } catch { }
                try { KategorieObj.ProcentNormy = Decimal.Parse(dr["ProcentNormy"].ToString()); } catch { }
                try { KategorieObj.Opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); } catch { }
                try { KategorieObj.Nr = Int32.Parse(dr["Nr"].ToString()); } catch { }
                try { KategorieObj.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { KategorieObj.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return KategorieObj;

            }
            catch
            {
                return null;
            }
        }
    }
}
