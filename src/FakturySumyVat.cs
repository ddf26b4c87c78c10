/*
 * Static helpers for FakturySumyVatDto that forward to CallObiadekApi, with two kinds of lookup.
 * Single rows are keyed by supplier id, invoice and VAT name (VatNazwa). UsunDlaFaktury and
 * DajWszystkoDlaFaktury take only supplier id and invoice, so they act on all rows of one invoice.
 * The write methods return true after the awaited call and rethrow failures. CzyIstnieje depends
 * on DajObiekt. The DataRow mapper fills properties by name through reflection.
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
    public class FakturySumyVat
    {
   

        public static async Task<bool> Dopisz(FakturySumyVatDto pFakturySumyVatDto)
        {
            try
            {
                await CallObiadekApi.FakturySumyVat_Dopisz(pFakturySumyVatDto);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public static async Task<bool> Modyfikuj(FakturySumyVatDto pFakturySumyVatDto)
        {
            try
            {
                await CallObiadekApi.FakturySumyVat_Modyfikuj(pFakturySumyVatDto);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }


        public static async Task<bool> Usun(FakturySumyVatDto pFakturySumyVatDto)
        {
            // These values change only the passed object. The delete call receives just the
            // supplier, invoice and VAT name keys.
            pFakturySumyVatDto.DataCzas = DateTime.Now;
            pFakturySumyVatDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.FakturySumyVat_Usun(pFakturySumyVatDto.IdentDostawcy, 
                    pFakturySumyVatDto.Faktura, pFakturySumyVatDto.VatNazwa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Deletes by invoice rather than by single row, and needs no DTO. It returns true once the
        /// call completes and rethrows an exception otherwise.
        /// </summary>
        public static async Task<bool> UsunDlaFaktury(int pIdentDostawcy, string pFaktura)
        {
            try
            {
                await CallObiadekApi.FakturySumyVat_UsunDlaFaktury(pIdentDostawcy, pFaktura);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }


        //Dane
        public static async Task<FakturySumyVatDto> DajObiekt(int pIdentDostawcy, string pFaktura, string pVatNazwa)
        {
            return await CallObiadekApi.FakturySumyVat_DajObiekt(pIdentDostawcy, pFaktura, 
                pVatNazwa);
        }
        public static async Task<FakturySumyVatDto[]> DajWszystko()
        {
            return await CallObiadekApi.FakturySumyVat_DajWszystko();
        }

        /// <summary>
        /// Same two keys as UsunDlaFaktury, so it fetches the rows that delete would act on. The
        /// array is passed on exactly as the API returns it.
        /// </summary>
        public static async Task<FakturySumyVatDto[]> DajWszystkoDlaFaktury(int pIdentDostawcy, string pFaktura)
        {
            return await CallObiadekApi.FakturySumyVat_DajWszystkoDlaFaktury(pIdentDostawcy, pFaktura);
        }


        public static async Task<bool> CzyIstnieje(int pIdentDostawcy, string pFaktura, string pVatNazwa)
        {
            // True exactly when DajObiekt returns non-null for the three keys. Errors from the
            // lookup propagate.
            return (await DajObiekt(pIdentDostawcy, pFaktura, pVatNazwa) != null);
        }

        public static FakturySumyVatDto DataRow2FakturySumyVatDto(DataRow dr)
        {
            try
            {
                FakturySumyVatDto rw = new FakturySumyVatDto();
                foreach (DataColumn c in dr.Table.Columns)
                {
                    PropertyInfo propInfo = typeof(FakturySumyVatDto).GetProperty(c.ColumnName);
                    // A property is filled only if a column of the same name exists, the property
                    // is writable and the cell is not DBNull. Anything else keeps the DTO's
                    // default.
                    if (propInfo != null && propInfo.CanWrite && !dr.IsNull(c.ColumnName))
                    {
                        try
                        {
                            // A Nullable<T> property is converted to T before assignment. If
                            // Convert.ChangeType or SetValue throws, that property stays unset and
                            // the remaining columns are still processed.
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
