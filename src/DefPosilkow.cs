using ObiadekKlasyDto.Klient;
using System;
using System.Threading.Tasks;

namespace Obiadek43
{
    /// <summary>
    /// Obsługuje definicje posiłków (typy posiłków w grupach). Klucz Typ nadaje program:
    /// ostatni numer posiłku + 1.
    /// </summary>
    public class DefPosilkow
    {
        /// <summary>
        /// Dopisuje definicję posiłku.
        /// </summary>
        public static async Task<bool> Dopisz(DefPosilkowDto pDefPosilkowDto)
        {
            await CallObiadekApi.DefPosilkow_Dopisz(pDefPosilkowDto);

            return true;
        }

        /// <summary>
        /// Modyfikuje definicję posiłku wskazaną przez Typ.
        /// </summary>
        public static async Task<bool> Modyfikuj(DefPosilkowDto pDefPosilkowDto)
        {
            await CallObiadekApi.DefPosilkow_Zmien(pDefPosilkowDto);

            return true;
        }

        /// <summary>
        /// Usuwa definicję posiłku (do usługi trafia tylko Typ).
        /// </summary>
        public static async Task<bool> Usun(DefPosilkowDto pDefPosilkowDto)
        {
            pDefPosilkowDto.DataCzas = DateTime.Now;
            pDefPosilkowDto.Oper = "Obiadek";

            await CallObiadekApi.DefPosilkow_Usun(pDefPosilkowDto.Typ);

            return true;
        }

        /// <summary>
        /// Zwraca definicję posiłku o podanym typie; null, gdy jej nie ma.
        /// </summary>
        public static async Task<DefPosilkowDto> DajObiekt(int pTyp)
        {
            // Typ posiłku w usłudze jest typu short; wywołujący podają wartość z listy jako int.
            DefPosilkowDto wynik
                = await CallObiadekApi.DefPosilkow_DajObiekt((short)pTyp);

            return wynik;
        }

        /// <summary>
        /// Zwraca wszystkie definicje posiłków.
        /// </summary>
        public static async Task<DefPosilkowDto[]> DajWszystko()
        {
            return await CallObiadekApi.DefPosilkow_DajWszystko();
        }

        /// <summary>
        /// Zwraca definicje posiłków grupy; null, gdy wywołanie się nie powiodło.
        /// </summary>
        public static async Task<DefPosilkowDto[]> DajWszystkoGrupa(int pIdGrupy)
        {
            return await CallObiadekApi.DefPosilkow_DajWszystkoGrupa(pIdGrupy);
        }

        /// <summary>
        /// Zwraca największy numer (Typ) posiłku, 0 gdy nie ma żadnego.
        /// </summary>
        public static async Task<int> DajOstatniNrPosilku()
        {
            return await CallObiadekApi.DefPosilkow_DajOstatniNrPosilku();
        }

        /// <summary>
        /// Zwraca sumę procentów dziennego spożycia posiłków grupy (w procentach).
        /// </summary>
        public static async Task<decimal> DajSumeSpozyciaWGrupie(int pIdGrupy)
        {
            return await CallObiadekApi.DefPosilkow_DajSumeSpozyciaWGrupie(pIdGrupy);
        }

        /// <summary>
        /// Sprawdza, czy istnieje definicja posiłku o podanym typie.
        /// </summary>
        public static async Task<bool> CzyIstnieje(int pTyp)
        {
            DefPosilkowDto wynik = await DajObiekt(pTyp);

            return wynik != null;
        }
    }
}
