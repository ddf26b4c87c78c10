/*
 * Gives the client access to Posilki meal records. Each async method passes its arguments to the
 * matching CallObiadekApi call and returns that call's result, while DataRow2PosilkiDto builds a
 * PosilkiDto from a DataRow instead. A record is addressed by meal date plus type. The group, type
 * and norm checks get only a yes/no answer from the API. The class keeps no state, so its methods
 * can be called in any order.
 */
using System;
using System.Data;

namespace Obiadek43
{
    public class Posilki
    {

        /// <summary>
        /// Returns true once the API call completes. A failed call surfaces as an exception from
        /// the await, so this method never returns false.
        /// </summary>
        public static async System.Threading.Tasks.Task<bool>
        Dopisz (ObiadekKlasyDto.Klient.PosilkiDto pPosilkiDto)
        {
            await CallObiadekApi.Posilki_Dopisz(pPosilkiDto);
            return true;
        }


        public static async System.Threading.Tasks.Task<bool>
            Modyfikuj (ObiadekKlasyDto.Klient.PosilkiDto pPosilkiDto)
        {
            await CallObiadekApi.Posilki_Modyfikuj(pPosilkiDto);
            return true;
        }


        public static async System.Threading.Tasks.Task<bool>
            Usun (ObiadekKlasyDto.Klient.PosilkiDto pPosilkiDto)
        {
            // Stamps the caller's object with the current time and a fixed operator name before
            // deleting, but the delete call itself is keyed only by meal date and type.
            pPosilkiDto.DataCzas = DateTime.Now;
            pPosilkiDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.Posilki_Usun(pPosilkiDto.DataPosilku,pPosilkiDto.Typ);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return true;
        }




        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiDto>
                DajObiekt (DateTime pDataPosilku,int pTyp)
        {
            return await CallObiadekApi.Posilki_DajObiekt(pDataPosilku,pTyp);
        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiDto[]>
            DajWszystko ()
        {
            return await CallObiadekApi.Posilki_DajWszystko();
        }

        public static async System.Threading.Tasks.Task<bool>
                CzyIstnieje (DateTime pDataPosilku, int pTyp)
        {
            // Tests existence by fetching the whole record and checking it for null, so each check
            // costs one DajObiekt round trip.
            ObiadekKlasyDto.Klient.PosilkiDto wynik = await DajObiekt(pDataPosilku, pTyp);
            return wynik!=null;
        }


        public static async System.Threading.Tasks.Task<bool>
            CzyIstniejeGrupa (int pIdGrupy)
        {
            return await CallObiadekApi.Posilki_CzyGrupa(pIdGrupy);
        }

        public static async System.Threading.Tasks.Task<bool>
            CzyIstniejePosilek (int pTyp)
        {
            return await CallObiadekApi.Posilki_CzyPosilek(pTyp);
        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiDto[]>
                DlaGrupaDzien (DateTime pDataPosilku, int pIdGrupy)
        {
            return await CallObiadekApi.Posilki_GrupaDzien(pDataPosilku, pIdGrupy);
        }

        public static async System.Threading.Tasks.Task<bool>
                CzyNormy (int pIdNormy)
        {
            return await CallObiadekApi.Posilki_Norma(pIdNormy);
        }







        public static ObiadekKlasyDto.Klient.PosilkiDto
        DataRow2PosilkiDto (DataRow dr)
        {
            // Each column is parsed inside its own try. A missing column, a bad value or a DBNull
            // (which ToString turns into an empty string) leaves only that property at the value
            // the new DTO starts with, and the other columns still fill. For example, IloscDzieci
            // "12" gives 12, while "40000" overflows short and is skipped. Dates and numbers are
            // parsed with the current culture.
            try
            {
                ObiadekKlasyDto.Klient.PosilkiDto wynik = new ObiadekKlasyDto.Klient.PosilkiDto();
                try { wynik.Podmiot = int.Parse(dr["Podmiot"].ToString()); } catch { }
                try { wynik.DataPosilku = DateTime.Parse(dr["DataPosilku"].ToString()); } catch { }
                try { wynik.Typ = short.Parse(dr["Typ"].ToString()); } catch { }
                try { wynik.IloscDzieci = short.Parse(dr["IloscDzieci"].ToString()); } catch { }
                try { wynik.IloscPersonelu = short.Parse(dr["IloscPersonelu"].ToString()); } catch { }
                try { wynik.IloscPozost = short.Parse(dr["IloscPozost"].ToString()); } catch { }
                try { wynik.IloscStraconych = short.Parse(dr["IloscStraconych"].ToString()); } catch { }
                // Text columns map DBNull to null rather than to an empty string.
                try { wynik.RozkladOsob = (dr.IsNull("RozkladOsob") ? null : dr["RozkladOsob"].ToString()); } catch { }
                try { wynik.Menu = (dr.IsNull("Menu") ? null : dr["Menu"].ToString()); } catch { }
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
