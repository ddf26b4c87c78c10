/*
 * Static helpers for FakturyKorektyDto: insert, modify, delete and fetch calls go through
 * CallObiadekApi, plus a DataRow-to-DTO mapper. A record is addressed by three keys: supplier id,
 * base invoice and correction number. The write methods report true after the awaited call
 * completes and rethrow any exception. CzyIstnieje depends on DajObiekt. The mapper copies
 * matching columns by reflection and keeps no state.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using ObiadekKlasyDto.Administrator;
using System.Net.Http;

using ObiadekKlasyDto.Klient;
using System.Threading.Tasks;
using Infra;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using System.Data;
using System.Windows.Forms.VisualStyles;
using System.Xml.Schema;
using Obiadek43.WywolanieWebApi;
using Narzedzia;
using Obiadek43.Properties;



namespace Obiadek43
{
    public class FakturyKorekty
    {
   

        public static async Task<bool> Dopisz(FakturyKorektyDto pFakturyKorektyDto)
        {
            try
            {
                await CallObiadekApi.FakturyKorekty_Dopisz(pFakturyKorektyDto);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public static async Task<bool> Modyfikuj(FakturyKorektyDto pFakturyKorektyDto)
        {
            try
            {
                await CallObiadekApi.FakturyKorekty_Modyfikuj(pFakturyKorektyDto);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }


        public static async Task<bool> Usun(FakturyKorektyDto pFakturyKorektyDto)
        {
            // The timestamp and operator are set on the passed object. The delete call gets only
            // the three key values, so these fields never reach it.
            pFakturyKorektyDto.DataCzas = DateTime.Now;
            pFakturyKorektyDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.FakturyKorekty_Usun(pFakturyKorektyDto.IdentDostawcy, 
                    pFakturyKorektyDto.FakturaBaza, pFakturyKorektyDto.NrKorekty);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
     


        //Dane
        public static async Task<FakturyKorektyDto> DajObiekt(int pIdentDostawcy, string pFakturaBaza, int pNrKorekty)
        {
            return await CallObiadekApi.FakturyKorekty_DajObiekt(pIdentDostawcy, pFakturaBaza, 
                pNrKorekty);
        }
        public static async Task<FakturyKorektyDto[]> DajWszystko()
        {
            return await CallObiadekApi.FakturyKorekty_DajWszystko();
        }


        public static async Task<bool> CzyIstnieje(int pIdentDostawcy, string pFakturaBaza, int pNrKorekty)
        {
            // One fetch per check. A null result means false, and a thrown exception is not turned
            // into false.
            return (await DajObiekt(pIdentDostawcy, pFakturaBaza, pNrKorekty) != null);
        }

        public static FakturyKorektyDto DataRow2FakturyKorektyDto(DataRow dr)
        {
            try
            {
                FakturyKorektyDto rw = new FakturyKorektyDto();
                foreach (DataColumn c in dr.Table.Columns)
                {
                    // Matching is by exact property name. Unmatched columns, read-only properties
                    // and DBNull cells leave the property at its default value.
                    PropertyInfo propInfo = typeof(FakturyKorektyDto).GetProperty(c.ColumnName);
                    if (propInfo != null && propInfo.CanWrite && !dr.IsNull(c.ColumnName))
                    {
                        try
                        {
                            // A nullable target is converted to its underlying type first. For
                            // example, an int column holding 5 sets an int? property to 5. A
                            // failed conversion skips only that column.
                            Type t = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;
                            object safeValue = Convert.ChangeType(dr[c.ColumnName], t);
                            propInfo.SetValue(rw, safeValue, null);
                        }
                        catch { }
                    }
                }
                return rw;
            }
            catch
            {
                // Null is returned only when something fails outside the per-column try, for
                // example when dr is null and dr.Table throws.
                return null;
            }
        }


    }
}
