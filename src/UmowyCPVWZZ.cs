using System.Data;
using System.Threading.Tasks;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Static wrappers over CallObiadekApi for contract and CPV links. A record is keyed by IdUmowy
    /// and IdCpvwzz.
    /// </summary>
    public class UmowyCPVWZZ
    {
        /// <summary>
        /// Always returns true. A failure reaches the caller only as an exception from the API
        /// call.
        /// </summary>
        public static async Task<bool> Dopisz(UmowyCPVWZZDto pUmowa)
        {
            await CallObiadekApi.UmowyCPVWZZ_Dopisz(pUmowa);
            return true;
        }

        public static async Task<bool> Modyfikuj(UmowyCPVWZZDto pUmowa)
        {
            await CallObiadekApi.UmowyCPVWZZ_Modyfikuj(pUmowa);
            return true;
        }

        public static async Task<bool> Usun(UmowyCPVWZZDto pUmowa)
        {
            // The stamps change only the caller's object. Only the two keys are sent to the API.
            pUmowa.DataCzas = System.DateTime.Now;
            pUmowa.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.UmowyCPVWZZ_Usun(pUmowa.IdUmowy, pUmowa.IdCpvwzz);
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
            return true;
        }
        //***
        public static async Task<UmowyCPVWZZDto> DajObiekt(string pIdUmowy, string pIdCPVWZZ)
        {
            return await CallObiadekApi.UmowyCPVWZZ_DajObiekt(pIdUmowy, pIdCPVWZZ);
        }

        public static async Task<UmowyCPVWZZDto[]> DajWszystko()
        {
            return await CallObiadekApi.UmowyCPVWZZ_DajWszystko();
        }
        //***
        public static async Task<bool> CzyIstnieje(string pIdUmowy, string pIdCPVWZZ)
        {
            // Relies on DajObiekt returning null for a missing record.
            UmowyCPVWZZDto wynik = await UmowyCPVWZZ.DajObiekt(pIdUmowy, pIdCPVWZZ);
            return wynik != null;
        }

        public static async Task<UmowyCPVWZZDto[]> DajDlaUmowy(string pIdUmowy)
        {
            return await CallObiadekApi.UmowyCPVWZZ_Umowa(pIdUmowy);
        }

        public static async Task<UmowyCPVWZZDto[]> DajDlaIdCPVWZZ(string pIdCPVWZZ)
        {
            return await CallObiadekApi.UmowyCPVWZZ_IdCPVWZZ(pIdCPVWZZ);
        }


        //***
        static public UmowyCPVWZZDto DataRow2UmowyCPVWZZDto(DataRow dr)
        {
            // Each field is parsed on its own. A missing column or unparsable text leaves that
            // field at its default, and the remaining fields are still filled.
            try
            {
                UmowyCPVWZZDto pUmowaCpvwzz = new UmowyCPVWZZDto();
                try { pUmowaCpvwzz.Podmiot = int.Parse(dr["Podmiot"].ToString()); }
                catch { }
                try { pUmowaCpvwzz.IdUmowy = dr.IsNull("IdUmowy") ? null : dr["IdUmowy"].ToString(); }
                catch { }
                try { pUmowaCpvwzz.IdCpvwzz = dr.IsNull("IdCPvwzz") ? null : dr["IdCPvwzz"].ToString(); }
                catch { }
                try { pUmowaCpvwzz.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { pUmowaCpvwzz.DataCzas = System.DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return pUmowaCpvwzz;
            }
            catch
            {
                return null;
            }
        }
    }
}
