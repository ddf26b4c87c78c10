using ObiadekKlasyDto.Klient;
using System;
using System.Data;
using System.Threading.Tasks;

namespace Obiadek43
{
    /// <summary>
    /// Obsługuje produkty. Ułatwia dopisanie, modyfikację i usuwanie
    /// jak również szukanie rekordów.
    /// </summary>
    public class Produkty
    {
        /// <summary>
        /// Dopisuje produkt do bazy; usługa nadaje IdProduktu.
        /// </summary>
        /// <param name="pProduktyDto">ProduktyDto obiekt zawierający dane produktu.</param>
        /// <returns>Zapisany produkt z nadanym IdProduktu</returns>
        public static async Task<ProduktyDto> Dopisz(ProduktyDto pProduktyDto)
        {
            return await CallObiadekApi.Produkty_Dopisz(pProduktyDto);
        }

        /// <summary>
        /// Modyfikuje produkt wskazany przez IdProduktu.
        /// </summary>
        /// <param name="pProduktyDto">ProduktyDto obiekt zawierający dane produktu.</param>
        public static async Task<bool> Modyfikuj(ProduktyDto pProduktyDto)
        {
            await CallObiadekApi.Produkty_Modyfikuj(pProduktyDto);

            return true;
        }

        /// <summary>
        /// Usuwa produkt z bazy (do usługi trafia tylko IdProduktu).
        /// </summary>
        /// <param name="pProduktyDto">Przesyłany rekord ProduktyDto</param>
        public static async Task<bool> Usun(ProduktyDto pProduktyDto)
        {
            pProduktyDto.DataCzas = DateTime.Now;
            pProduktyDto.Oper = "Obiadek";

            await CallObiadekApi.Produkty_Usun(pProduktyDto.IdProduktu);

            return true;
        }

        /// <summary>
        /// Zwraca produkt zgodnie z kluczem; null, gdy go nie ma.
        /// </summary>
        public static async Task<ProduktyDto> DajObiekt(int pIdProduktu)
        {
            ProduktyDto wynik
                = await CallObiadekApi.Produkty_DajObiekt(pIdProduktu);

            return wynik;
        }

        /// <summary>
        /// Zwraca wszystkie produkty.
        /// </summary>
        public static async Task<ProduktyDto[]> DajWszystko()
        {
            return await CallObiadekApi.Produkty_DajWszystko();
        }

        /// <summary>
        /// Zwraca produkty do wyboru przy wpisywaniu dostaw.
        /// </summary>
        public static async Task<ProduktyDto[]> DajDlaDostaw()
        {
            return await CallObiadekApi.Produkty_DajDlaDostaw();
        }

        /// <summary>
        /// Sprawdza, czy istnieje produkt o podanej nazwie.
        /// </summary>
        public static async Task<bool> CzyIstniejeNazwa(string pNazwa)
        {
            return await CallObiadekApi.Produkty_CzyIstniejeNazwa(pNazwa);
        }

        /// <summary>
        /// Szuka produktów po nazwie: dokładnie, od początku nazwy albo w dowolnym miejscu.
        /// </summary>
        /// <param name="pNazwa">Szukany tekst</param>
        /// <param name="pDokladneDopasowanie">Cała nazwa musi być równa</param>
        /// <param name="pOdPoczatku">Nazwa musi zaczynać się od tekstu (gdy nie dokładnie)</param>
        public static async Task<ProduktyDto[]> Nazwa(string pNazwa, bool pDokladneDopasowanie, bool pOdPoczatku)
        {
            return await CallObiadekApi.Produkty_Nazwa(pNazwa, pDokladneDopasowanie, pOdPoczatku);
        }

        /// <summary>
        /// Zwraca produkty z przypisaną kategorią CPV (true) albo bez niej (false).
        /// </summary>
        public static async Task<ProduktyDto[]> CPV(bool pJestCPV)
        {
            return await CallObiadekApi.Produkty_CPV(pJestCPV);
        }

        /// <summary>
        /// Zdejmuje kategorię CPV ze wszystkich produktów, które ją mają.
        /// </summary>
        public static async Task UsunCPV(string pNrCPV)
        {
            await CallObiadekApi.Produkty_UsunCPV(pNrCPV);
        }

        /// <summary>
        /// Zwraca produkty o podanym kodzie CPV-WZZ.
        /// </summary>
        public static async Task<ProduktyDto[]> CPVWZZ(string pIdCPVWZZ)
        {
            return await CallObiadekApi.Produkty_CPVWZZ(pIdCPVWZZ);
        }

        /// <summary>
        /// Zwraca przydział produktów do kategorii: wiersz na każdą parę kategoria-produkt.
        /// </summary>
        public static async Task<ProduktyKategorieCPVDto[]> WgKategorii()
        {
            return await CallObiadekApi.Produkty_WgKategorii();
        }

        /// <summary>
        /// Przekazuje wiersz tabeli DataRow przekonwertowany na obiekt ProduktyDto
        /// </summary>
        public static ProduktyDto DataRow2ProduktyDto(DataRow dr)
        {
            try
            {
                ProduktyDto p = new ProduktyDto();

                // Brak kolumny albo wartość nie do odczytania zostawia pole z wartością domyślną.
                try { p.Podmiot = Int32.Parse(dr["Podmiot"].ToString()); } catch { }
                try { p.IdProduktu = Int32.Parse(dr["IdProduktu"].ToString()); } catch { }
                try { p.Symbol = dr.IsNull("Symbol") ? null : dr["Symbol"].ToString(); } catch { }
                try { p.Nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); } catch { }
                try { p.Jedn = dr.IsNull("Jedn") ? null : dr["Jedn"].ToString(); } catch { }
                try { p.Przelicz = Decimal.Parse(dr["Przelicz"].ToString()); } catch { }
                try { p.Zlozony = Boolean.Parse(dr["Zlozony"].ToString()); } catch { }
                try { p.Kalorie = Int32.Parse(dr["Kalorie"].ToString()); } catch { }
                try { p.BialkaR = Decimal.Parse(dr["BialkaR"].ToString()); } catch { }
                try { p.BialkaRosl = Decimal.Parse(dr["BialkaRosl"].ToString()); } catch { }
                try { p.BialkaZw = Decimal.Parse(dr["BialkaZw"].ToString()); } catch { }
                try { p.Tluszcze = Decimal.Parse(dr["Tluszcze"].ToString()); } catch { }
                try { p.TluszczeNasycone = Decimal.Parse(dr["TluszczeNasycone"].ToString()); } catch { }
                try { p.Weglowodany = Decimal.Parse(dr["Weglowodany"].ToString()); } catch { }
                try { p.WeglowodanyCukry = Decimal.Parse(dr["WeglowodanyCukry"].ToString()); } catch { }
                try { p.Sol = Decimal.Parse(dr["Sol"].ToString()); } catch { }
                try { p.Blonnik = Decimal.Parse(dr["Blonnik"].ToString()); } catch { }
                try { p.Ca = Decimal.Parse(dr["Ca"].ToString()); } catch { }
                try { p.P = Decimal.Parse(dr["P"].ToString()); } catch { }
                try { p.Fe = Decimal.Parse(dr["Fe"].ToString()); } catch { }
                try { p.Mg = Decimal.Parse(dr["Mg"].ToString()); } catch { }
                try { p.WitA = Decimal.Parse(dr["WitA"].ToString()); } catch { }
                try { p.WitB1 = Decimal.Parse(dr["WitB1"].ToString()); } catch { }
                try { p.WitB2 = Decimal.Parse(dr["WitB2"].ToString()); } catch { }
                try { p.WitC = Decimal.Parse(dr["WitC"].ToString()); } catch { }
                try { p.Odpad = Decimal.Parse(dr["Odpad"].ToString()); } catch { }
                try { p.CenaUmowna = Decimal.Parse(dr["CenaUmowna"].ToString()); } catch { }
                try { p.NrCpv = dr.IsNull("NrCpv") ? null : dr["NrCpv"].ToString(); } catch { }
                try { p.IdCpvwzz = dr.IsNull("IdCpvwzz") ? null : dr["IdCpvwzz"].ToString(); } catch { }
                try { p.Vatnazwa = dr.IsNull("Vatnazwa") ? null : dr["Vatnazwa"].ToString(); } catch { }
                try { p.Vatprocent = Int16.Parse(dr["Vatprocent"].ToString()); } catch { }
                try { p.Oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { p.DataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return p;
            }
            catch
            {
                return null;
            }
        }
    }
}
