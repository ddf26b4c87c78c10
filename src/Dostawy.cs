using System;
using System.Threading.Tasks;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Obsługuje dostawy (pozycje faktur przyjęte do magazynu).
    /// </summary>
    public class Dostawy
    {
        /// <summary>
        /// Dopisuje dostawę; usługa nadaje IdDostawy i zwraca zapisany rekord.
        /// </summary>
        public static async Task<DostawyDto> Dopisz(DostawyDto pDostawyDto)
        {
            return await CallObiadekApi.Dostawy_Dopisz(pDostawyDto);
        }

        public static async Task<bool> Modyfikuj(DostawyDto pDostawyDto)
        {
            await CallObiadekApi.Dostawy_Zmien(pDostawyDto);
            return true;
        }

        public static async Task<bool> Usun(DostawyDto pDostawyDto)
        {
            await CallObiadekApi.Dostawy_Usun(pDostawyDto.IdDostawy);
            return true;
        }

        public static async Task<DostawyDto> DajObiekt(int pIdDostawy)
        {
            return await CallObiadekApi.Dostawy_DajObiekt(pIdDostawy);
        }

        /// <summary>
        /// Dostawy z datą dostawy w przedziale [pDataOd, pDataDo].
        /// </summary>
        public static async Task<DostawyDto[]> DajZaOkres(DateTime pDataOd, DateTime pDataDo)
        {
            return await CallObiadekApi.Dostawy_ZaOkres(pDataOd, pDataDo);
        }

        /// <summary>
        /// Wartość brutto dostaw produktu w przedziale dat.
        /// </summary>
        public static async Task<decimal> WartoscCPVWZZ(int pIdProduktu, DateTime pDataOd, DateTime pDataDo)
        {
            return await CallObiadekApi.Dostawy_WartoscCPVWZZ(pIdProduktu, pDataOd, pDataDo);
        }

        public static async Task<bool> CzyIstniejeDlaDostawcy(int pIdentDostawcy)
        {
            return await CallObiadekApi.Dostawy_CzyIstniejeDlaDostawcy(pIdentDostawcy);
        }

        public static async Task<bool> CzyIstniejeDlaFaktury(string pFaktura)
        {
            return await CallObiadekApi.Dostawy_CzyIstniejeDlaFaktury(pFaktura);
        }
    }
}
