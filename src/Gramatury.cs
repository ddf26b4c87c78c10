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
    /// Static wrappers over CallObiadekApi for product portion weights, keyed by product id and
    /// type.
    /// </summary>
    public class Gramatury
    {
        /// <summary>
        /// Dopisuje rekord do bazy. Wymagane pola GramaturyDto mają wymagane ustawienia. .
        /// </summary>
        /// <param name="pGramaturyDto">GramaturyDto obiekt zawierający dane w polach obiektu Gramatury.</param>
        /// <returns>bool</returns>						
        public static async Task<bool> Dopisz(GramaturyDto pGramaturyDto)
        {
            await CallObiadekApi.Gramatury_Dopisz(pGramaturyDto);

            return true;
        }

        /// <summary>
        /// Modyfikuje gramaturę w bazie.
        /// </summary>
        /// <param name="pGramaturyDto">Obiekt do zmodyfikowania</param>
        /// <returns>bool</returns>
        public static async Task<bool> Modyfikuj(GramaturyDto pGramaturyDto)
        {
            await CallObiadekApi.Gramatury_Modyfikuj(pGramaturyDto);

            return true;
        }

        /// <summary> 
        /// Usuwa dostępne w Dto dane z bazy
        /// </summary>
        /// <param name="pGramaturyDto"></param>
        /// <returns></returns>
        public static async Task<bool> Usun(GramaturyDto pGramaturyDto)
        {
            // These stamps change only the caller's object; the deletion is sent with IdProduktu
            // and Typ only.
            pGramaturyDto.DataCzas = DateTime.Now;
            pGramaturyDto.Oper = "Obiadek";

            try
            {
                await CallObiadekApi.Gramatury_Usun(pGramaturyDto.IdProduktu, pGramaturyDto.Typ);
            }
            catch (Exception exc)
            {

                // "throw exc" replaces the original stack trace with one starting here.
                throw exc;
            }

            return true;
        }

        /// <summary>
        /// Zwraca gramatury zgodnie z kluczem.
        /// </summary>
        /// <param name="pIdProduktu"></param>
        /// <param name="pTyp"></param>
        /// <returns>GramaturyDto</returns>
        public static async Task<GramaturyDto> DajObiekt(int pIdProduktu, int pTyp)
        {
            return await CallObiadekApi.Gramatury_DajObiekt(pIdProduktu, pTyp);
        }

        /// <summary>
        /// Zwraca wszystkie gramatury
        /// </summary>
        /// <returns>GramaturyDto[]</returns>
        public static async Task<GramaturyDto[]> DajWszystko()
        {
            return await CallObiadekApi.Gramatury_DajWszystko();
        }

        /// <summary>
        /// Sprawdza czy gramatury istnieje w bazie (zgodnie z kluczem).
        /// </summary>
        /// <param name="pIdProduktu"></param>
        /// <param name="pTyp"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstnieje(int pIdProduktu, int pTyp)
        {
            GramaturyDto wynik
                = await DajObiekt(pIdProduktu, pTyp);

            // A null lookup result means absent; an exception from the lookup is not turned into
            // false.
            return wynik != null;
        }

        /// <summary>
        /// Pobiera gramatury dla produktu
        /// </summary>
        /// <param name="pIdProduktu"></param>
        /// <returns></returns>
        public static async Task<GramaturyDto[]> DlaProduktu(int pIdProduktu)
        {
            return await CallObiadekApi.Gramatury_DlaProduktu(pIdProduktu);
        }

        /// <summary>
        /// Usuwa gramatury dla produktu.
        /// </summary>
        /// <param name="pIdProduktu"></param>
        /// <returns></returns>
        public static async Task UsunDlaProduktu(int pIdProduktu)
        {
            // Removes every portion weight of the product in one call, whatever the type.
            await CallObiadekApi.Gramatury_UsunDlaProduktu(pIdProduktu);
        }

        /// <summary>
        /// Przekazuje wiersz tabeli DataRow przekonwertowany na obiekt GramaturyDto
        /// </summary>
        public static GramaturyDto DataRow2GramaturyDto(DataRow dr)
        {
            // A field that cannot be read keeps its default, so a bad row still produces a partly
            // filled object rather than null.
            try
            {
                GramaturyDto GramaturyObj = new GramaturyDto();

                try { GramaturyObj.Podmiot = Int32.Parse(dr["Podmiot"].ToString()); } catch { }
                try { GramaturyObj.IdProduktu = Int32.Parse(dr["IdProduktu"].ToString()); } catch { }
                // Typ is parsed as Int16, so values outside -32768..32767 leave Typ at its
                // default.
                try { GramaturyObj.Typ = Int16.Parse(dr["Typ"].ToString()); } catch { }
                try { GramaturyObj.Gramatura = Decimal.Parse(dr["Gramatura"].ToString()); } catch { }
                try { GramaturyObj.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { GramaturyObj.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return GramaturyObj;

            }
            catch
            {
                return null;
            }
        }
    }
}
