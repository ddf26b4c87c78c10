/*
 * Gives the client access to ProduktyDodInfo records keyed by product id (IdProduktu). Async
 * methods forward to the ProduktyDodInfo_ calls of CallObiadekApi, and DataRow2ProduktyDodInfoDto
 * maps a DataRow to a DTO. The class keeps no state between calls.
 */
using System;
using System.Data;

namespace Obiadek43
{
    public class ProduktyDodInfo
    {
        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.ProduktyDodInfoDto>
            Dopisz (ObiadekKlasyDto.Klient.ProduktyDodInfoDto pProduktyDodInfoDto)
        {
            // Unlike Modyfikuj and Usun, this returns the DTO the API sends back, so any values
            // the API fills in reach the caller through this result.
            return await CallObiadekApi.ProduktyDodInfo_Dopisz(pProduktyDodInfoDto);
        }


        public static async System.Threading.Tasks.Task<bool>
            Modyfikuj (ObiadekKlasyDto.Klient.ProduktyDodInfoDto pProduktyDodInfoDto)
        {
            await CallObiadekApi.ProduktyDodInfo_Modyfikuj(pProduktyDodInfoDto);
            return true;
        }


        public static async System.Threading.Tasks.Task<bool>
            Usun (ObiadekKlasyDto.Klient.ProduktyDodInfoDto pProduktyDodInfoDto)
        {
            // Stamps the time and a fixed operator name on the caller's object, but the delete
            // call is keyed only by IdProduktu.
            pProduktyDodInfoDto.DataCzas = DateTime.Now;
            pProduktyDodInfoDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.ProduktyDodInfo_Usun(pProduktyDodInfoDto.IdProduktu);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return true;
        }


        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.ProduktyDodInfoDto>
                DajObiekt (int pIdProduktu)
        {
            return await CallObiadekApi.ProduktyDodInfo_DajObiekt(pIdProduktu);
        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.ProduktyDodInfoDto[]>
            DajWszystko ()
        {
            return await CallObiadekApi.ProduktyDodInfo_DajWszystko();
        }



        public static ObiadekKlasyDto.Klient.ProduktyDodInfoDto
        DataRow2ProduktyDodInfoDto (DataRow dr)
        {
            // Each column is parsed inside its own try, so one bad or missing column leaves only
            // that property at its starting value. Boolean.Parse accepts "True" or "False" in any
            // letter case, which is what a bool column's ToString produces. Text such as "1" fails
            // and is skipped. DataOd and DataDo holding DBNull become empty strings, fail to parse
            // and stay at their defaults.
            try
            {
                ObiadekKlasyDto.Klient.ProduktyDodInfoDto wynik = new ObiadekKlasyDto.Klient.ProduktyDodInfoDto();
                try { wynik.Podmiot = int.Parse(dr["Podmiot"].ToString()); } catch { }
                try { wynik.IdProduktu = int.Parse(dr["IdProduktu"].ToString()); } catch { }
                try { wynik.PomijacNaDostawach = Boolean.Parse(dr["PomijacNaDostawach"].ToString()); } catch { }
                try { wynik.DataOd = DateTime.Parse(dr["DataOd"].ToString()); } catch { }
                try { wynik.DataDo= DateTime.Parse(dr["DataDo"].ToString()); } catch { }
                try { wynik.Oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); } catch { }
                try { wynik.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return wynik;
            }
            catch
            {
                return null;
            }
        }


    }
}
