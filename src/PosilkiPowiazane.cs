/*
 * Gives the client access to PosilkiPowiazane links between two meal types, addressed by the pair
 * pTyp1 and pTyp2. Most methods forward directly to a CallObiadekApi call. DajWszystko also loads
 * the full list into a DataSet supplied by the caller. The class is static and holds no state.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Narzedzia;

namespace Obiadek43
{
    public static class PosilkiPowiazane
    {
        public static async System.Threading.Tasks.Task<DataSet>
            DajWszystko (DataSet ds)
        {
            // Rows with no DataDo get DateTime.MaxValue before conversion. This way every row in
            // the table carries an end date, and an open-ended link compares later than any real
            // date.
            ObiadekKlasyDto.Klient.PosilkiPowiazaneDto[] posilkiPowiazaneDtos = await CallObiadekApi.PosilkiPowiazaneDajWszystko();
            for (int i = 0; i < posilkiPowiazaneDtos.Length; i++)
            {
                if (posilkiPowiazaneDtos[i].DataDo == null)
                    posilkiPowiazaneDtos[i].DataDo = DateTime.MaxValue;
            }
            // Passes the caller's DataSet to Pomoc.ConvertToDataSet under the table name
            // PosilkiPowiazane, then returns that same instance.
            Pomoc.ConvertToDataSet(posilkiPowiazaneDtos, ds, "PosilkiPowiazane");
            return ds;
        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiPowiazaneDto>
                DajObiekt (short pTyp1, short pTyp2)
        {
            return await CallObiadekApi.PosilkiPowiazaneDajObiekt(pTyp1, pTyp2);
        }

        public static async System.Threading.Tasks.Task<bool>
            CzyIstnieje (short pTyp1, short pTyp2)
        {
            // Calls the API directly rather than going through DajObiekt, with the same rule that
            // null means the link is absent.
            ObiadekKlasyDto.Klient.PosilkiPowiazaneDto wynik = await CallObiadekApi.PosilkiPowiazaneDajObiekt(pTyp1, pTyp2);
            return wynik != null;
        }


        public static async System.Threading.Tasks.Task<bool>
            Dopisz (ObiadekKlasyDto.Klient.PosilkiPowiazaneDto pPosilkiPowiazane)
        {
            await CallObiadekApi.PosilkiPowiazaneDopisz(pPosilkiPowiazane);
            // Returns true only when the call completes. Failures arrive as exceptions, never as
            // false.
            return true;
        }

        public static async System.Threading.Tasks.Task<bool>
            Modyfikuj (ObiadekKlasyDto.Klient.PosilkiPowiazaneDto pPosilkiPowiazaneDto)
        {
            await CallObiadekApi.PosilkiPowiazaneZmien(pPosilkiPowiazaneDto);
            return true;
        }

        public static async System.Threading.Tasks.Task<bool>
            Usun (short pTyp1, short pTyp2)
        {
            await CallObiadekApi.PosilkiPowiazaneUsun(pTyp1,pTyp2);
            return true;
        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiPowiazaneDto[]>
                DajPowiazaniaDoPosilkuDto (short pTyp)
        {
            return await CallObiadekApi.PosilkiPowiazaneDoPosilku(pTyp);

        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PosilkiPowiazaneDto[]>
                DajPowiazaniaDoPosilkuDtoWDniu (short pTyp, DateTime pData)
        {
            // Same lookup as DajPowiazaniaDoPosilkuDto, narrowed by pData on the server side.
            return await CallObiadekApi.PosilkiPowiazaneDoPosilkuWDniu(pTyp, pData);
        }

        public static async System.Threading.Tasks.Task
                UsunPowiazanaDlaPosilku (short pTyp1)
        {
            // Deletes by a single meal type. Which side of the pair it matches is decided by the
            // API.
            await CallObiadekApi.PosilkiPowiazaneUsunDlaPosilku(pTyp1);
        }
    }
}
