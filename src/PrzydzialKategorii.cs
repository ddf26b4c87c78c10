/*
 * Gives the client access to PrzydzialKategorii records keyed by the pair IdProduktu and
 * IdKategorii, each carrying a Procent value. Async methods forward to the PrzydzialKategorii_
 * calls of CallObiadekApi. DataRow2PrzydzialKategoriiDto maps a DataRow to a DTO. The two
 * SzukajPoz methods search a DataTable in memory, and the second one hands its matching row to
 * that mapper. No state is held between calls.
 */
using System;
using System.Data;

namespace Obiadek43
{
    public class PrzydzialKategorii
    {
        public static async System.Threading.Tasks.Task<bool>
            Dopisz (ObiadekKlasyDto.Klient.PrzydzialKategoriiDto pPrzydzialKategoriiDto)
        {
            await CallObiadekApi.PrzydzialKategorii_Dopisz(pPrzydzialKategoriiDto);
            return true;
        }


        public static async System.Threading.Tasks.Task<bool>
            Modyfikuj (ObiadekKlasyDto.Klient.PrzydzialKategoriiDto pPrzydzialKategoriiDto)
        {
            await CallObiadekApi.PrzydzialKategorii_Modyfikuj(pPrzydzialKategoriiDto);
            return true;
        }


        public static async System.Threading.Tasks.Task<bool>
            Usun (ObiadekKlasyDto.Klient.PrzydzialKategoriiDto pPrzydzialKategoriiDto)
        {
            pPrzydzialKategoriiDto.DataCzas = DateTime.Now;
            pPrzydzialKategoriiDto.Oper = "Obiadek";
            try
            {
                // Deletion needs both ids, while the stamp fields set just above stay on the
                // caller's object.
                await CallObiadekApi.PrzydzialKategorii_Usun(pPrzydzialKategoriiDto.IdProduktu, pPrzydzialKategoriiDto.IdKategorii);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return true;
        }


        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PrzydzialKategoriiDto>
                DajObiekt (int pIdProduktu,int pIdKategorii)
        {
            return await CallObiadekApi.PrzydzialKategorii_DajObiekt(pIdProduktu, pIdKategorii);
        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PrzydzialKategoriiDto[]>
            DajWszystko ()
        {
            return await CallObiadekApi.PrzydzialKategorii_DajWszystko();
        }

        public static async System.Threading.Tasks.Task<ObiadekKlasyDto.Klient.PrzydzialKategoriiDto[]>
                DlaProduktu (int pIdProduktu)
        {
            return await CallObiadekApi.PrzydzialKategorii_Produkt(pIdProduktu);

        }


        public static async System.Threading.Tasks.Task<bool>
                CzyIstnieje (int pIdProduktu, int pIdKategorii)
        {
            // Tests existence by fetching the whole record and checking it for null, so each check
            // costs one API round trip.
            ObiadekKlasyDto.Klient.PrzydzialKategoriiDto wynik = await DajObiekt(pIdProduktu, pIdKategorii);
            return wynik!=null;

        }
        public static async System.Threading.Tasks.Task
                UsunProdukt (int pIdProduktu)
        {
            try
            {
                // Keyed by product id alone, unlike Usun, which needs both ids. Any API failure
                // propagates to the caller.
                await CallObiadekApi.PrzydzialKategorii_UsunProdukt(pIdProduktu);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }








        public static ObiadekKlasyDto.Klient.PrzydzialKategoriiDto
        DataRow2PrzydzialKategoriiDto (DataRow dr)
        {
            // Each column is parsed inside its own try, so one missing or bad column leaves only
            // that property at its starting value. Procent is parsed with the current culture, the
            // same culture a decimal cell's ToString uses, so a value such as 12.5 comes back
            // unchanged.
            try
            {
                ObiadekKlasyDto.Klient.PrzydzialKategoriiDto wynik = new ObiadekKlasyDto.Klient.PrzydzialKategoriiDto();
                try { wynik.Podmiot = int.Parse(dr["Podmiot"].ToString()); } catch { }
                try { wynik.IdProduktu = int.Parse(dr["IdProduktu"].ToString()); } catch { }
                try { wynik.IdKategorii = int.Parse(dr["IdKategorii"].ToString()); } catch { }
                try { wynik.Procent = decimal.Parse(dr["Procent"].ToString()); } catch { }
                try { wynik.Oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); } catch { }
                try { wynik.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return wynik;
            }
            catch
            {
                return null;
            }
        }



        /// <summary>
        /// Runs a linear search for the first row whose Podmiot, IdProduktu and IdKategorii text
        /// forms all equal those of x. It returns that row's index, -1 if no row matches, and -1
        /// for a null x. For example, x = (1, 5, 7) over rows (1, 5, 3) and (1, 5, 7) stops at i =
        /// 1 and returns 1. A DBNull cell becomes an empty string and matches no number. A missing
        /// column or a null table throws, because nothing here catches.
        /// </summary>
        public static int
            SzukajPozWDT (ObiadekKlasyDto.Klient.PrzydzialKategoriiDto x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (
                    dt.Rows[i]["Podmiot"].ToString() != x.Podmiot.ToString()
                    || dt.Rows[i]["IdProduktu"].ToString() != x.IdProduktu.ToString()
                    || dt.Rows[i]["IdKategorii"].ToString() != x.IdKategorii.ToString()
                    )) i++;
                return i == dt.Rows.Count ? -1 : i;
            }
            else
                return -1;
        }


        public static ObiadekKlasyDto.Klient.PrzydzialKategoriiDto
            SzukajPozWDTPoKolumnie (string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && (
                    dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) i++;
                // Uses exact ordinal string equality, so "7" does not match "07". No match, a
                // missing column and a null table all give null.
                if (i == dt.Rows.Count) return null;
                return DataRow2PrzydzialKategoriiDto(dt.Rows[i]);
            }
            catch { return null; }
        }





    }
}
