/*
 * Gives the client access to PosilkiNext records keyed by meal date and type. Async methods pass
 * straight through to the PosilkiNext_ calls of CallObiadekApi, and DataRow2PosilkiNextDto maps a
 * DataRow onto a PosilkiNextDto. The write methods return a plain Task, so the only signals are
 * completion or an exception from the API call. Besides single-record access, the class offers
 * per-day and per-group lists, yes/no checks by group or date, and a bulk delete bounded by a
 * date. No state is kept between calls.
 */
using System;
using System.Data;

namespace Obiadek43
{
    public class PosilkiNext
    {
        public static async System.Threading.Tasks.Task
            Dopisz (ObiadekKlasyDto.Klient.PosilkiNextDto pPosilkiNextDto)
        {
            await CallObiadekApi.PosilkiNext_Dopisz(pPosilkiNextDto);

        }


        public static async System.Threading.Tasks.Task
            Modyfikuj (ObiadekKlasyDto.Klient.PosilkiNextDto pPosilkiNextDto)
        {
            await CallObiadekApi.PosilkiNext_Modyfikuj(pPosilkiNextDto);
        }


        public static async System.Threading.Tasks.Task
            Usun (ObiadekKlasyDto.Klient.PosilkiNextDto pPosilkiNextDto)
        {
            // Stamps the caller's object with the current time and a fixed operator name, but the
            // delete call is keyed only by DataPosilku and Typ.
            pPosilkiNextDto.DataCzas = DateTime.Now;
            pPosilkiNextDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.PosilkiNext_Usun(pPosilkiNextDto.DataPosilku,pPosilkiNextDto.Typ);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }


        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiNextDto>
                DajObiekt (DateTime pDataPosilku,int pTyp)
        {
            return await CallObiadekApi.PosilkiNext_DajObiekt(pDataPosilku,pTyp);
        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiNextDto[]>
            DajWszystko ()
        {
            return await CallObiadekApi.PosilkiNext_DajWszystko();
        }



        public static async System.Threading.Tasks.Task<bool>
                CzyIstnieje (DateTime pDataPosilku, int pTyp)
        {
            // Tests existence by fetching the whole record and checking it for null, which costs
            // one full DajObiekt round trip.
            ObiadekKlasyDto.Klient.PosilkiNextDto wynik = await DajObiekt(pDataPosilku, pTyp);
            return wynik != null;
        }


        public static async System.Threading.Tasks.Task<bool>
            CzyIstniejeDlaGrupyPosilkow (int pIdGrupyPosilkow)
        {
            // The yes/no answer comes entirely from the API. Nothing is cached here, so repeated
            // checks each go to the server.
            return await CallObiadekApi.PosilkiNext_CzyDlaGrupy(pIdGrupyPosilkow);
        }


        public static async System.Threading.Tasks.Task<bool>
            CzyIstniejeDlaDatyPosilku (DateTime pDataPosilku)
        {
            return await CallObiadekApi.PosilkiNext_CzyDataPosilku(pDataPosilku);
        }


        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiNextDto[]>
            NaDzien (DateTime pdataPosilku)
        {
            return await CallObiadekApi.PosilkiNext_NaDzien(pdataPosilku);

        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiNextDto[]>
                NaDzienGrupa (DateTime pdataPosilku, int pIdGrupyPosilkow)
        {
            // Narrows NaDzien to one meal group. The filtering happens in the API call, not on the
            // client.
            return await CallObiadekApi.PosilkiNext_NaDzienGrupa(pdataPosilku, pIdGrupyPosilkow);

        }

        public static async System.Threading.Tasks.Task
                UsunDoDaty (DateTime pDataDo)
        {
            // Bulk delete bounded by pDataDo. Whether that date itself is included is decided by
            // the API, not by this code.
            await CallObiadekApi.PosilkiNext_UsunDoDaty(pDataDo);
        }








        public static ObiadekKlasyDto.Klient.PosilkiNextDto
        DataRow2PosilkiNextDto (DataRow dr)
        {
            // Uses the same column-by-column mapping as the Posilki version, minus
            // IloscStraconych. Each field has its own try, so a missing column, DBNull or bad text
            // leaves that property at its starting value. For example, Typ "3" gives 3, while Typ
            // "abc" is skipped. Text columns map DBNull to null, and dates are parsed with the
            // current culture.
            try
            {
                ObiadekKlasyDto.Klient.PosilkiNextDto wynik = new ObiadekKlasyDto.Klient.PosilkiNextDto();
                try { wynik.Podmiot = int.Parse(dr["Podmiot"].ToString()); } catch { }
                try { wynik.DataPosilku = DateTime.Parse(dr["DataPosilku"].ToString()); } catch { }
                try { wynik.Typ = short.Parse(dr["Typ"].ToString()); } catch { }
                try { wynik.IloscDzieci = short.Parse(dr["IloscDzieci"].ToString()); } catch { }
                try { wynik.IloscPersonelu = short.Parse(dr["IloscPersonelu"].ToString()); } catch { }
                try { wynik.IloscPozost = short.Parse(dr["IloscPozost"].ToString()); } catch { }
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
