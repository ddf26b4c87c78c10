using System;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;

using Infra;

using ObiadekKlasyDto.Klient;
using Obiadek43;
using Narzedzia;

namespace Obiadek43
{
    /// <summary>
    /// Umożliwia zarządzanie parametrami w bazie danych. 
    /// </summary>        
    public static class Parametry
    {
        /// <summary>
        /// Pobiera wszystkie parametry do tabeli "Parametry" przekazanego obiektu DataSet.
        /// </summary>
        /// <param name="ds">DataSet do wypełnienia</param>
        /// <returns>DataSet</returns>
        public static async Task<System.Data.DataSet> DajWszystko(System.Data.DataSet ds)
        {
            // The array fetched from the service is written into the table "Parametry" of the
            // given DataSet, and the same DataSet is returned.
            ParametryDto[] parametry = await CallObiadekApi.ParametryDajWszystko();

            Pomoc.ConvertToDataSet(parametry, ds, "Parametry");

            return ds;
        }

        /// <summary>
        /// Pobiera dane dla przekazanego w parametrze parametru.
        /// </summary>
        /// <param name="symbol">Symbol parametru</param>
        /// <returns>ParametryDto</returns>						
        public static async Task<ParametryDto> DajObiekt(string symbol)
        {
            return await CallObiadekApi.ParametryDajObiekt(symbol);
        }

        /// <summary>
        /// Sprawdza czy istnieje rekord o podanym symbolu parametru OBIEKTOWO.
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static async Task<bool> CzyIstnieje(string symbol)
        {
            ParametryDto parametry = await CallObiadekApi.ParametryDajObiekt(symbol);

            // Unlike the other classes, this calls the API directly rather than going through
            // DajObiekt; the result is the same null check.
            return parametry != null;
        }

        /// <summary>
        /// Dopisuje rekord do tablicy.
        /// </summary>
        /// <param name="parametryDto">Parametr do dopisania.</param>						
        public static async Task<bool> Dopisz(ParametryDto parametryDto)
        {
            await CallObiadekApi.ParametryDopisz(parametryDto);

            return true;
        }

        /// <summary>
        /// Modyfikuje istniejący w bazie parametr.
        /// </summary>
        /// <param name="parametryDto">Parametr do modyfikowania.</param>
        public static async Task<bool> Modyfikuj(ParametryDto parametryDto)
        {
            await CallObiadekApi.ParametryZmien(parametryDto);

            return true;
        }

        /// <summary>
        /// Deletes by symbol alone; true means only that the call completed.
        /// </summary>
        public static async Task<bool> Usun(string pSymbol)
        {
            await CallObiadekApi.ParametryUsun(pSymbol);

            return true;
        }

        /// <summary>
        /// Pobiera wartość parametru w obiekcie string.
        /// </summary>
        /// <param name="symbol">Symbol parametru</param>
        /// <returns>String z wartością</returns>
        public static async Task<String> DajWartoscParametru(string symbol)
        {
            // The value comes back as a raw string; the caller has to convert it.
            return await CallObiadekApi.ParametryDajWartosc(symbol);
        }

        /// <summary>
        /// Zmienia wartość parametru na zadaną
        /// </summary>
        /// <param name="pSymbol">Symbol parametru</param>
        /// <param name="pWartosc">Wartość parametru</param>
        public static async Task ZapiszWartoscParametru(string pSymbol, string pWartosc)
        {
            // Changes only the value of an existing symbol, without sending a full Dto.
            await CallObiadekApi.ParametryZmienWartosc(pSymbol, pWartosc);
        }
    }
}
