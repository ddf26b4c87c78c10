using ObiadekKlasyDto.Klient;
using System;
using System.Threading.Tasks;

namespace Obiadek43
{
    /// <summary>
    /// Obsługuje umowy ramowe (klucz IdUmowy nadaje użytkownik).
    /// </summary>
    public class UmowyRamowe
    {
        /// <summary>
        /// Dopisuje umowę ramową.
        /// </summary>
        public static async Task<bool> Dopisz(UmowyRamoweDto pUmowa)
        {
            await CallObiadekApi.UmowyRamoweDopisz(pUmowa);

            return true;
        }

        /// <summary>
        /// Modyfikuje umowę ramową wskazaną przez IdUmowy.
        /// </summary>
        public static async Task<bool> Modyfikuj(UmowyRamoweDto pUmowa)
        {
            await CallObiadekApi.UmowyRamoweZmien(pUmowa);

            return true;
        }

        /// <summary>
        /// Usuwa umowę ramową; usługa usuwa razem z nią jej powiązania z kodami CPV-WZZ.
        /// </summary>
        public static async Task<bool> Usun(UmowyRamoweDto pUmowa)
        {
            pUmowa.DataCzas = DateTime.Now;
            pUmowa.Oper = "Obiadek";

            await CallObiadekApi.UmowyRamoweUsun(pUmowa.IdUmowy);

            return true;
        }

        /// <summary>
        /// Zwraca umowę ramową; null, gdy jej nie ma.
        /// </summary>
        public static async Task<UmowyRamoweDto> DajObiekt(string pIdUmowy)
        {
            return await CallObiadekApi.UmowyRamoweDajObiekt(pIdUmowy);
        }

        /// <summary>
        /// Zwraca wszystkie umowy ramowe.
        /// </summary>
        public static async Task<UmowyRamoweDto[]> DajWszystko()
        {
            return await CallObiadekApi.UmowyRamoweDajWszystko();
        }
    }
}
