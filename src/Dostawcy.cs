using ObiadekKlasyDto.Klient;
using System;
using System.Threading.Tasks;

namespace Obiadek43
{
    public class Dostawcy
    {
        /// <summary>
        /// Dopisuje nowy obiekt w tabeli Dostawcy
        /// </summary>
        /// <param name="dostawcyDto">Obiekt tabeli Dostawcy</param>
        /// <returns>Dopisany obiekt wraz z identyfikatorem plus data i czas dopisania</returns>
        public static async Task<DostawcyDto> Dopisz(DostawcyDto dostawcyDto)
        {
            // The returned object replaces the argument, so the caller must use the result to see
            // values filled in by the service.
            return await CallObiadekApi.Dostawcy_Dopisz(dostawcyDto);
        }

        /// <summary>
        /// Modyfikuje obiekt tabeli Dostawcy, klucz nie może być modyfikowane
        /// </summary>
        /// <param name="dostawcyDto">Obiekt tabeli Dostawcy</param>
        /// <returns>Czy operacja wykonana</returns>
        public static async Task<bool> Modyfikuj(DostawcyDto dostawcyDto)
        {
            await CallObiadekApi.Dostawcy_Modyfikuj(dostawcyDto);
            return true;
        }

        /// <summary>
        /// Usuwa objekt tabeli Dostawcy
        /// </summary>
        /// <param name="dostawcyDto">Obiekt tabeli Dostawcy</param>
        /// <returns>Czy operacja wykonana</returns>
        public static async Task<bool> Usun(DostawcyDto dostawcyDto)
        {
            // The timestamp and operator are written only to the local object; the service call
            // receives just the supplier identifier.
            dostawcyDto.DataCzas = DateTime.Now;
            dostawcyDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.Dostawcy_Usun(dostawcyDto.IdentDostawcy);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return true;
        }

        /// <summary>
        /// Zwraca obiekt na podstawie identyfikatora
        /// </summary>
        /// <param name="pIdentDostawcy">identyfikator</param>
        /// <returns>Obiekt</returns>
        public static async Task<DostawcyDto> DajObiekt(int pIdentDostawcy)
        {
            return await CallObiadekApi.Dostawcy_DajObiekt(pIdentDostawcy);
        }

        /// <summary>
        /// Zwraca obiekt na podstawie nazwy
        /// </summary>
        /// <param name="pIdDostawcy">nazwa - Id</param>
        /// <returns>Obiekt</returns>
        public static async Task<DostawcyDto> DajObiektNazwa(string pIdDostawcy)
        {
            // The lookup is by the supplier's name-like Id text, not by the numeric identifier
            // used in DajObiekt.
            return await CallObiadekApi.Dostawcy_DajObiektNazwa(pIdDostawcy);
        }

        /// <summary>
        /// Zwraca wszystkie obiekty jako tablice
        /// </summary>
        /// <returns>Wszystkie obiekty</returns>
        public static async Task<DostawcyDto[]> DajWszystko()
        {
            return await CallObiadekApi.Dostawcy_DajWszystko();
        }

        /// <summary>
        /// Metoda sprawdza czy istnieje dostawca o podanym identyfikatorze
        /// </summary>
        public static async Task<bool> CzyIstnieje(int pIdentDostawcy)
        {
            // A supplier is treated as existing whenever the lookup by identifier returns a
            // non-null object.
            var wynik = await DajObiekt(pIdentDostawcy);
            return wynik != null;
        }

        /// <summary>
        /// Zwraca dostawców i ich Ilość faktur oraz wartośc ich faktur do wybranych dat z mozliwescią uwzglednienia lub nie dat null 
        /// </summary>
        public static async Task<DostawcySumyDto[]> SumyOdDoNull0Brak(DateTime pDataOd, DateTime pdataDo, bool pBezNull)
        {
            // pBezNull is forwarded as is; whether rows without dates are included is decided by
            // the service.
            return await CallObiadekApi.Dostawcy_SumyOdDoNull0Brak(pDataOd, pdataDo, pBezNull);
        }

    }
}
