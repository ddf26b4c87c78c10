using System;
using System.Data;
using System.Threading.Tasks;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Static wrappers over CallObiadekApi for issues. A record is keyed by meal date, Typ and
    /// IdDostawy, so one meal may have one row per delivery.
    /// </summary>
    public class Wydanie
    {
        /// <summary>
        /// Always returns true. API failures arrive as exceptions.
        /// </summary>
        public static async Task<bool> Dopisz(WydanieDto pWydanieDto)
        {
            await CallObiadekApi.Wydanie_Dopisz(pWydanieDto);
            return true;
        }

        public static async Task<bool> Modyfikuj(WydanieDto pWydanieDto)
        {
            await CallObiadekApi.Wydanie_Modyfikuj(pWydanieDto);
            return true;
        }

        public static async Task<bool> Usun(WydanieDto pWydanieDto)
        {
            // DataCzas and Oper are set on the passed object only. The API receives just the three
            // key values.
            pWydanieDto.DataCzas = System.DateTime.Now;
            pWydanieDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.Wydanie_Usun(pWydanieDto.DataPosilku, pWydanieDto.Typ, pWydanieDto.IdDostawy);
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
            return true;
        }
        //***
        public static async Task<WydanieDto> DajObiekt(DateTime pDataPosilku, int pTyp, int pIdDostawy)
        {
            return await CallObiadekApi.Wydanie_DajObiekt(pDataPosilku, pTyp, pIdDostawy);
        }

        public static async Task<WydanieDto[]> DajWszystko()
        {
            return await CallObiadekApi.Wydanie_DajWszystko();
        }
        //***
        public static async Task<bool> CzyIstnieje(DateTime pDataPosilku, int pTyp, int pIdDostawy)
        {
            // A null from DajObiekt means no issue with this date, type and delivery.
            WydanieDto wynik = await Wydanie.DajObiekt(pDataPosilku, pTyp, pIdDostawy);
            return wynik != null;
        }
        //***
        public static async Task<bool> CzyIstniejeIdDostawy(int pIdDostawy)
        {
            // Used to tell whether a delivery has already been issued from.
            return await CallObiadekApi.Wydanie_CzyIstniejeIdDostawy(pIdDostawy);
        }
        //***
        public static async Task<bool> CzyIstniejeDataPosilku(DateTime pDataPosilku)
        {
            return await CallObiadekApi.Wydanie_CzyIstniejeDataPosilku(pDataPosilku);
        }
        //***
        public static async Task<bool> CzyIstniejeDataPosilku(DateTime pDataPosilku, int pGrupaPosilkow, bool prognoza)
        {
            // A null result and an empty array both count as no issues for that day and group.
            WydaniePosilkowNaDzien[] wynik = await CallObiadekApi.DajWydaniePosilkowNaDzien(pDataPosilku, pGrupaPosilkow, prognoza);
            return wynik != null && wynik.Length != 0;
        }

        //***
        public static async Task<WydanieDto[]> DlaPosilkuProduktu(DateTime pDataPosilku, int pTyp, int pIdProduktu)
        {
            return await CallObiadekApi.Wydanie_DlaPosilkuProduktu(pDataPosilku, pTyp, pIdProduktu);
        }
        //***
        public static async Task<WydanieDto[]> ZDostawyZaOkres(int pIdDostawy, DateTime pDataPosilkuOd, DateTime pDataPosilkuDo)
        {
            return await CallObiadekApi.Wydanie_ZDostawyZaOkres(pIdDostawy, pDataPosilkuOd, pDataPosilkuDo);
        }
        //***
        public static async Task<WydanieDto[]> ZaOkres(DateTime pDataPosilkuOd, DateTime pDataPosilkuDo)
        {
            return await CallObiadekApi.Wydanie_ZaOkres(pDataPosilkuOd, pDataPosilkuDo);
        }
        //***
        public static async Task<WydanieInwentDto[]> DoInwentaryzacji(int pIdproduktu)
        {
            return await CallObiadekApi.Wydanie_DoInwentaryzacji(pIdproduktu);
        }
        //***
        public static async Task<WydaniePosilkowNaDzien[]> WydaniePosilkowNaDzien(DateTime pDataPosilku, int pGrupaPosilkow, bool prognoza)
        {
            return await CallObiadekApi.DajWydaniePosilkowNaDzien(pDataPosilku, pGrupaPosilkow, prognoza);
        }
        //***
        static public WydanieDto DataRow2WydanieDto(DataRow dr)
        {
            // Each column is parsed separately. A bad or missing value keeps the default and does
            // not stop the rest.
            try
            {
                WydanieDto pWydanie = new WydanieDto();
                try { pWydanie.Podmiot = int.Parse(dr["Podmiot"].ToString()); }
                catch { }
                try { pWydanie.DataPosilku = System.DateTime.Parse(dr["DataPosilku"].ToString()); }
                catch { }
                // Typ is parsed as short, so text outside -32768..32767 leaves it at 0.
                try { pWydanie.Typ = short.Parse(dr["Typ"].ToString()); }
                catch { }
                try { pWydanie.IdDostawy = int.Parse(dr["IdDostawy"].ToString()); }
                catch { }
                // decimal.Parse and DateTime.Parse use the current culture. They match what
                // DataRow.ToString produced on the same machine.
                try { pWydanie.Ilosc = decimal.Parse(dr["Ilosc"].ToString()); }
                catch { }
                try { pWydanie.ProcSpozycia = decimal.Parse(dr["ProcSpozycia"].ToString()); }
                catch { }
                try { pWydanie.WartoscP = decimal.Parse(dr["WartoscP"].ToString()); }
                catch { }
                // bool.Parse accepts "True"/"False" in any case, as a boolean column's ToString
                // gives. Anything else leaves false.
                try { pWydanie.Powiazanie = bool.Parse(dr["Powiazanie"].ToString()); }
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
