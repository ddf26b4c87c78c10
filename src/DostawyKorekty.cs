/*
 * Static helpers that pass DostawyKorektyDto values to CallObiadekApi and build that DTO from a
 * DataRow. Each write method awaits the matching API call and returns true once it completes. An
 * exception from the call is rethrown, so these methods never return false. The reads return
 * whatever the API call yields, and CzyIstnieje is built on DajObiekt. DataRow2DostawyKorektyDto
 * works alone: it matches column names to properties through reflection.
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
    public class DostawyKorekty
    {
   

        public static async Task<bool> Dopisz(DostawyKorektyDto pDostawyKorektyDto)
        {
            try
            {
                await CallObiadekApi.DostawyKorekty_Dopisz(pDostawyKorektyDto);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public static async Task<bool> Modyfikuj(DostawyKorektyDto pDostawyKorektyDto)
        {
            try
            {
                await CallObiadekApi.DostawyKorekty_Modyfikuj(pDostawyKorektyDto);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }


        public static async Task<bool> Usun(DostawyKorektyDto pDostawyKorektyDto)
        {
            // The stamp is written only on the caller's object. The delete call receives just the
            // four key values: supplier, base invoice, correction number and invoice line.
            pDostawyKorektyDto.DataCzas = DateTime.Now;
            pDostawyKorektyDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.DostawyKorekty_Usun(pDostawyKorektyDto.IdentDostawcy, 
                    pDostawyKorektyDto.FakturaBaza, pDostawyKorektyDto.NrKorekty, pDostawyKorektyDto.LpFaktury);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
     


        //Dane
        public static async Task<DostawyKorektyDto> DajObiekt(int pIdentDostawcy, string pFakturaBaza, int pNrKorekty, int pLpFaktury)
        {
            return await CallObiadekApi.DostawyKorekty_DajObiekt(pIdentDostawcy, pFakturaBaza, 
                pNrKorekty, pLpFaktury);
        }
        public static async Task<DostawyKorektyDto[]> DajWszystko()
        {
            return await CallObiadekApi.DostawyKorekty_DajWszystko();
        }


        public static async Task<bool> CzyIstnieje(int pIdentDostawcy, string pFakturaBaza, int pNrKorekty, int pLpFaktury)
        {
            // True exactly when DajObiekt gives a non-null object. This costs one full fetch, and
            // an exception from the lookup propagates instead of giving false.
            return (await DajObiekt(pIdentDostawcy, pFakturaBaza, pNrKorekty, pLpFaktury) != null);
        }

        public static DostawyKorektyDto DataRow2DostawyKorektyDto(DataRow dr)
        {
            try
            {
                DostawyKorektyDto rw = new DostawyKorektyDto();
                foreach (DataColumn c in dr.Table.Columns)
                {
                    // A column is skipped when no public property matches its name (GetProperty is
                    // case-sensitive), when the property is read-only, or when the cell is DBNull.
                    // In each case the property keeps its default.
                    PropertyInfo propInfo = typeof(DostawyKorektyDto).GetProperty(c.ColumnName);
                    if (propInfo != null && propInfo.CanWrite && !dr.IsNull(c.ColumnName))
                    {
                        try
                        {
                            // For a Nullable<T> property the value is converted to T, so a decimal
                            // column feeds a decimal? property. A value that cannot be converted
                            // falls into the inner catch, so only that one property stays unset
                            // and the loop continues.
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
                return null;
            }
        }


    }
}
