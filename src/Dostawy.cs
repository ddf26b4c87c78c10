using System;
using System.Threading.Tasks;
using ObiadekKlasyDto.Klient;
using Obiadek43.WywolanieWebApi;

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
            return await ObiadekKlientWebApi.Dostawy_Dopisz(Module1.obiadekId, Module1.podmiot, pDostawyDto);
        }

        public static async Task<bool> Modyfikuj(DostawyDto pDostawyDto)
        {
            await ObiadekKlientWebApi.Dostawy_Zmien(Module1.obiadekId, Module1.podmiot, pDostawyDto);
            return true;
        }

        public static async Task<bool> Usun(DostawyDto pDostawyDto)
        {
            await ObiadekKlientWebApi.Dostawy_Usun(Module1.obiadekId, Module1.podmiot, pDostawyDto.IdDostawy);
            return true;
        }

        public static async Task<DostawyDto> DajObiekt(int pIdDostawy)
        {
            return await ObiadekKlientWebApi.Dostawy_DajObiekt(Module1.obiadekId, Module1.podmiot, pIdDostawy);
        }

        /// <summary>
        /// Dostawy z datą dostawy w przedziale [pDataOd, pDataDo].
        /// </summary>
        public static async Task<DostawyDto[]> DajZaOkres(DateTime pDataOd, DateTime pDataDo)
        {
            return await ObiadekKlientWebApi.Dostawy_ZaOkres(Module1.obiadekId, Module1.podmiot, pDataOd, pDataDo);
        }

        /// <summary>
        /// Wartość brutto dostaw produktu w przedziale dat.
        /// </summary>
        public static async Task<decimal> WartoscCPVWZZ(int pIdProduktu, DateTime pDataOd, DateTime pDataDo)
        {
            return await ObiadekKlientWebApi.Dostawy_WartoscCPVWZZ(Module1.obiadekId, Module1.podmiot, pIdProduktu, pDataOd, pDataDo);
        }

        public static async Task<bool> CzyIstniejeDlaDostawcy(int pIdentDostawcy)
        {
            return await ObiadekKlientWebApi.Dostawy_CzyIstniejeDlaDostawcy(Module1.obiadekId, Module1.podmiot, pIdentDostawcy);
        }

        public static async Task<bool> CzyIstniejeDlaFaktury(string pFaktura)
        {
            return await ObiadekKlientWebApi.Dostawy_CzyIstniejeDlaFaktury(Module1.obiadekId, Module1.podmiot, pFaktura);
        }
    }
}
