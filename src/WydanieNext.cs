using System;
using System.Data;
using System.Threading.Tasks;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Static wrappers over CallObiadekApi for WydanieNext. Unlike Wydanie, rows are keyed by meal
    /// date, Typ and IdProduktu rather than delivery.
    /// </summary>
    public class WydanieNext
    {
        /// <summary>
        /// Always returns true. API failures arrive as exceptions.
        /// </summary>
        public static async Task<bool> Dopisz(WydanieNextDto pWydanieDto)
        {
            await CallObiadekApi.WydanieNext_Dopisz(pWydanieDto);
            return true;
        }

        public static async Task<bool> Modyfikuj(WydanieNextDto pWydanieDto)
        {
            await CallObiadekApi.WydanieNext_Modyfikuj(pWydanieDto);
            return true;
        }

        public static async Task<bool> Usun(WydanieNextDto pWydanieDto)
        {
            // The stamps change only the caller's object. Only date, Typ and IdProduktu go to the
            // API.
            pWydanieDto.DataCzas = System.DateTime.Now;
            pWydanieDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.WydanieNext_Usun(pWydanieDto.DataPosilku, pWydanieDto.Typ, pWydanieDto.IdProduktu);
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
            return true;
        }
        //***
        public static async Task<WydanieNextDto> DajObiekt(DateTime pDataPosilku, int pTyp, int pIdProduktu)
        {
            return await CallObiadekApi.WydanieNext_DajObiekt(pDataPosilku, pTyp, pIdProduktu);
        }

        public static async Task<WydanieNextDto[]> DajWszystko()
        {
            return await CallObiadekApi.WydanieNext_DajWszystko();
        }
        //***
        public static async Task<bool> CzyIstnieje(DateTime pDataPosilku, int pTyp, int pIdProduktu)
        {
            // A null from DajObiekt means the product has no row for this meal.
            WydanieNextDto wynik = await WydanieNext.DajObiekt(pDataPosilku, pTyp, pIdProduktu);
            return wynik != null;
        }
        //***
        public static async Task<WydanieNextDto[]> DlaPosilku(DateTime pDataPosilku, int pTyp)
        {
            // Returns the rows of one meal, meaning one date and Typ, across all products.
            return await CallObiadekApi.WydanieNext_DlaPosilku(pDataPosilku, pTyp);
        }

        //***
        static public WydanieNextDto DataRow2WydanieNextDto(DataRow dr)
        {
            // Each column is parsed separately. A missing or unparsable value keeps the field
            // default, and the other fields are still read.
            try
            {
                WydanieNextDto pWydanie = new WydanieNextDto();
                try { pWydanie.Podmiot = int.Parse(dr["Podmiot"].ToString()); }
                catch { }
                try { pWydanie.DataPosilku = System.DateTime.Parse(dr["DataPosilku"].ToString()); }
                catch { }
                // A Typ outside the short range leaves the field at 0.
                try { pWydanie.Typ = short.Parse(dr["Typ"].ToString()); }
                catch { }
                try { pWydanie.IdProduktu = int.Parse(dr["IdProduktu"].ToString()); }
                catch { }
                try { pWydanie.Ilosc = decimal.Parse(dr["Ilosc"].ToString()); }
                catch { }
                try { pWydanie.ProcSpozycia = decimal.Parse(dr["ProcSpozycia"].ToString()); }
                catch { }
                try { pWydanie.WartoscP = decimal.Parse(dr["WartoscP"].ToString()); }
                catch { }
                try { pWydanie.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { pWydanie.DataCzas = System.DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return pWydanie;
            }
            catch
            {
                return null;
            }
        }
    }
}
