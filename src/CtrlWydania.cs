/*
 * Reconciles the money value of meal issues against the delivery they draw from, so that a fully
 * issued delivery's issue values add up to the delivery's value. SprWydanie sums every issue of
 * one delivery and, once the whole quantity is issued but the values differ, adds the difference
 * to the issue picked by meal date and type. SprWydaniaDlaDostawy picks that issue as the last one
 * returned for the delivery. PoprawZaokraglenia reprices every issue of the deliveries in a date
 * range from the unit price and gives the rounding remainder to the last issue.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Threading.Tasks;


using ObiadekKlasyDto;
using ObiadekKlasyDto.Dziaialnosc;
using ObiadekKlasyDto.Klient;





namespace Obiadek43
{
    /// <summary>
    /// metody do sterowania wydaniami
    /// do ewentualnej dalszej modyfikacji
    /// </summary>
    public static class CtrlWydania
    {
        /// <summary>
        /// sprawdza czy wydanie daje taki sam efekt finansowy jak dostawa
        /// </summary>
        /// <param name="data_Posilku">data posiłku</param>
        /// <param name="typ">typ posiłku</param>
        /// <param name="id_dostawy">id dostawy, którą trzeba sprawdzić</param>
        /// <param name="tylkoSprawdzenie">podaj tylko sprawdzenie</param>
        /// <returns>różnica między dostawą a wydaniami. Wartość jest ujemna jeśli wydanie ma mniejszą wartość
        /// niż wartość dostawy</returns>
        public static async Task<decimal> SprWydanie(DateTime data_Posilku, int typ,
            int id_dostawy, bool tylkoSprawdzenie)
        {
            // Stays 0 on every early exit, so a missing delivery, a partly issued delivery and a
            // balanced delivery all return 0.
            decimal SprWydanie = 0;

            
            var recDostawy = await Dostawy.DajObiekt(id_dostawy);

            // A missing delivery only shows an error box; nothing is changed.
            if (recDostawy == null)
            {
                MessageBox.Show("Baza danych uszkodzona - brak dostawy o identyfikatorze " + id_dostawy,
                    "Błąd", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return SprWydanie;
            }

            decimal wartoscDostawy = recDostawy.Wartosc;
            decimal iloscDostawy = recDostawy.Ilosc;

            // The fixed 1900–2200 range fetches all issues of the delivery, whatever their dates.
            var tWydania = await Wydanie.ZDostawyZaOkres(id_dostawy, new DateTime(1900, 1, 1), new DateTime(2200, 12, 31));
            decimal wartoscWydana = 0;
            decimal iloscWydana = 0;

            foreach (WydanieDto recWydania in tWydania)
            {
                iloscWydana += recWydania.Ilosc;
                wartoscWydana += recWydania.WartoscP;
            }

            // No correction while any quantity is still unissued, because the totals are only
            // expected to match at the end.
            if (iloscWydana < iloscDostawy)
            {
                return SprWydanie;
            }

            if (wartoscWydana == wartoscDostawy)
            {
                return SprWydanie;
            }

            if (!tylkoSprawdzenie)
            {
                var recWydania = await Wydanie.DajObiekt(data_Posilku, typ, id_dostawy);

                // Example: delivery 100.00, issued total 99.98, this record 10.00 gives 10.02.
                // Clamping at 0 keeps the record non-negative, but then the totals still differ.
                decimal newWartoscPosilku = recWydania.WartoscP + wartoscDostawy - wartoscWydana;

                if (newWartoscPosilku < 0)
                    newWartoscPosilku = 0;

                recWydania.WartoscP = newWartoscPosilku;
                await Wydanie.Modyfikuj(recWydania);
            }

            // Delivery value minus issued value, e.g. 100.00 - 99.98 = 0.02, is returned even when
            // tylkoSprawdzenie left the data unchanged.
            SprWydanie = wartoscDostawy - wartoscWydana;
            return SprWydanie;
        }
	

        ///<summary>
	    /// sprawdza wydanie dla podanej dostawy, wywołując funkcję SprWydanie
	    /// </summary>
	    /// <param name="id_dostawy">identyfikator dostawy</param>
        public static async Task<decimal> SprWydaniaDlaDostawy(int id_dostawy, bool tylkoSprawdzenie)
        {
            decimal SprWydaniaDlaDostawy = 0;

            
            var wydanieDtos = await Wydanie.ZDostawyZaOkres(id_dostawy, new DateTime(1900, 1, 1), new DateTime(2200, 12, 31));

            if (wydanieDtos.Length == 0)
            {
                return 0;
            }

            // Which record is last depends on the order ZDostawyZaOkres returns.
            WydanieDto rec = wydanieDtos[wydanieDtos.Length - 1];

            // The time of day is dropped, so only the date is passed to SprWydanie.
            DateTime dataPosilku = rec.DataPosilku.Date;
            int typPosilku = rec.Typ;

            SprWydaniaDlaDostawy = await SprWydanie(dataPosilku, typPosilku, id_dostawy, tylkoSprawdzenie);
            return SprWydaniaDlaDostawy;
        }

        public static async Task PoprawZaokraglenia(Label lblSlad, DateTime dataOd, DateTime dataDo)
        {
            if (lblSlad != null)
                lblSlad.Text = "";

            DataSet dsWyd = new DataSet();
            
            var dostawyDto = await Dostawy.DajZaOkres(dataOd, dataDo);

            int i = 1;
            foreach (var dostawa in dostawyDto)
            {
                if (lblSlad != null)
                {
                    // Progress shown as current/total, e.g. "3/12".
                    lblSlad.Text = i + "/" + dostawyDto.Length;
                    lblSlad.Refresh();
                }

                dsWyd.Clear();
                var wydanieDtos = await Wydanie.ZDostawyZaOkres(dostawa.IdDostawy, new DateTime(1900, 1, 1), new DateTime(2200, 12, 31));

                WydanieDto wyd = null;
                
                decimal sumaW = 0;
                decimal sumaIl = 0;

                for (int rek = 0; rek < wydanieDtos.Length; rek++)
                {
                    wyd = wydanieDtos[rek];
                    
                    // Example: 3 units at 1.335 give 4.005, which rounds away from zero to 4.01.
                    wyd.WartoscP = Math.Round(wyd.Ilosc * dostawa.CenaJedn, 2, MidpointRounding.AwayFromZero);
                    sumaIl += wyd.Ilosc;

                    await Wydanie.Modyfikuj(wyd);
                    
                    // The last issue's value is left out so it can absorb the remainder below.
                    if (rek + 1 < wydanieDtos.Length)
                        sumaW += wyd.WartoscP;
                }

                // Only for a fully issued delivery: value 10.00 with three issues of 3.33 gives
                // the last issue 10.00 - 6.66 = 3.34.
                if (dostawa.Ilosc <= sumaIl)
                {
                    wyd.WartoscP = dostawa.Wartosc - sumaW;
                    await Wydanie.Modyfikuj(wyd);
                }

                i++;
                wyd = null;
            }
        }

    }


    /// <summary>
    /// Holds meal data in public fields, with no behaviour of its own.
    /// </summary>
    public class DanePosilku
    {

        public int lJedzacych;
        public int lJ1;
        public int lJ2;
        public int lJ3;
        public string JRozklad;

        public bool Utworzony;

        public string Nazwa;
        public int Typ;
    }
}
