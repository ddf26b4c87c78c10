/*
 * Holds application-wide static state: the current subject, dates, meal type and group, and the
 * component indices. It also holds small helpers that read a parameter into a flag, parse an index
 * out of a product key and map VAT labels to percentages. ZapiszRozniceOdPlanu writes a shortage
 * report into a file in the temp directory, and WyswietlRozniceOdPlanu closes it off and opens it.
 * Between the two calls, otwartoPlikRoznicOdPlanu decides whether a write starts a fresh report or
 * appends to the current one.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Deployment.Application;
using Obiadek43.ObiadekAPI;
using ObiadekKlasyDto.Klient;
using System.Threading.Tasks;

namespace Obiadek43
{
    public class Module1
    {

        public static ObiadekDto obiadek=null;        

        public static bool INFRA = false;
        public static string OperINFRA="";
        public static DateTime startINFRA = DateTime.Now;

        public static int podmiot=0;
        public static string obiadekId="";

        public const int LNORM=16;
        public const int LNORMK=100;

        public const int WYKR_W=3000;
        public const int WYKR_H=225;
    
        public const string BRAK_DF="0BRAK";
        public const string INWENT0="INWENT(0)";
        public const string INWENTP="INWENT+";

        public static string WERSJA_PROGRAMU = "4.3";
        public static bool wybranoZywnosc = true;


        public const int LPOSILKOW = 5;
        public const int OZN_INWENT = -1;

        /// <summary>
        /// Component indices run from 1 to 16, and LiczbaSkladnikow holds the same count;
        /// MagazynCls sizes its norm arrays with it.
        /// </summary>
        public static int KALORIE_1 = 1;
        public static int BIALKA = 2;
        public static int TLUSZCZE_4 = 3;
        public static int TLUSZCZENASYCONE = 4;
        public static int WEGLOWODANY_5 = 5;
        public static int WEGLOWODANYCUKRY = 6;
        public static int SOL = 7;
        public static int BLONNIK = 8;
        public static int CA_6 = 9;
        public static int P_7 = 10;
        public static int FE_8 = 11;
        public static int MG_9 = 12;
        public static int WITA_10 = 13;
        public static int WITB1_11 = 14;
        public static int WITB2_12 = 15;
        public static int WITC_13 = 16;

        public static int LiczbaSkladnikow = 16;


        public static decimal procOdpTalerzowego;

        public static decimal KwotaCPV;
        public static decimal ProcentCPV;
        public static decimal VatCPV;
        public static string VatCPVNazwa;

        public static string[] PlecKat ={"NIEMOWLĘTA","DZIECI","CHŁOPCY","DZIEWCZYNKI","KOBIETY","MĘŻCZYŹNI","KOBIETY CIĘŻARNE"};
        public static string[] AktywnoscKat ={"Mała", "Umiarkowana", "Duża"};
        public static int Rejestracja;
        public static DateTime dataRej;
        public static DateTime dataWersji;

        public static DateTime DZISIAJ_DATA;
        /// <summary>
        /// Used as the report header date and as the date for which MagazynCls loads linked meals.
        /// </summary>
        public static DateTime BIEZACA_DATA;
        public static DateTime DATA_WYDRUK;
        public static DateTime MIN_DATA;
        public const decimal PCALJUL = 4.1868m; 

        public static string JEDN_STAND;

        public static MagazynCls MagObj;

        /// <summary>
        /// The meal type WydanieZMagazynu creates with aktGrupaPosilkow and uses to tell linked
        /// meals apart from the current one.
        /// </summary>
        public static int TypPosilku;

        public static bool wykonaj;

        /// <summary>
        /// Set by the first ZapiszRozniceOdPlanu call; while true, later calls neither delete the
        /// file nor rewrite the header.
        /// </summary>
        public static bool otwartoPlikRoznicOdPlanu = false;

        public static bool nextPosilek=false;

        public static bool wstepnaDefOsob = false;

        public static bool byloOstrzezenieODefOsob = false;

        public static ObiadekKlasyDto.Klient.GrupyPosilkowDto aktGrupaPosilkow=null;

        public static DanePosilku[] posilki=new DanePosilku[6];

        /// <summary>
        /// The flag is true when the parameter is missing or its value is "T"; any other value
        /// makes it false.
        /// </summary>
        public static  async Task UstawZywnoscTechniczny()
        {
            ObiadekKlasyDto.Klient.ParametryDto p = await Parametry.DajObiekt("BazaŻywność");
            if (p == null || p.Wartosc == "T")
                Module1.wybranoZywnosc = true;
            else
                Module1.wybranoZywnosc = false;

        }


        /// <summary>
        /// The first character of the key is skipped. In alphabet mode the digits run to the end;
        /// otherwise they stop before the first "k", and a key without "k" also runs to the end.
        /// For example, "p12k3" gives 12 and "p12" gives 12. Non-numeric digits make int.Parse
        /// throw.
        /// </summary>
        public static int IndeksProd(string k)
        {
            int ind = 0;
            int ik;
            if (ObiadekGlowna.produktyAlfabet)
                ik = k.Length;
            else
                ik = k.IndexOf("k");

            if (ik < 0) ik = k.Length; //dla k (kartoteki )

            ind = int.Parse(k.Substring(1, ik - 1));

            return ind;
        }

        /// <summary>
        /// Unknown labels give 0, the same as "0%", "np" and "zw".
        /// </summary>
        public static int DajProcentZVATNazwa(string s)
        {
            int vat = 0;
            if (s == "23%")
            {
                vat = 23;
            }
            else if (s == "8%")
            {
                vat = 8;
            }
            else if (s == "5%")
            {
                vat = 5;
            }
            else if (s == "0%")
            {
                vat = 0;
            }
            else if (s == "np")
            {
                vat = 0;
            }
            else if (s == "zw")
            {
                vat = 0;
            }
            return vat;
        }

        /// <summary>
        /// The labels match those DajProcentZVATNazwa recognises.
        /// </summary>
        public static void WpiszStawkiVAT(System.Windows.Forms.ComboBox VATCombo)
        {
            VATCombo.Items.Clear();
            VATCombo.Items.Insert(0, "23%");
            VATCombo.Items.Insert(1, "8%");
            VATCombo.Items.Insert(2, "5%");
            VATCombo.Items.Insert(3, "0%");
            VATCombo.Items.Insert(4, "np");
            VATCombo.Items.Insert(5, "zw");

        }

        /// <summary>
        /// Opens the file in append mode and closes it on every call, so nothing is held open
        /// between entries. Each entry shows the meal padded to 30 characters, the product, and the
        /// planned, issued and missing amounts in "n3" format; planned 2.5 and issued 1.75 gives a
        /// missing amount of 0.750.
        /// </summary>
        public static void ZapiszRozniceOdPlanu(string pProdukt,string pPosilek,
            decimal pZaplanowano,decimal pWydano,string pJM)
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo((System.IO.Path.GetTempPath()) + @"RaportRoznic.txt");

            // A report left over from before is deleted only on the first write, so one report
            // collects every entry made since then.
            if (fileInfo.Exists && !otwartoPlikRoznicOdPlanu)
            {
                fileInfo.Delete();
            }

            System.IO.FileStream fileStream = new System.IO.FileStream(fileInfo.FullName, System.IO.FileMode.Append);
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream, Encoding.UTF8);

            if (!otwartoPlikRoznicOdPlanu)
            {
                streamWriter.WriteLine();
                streamWriter.WriteLine("     RAPORT BRAKÓW PRZY TWORZENIU MENU NA PODSTAWIE ZAPLANOWANYCH POSIŁKÓW");
                streamWriter.WriteLine("                                 NA DZIEŃ " + BIEZACA_DATA.ToString("dd-MM-yyyy"));
                streamWriter.WriteLine();
                streamWriter.WriteLine();

                otwartoPlikRoznicOdPlanu = true;
            }            

            streamWriter.WriteLine("Posilek: " + pPosilek.PadRight(30) + pProdukt);
            streamWriter.WriteLine(" ".PadRight(20) + "Zaplanowano " + pZaplanowano.ToString("n3") + pJM +
                "   Wydano " + pWydano.ToString("n3") + pJM + "   Zabrakło "+(pZaplanowano - pWydano).ToString("n3")+pJM);
            streamWriter.WriteLine();

            streamWriter.Close();
        }

        /// <summary>
        /// Does nothing if no report was written. Otherwise it appends an 80-dash closing line and
        /// passes the file path to Process.Start.
        /// </summary>
        public static void WyswietlRozniceOdPlanu()
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo((System.IO.Path.GetTempPath()) + @"RaportRoznic.txt");

            if(!fileInfo.Exists)
            {
                return;
            }

            System.IO.FileStream fileStream = new System.IO.FileStream(fileInfo.FullName, System.IO.FileMode.Append);
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream, Encoding.UTF8);

            streamWriter.WriteLine(("").PadRight(80,'-'));
            streamWriter.WriteLine();

            streamWriter.Close();

            System.Diagnostics.Process.Start(fileInfo.FullName);


        }


    }


}
