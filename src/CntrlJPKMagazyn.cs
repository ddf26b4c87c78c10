/*
 * Builds a monthly JPK_MAG warehouse report as XML and saves it to the file path given to the
 * constructor. GenerujJPKMagazyn first checks the address settings. It then fixes the reporting
 * period in the fields dataOd and dataDo, fills the header and the entity data, and adds the PZ
 * (receipt) and RW (issue) sections before serializing. DajDokumentyPZ and DajDokumentyRW read
 * dataOd and dataDo, so they depend on GenerujJPKMagazyn having set them first. Company data comes
 * from Parametry settings, and the setting JPKMagazynBrutto decides between gross values ("T") and
 * net values (anything else).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Infra;
using Infra.Xml;
using Jpk.Forms.JPK_MAG_1;
using ObiadekKlasyDto;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    class CntrlJPKMagazyn
    {
        private string plikXML;

        /// <summary>
        /// Month and year of the report; GenerujJPKMagazyn builds a DateTime from them, so a month
        /// outside 1–12 throws there.
        /// </summary>
        private int mies;
        private int rok;
        /// <summary>
        /// Unset until GenerujJPKMagazyn fills them; the PZ and RW queries use them as the period
        /// bounds.
        /// </summary>
        private DateTime dataOd;
        private DateTime dataDo;


        public CntrlJPKMagazyn(string pPlikXML, int pMies, int pRok)
        {
            plikXML = pPlikXML;
            mies = pMies;
            rok = pRok;
        }

        public async Task<bool> GenerujJPKMagazyn()
        {

            string miejscowosc = await Parametry.DajWartoscParametru("JPKMiejscowość");
            string gmina = await Parametry.DajWartoscParametru("JPKGmina");
            string wojewodztwo = await Parametry.DajWartoscParametru("JPKWojewództwo");
            string powiat = await Parametry.DajWartoscParametru("JPKPowiat");
            // All four address settings must be non-blank, otherwise the user sees a message and
            // no file is written.
            if (string.IsNullOrWhiteSpace(miejscowosc) || string.IsNullOrWhiteSpace(gmina) || string.IsNullOrWhiteSpace(wojewodztwo) || string.IsNullOrWhiteSpace(powiat))
            {
                MessageBox.Show("Brak informacji o województwie, powiecie, gminie lub miejcowości w danych administracyjnych");
                return false;
            }

            var jpk = new JPK();
            dataOd = new DateTime(rok, mies, 1);
            // The last day of the month is the first of the next month minus one day, e.g. rok
            // 2019, mies 2 gives 2019-02-01 to 2019-02-28.
            dataDo = new DateTime(rok, mies, 1).AddMonths(1).AddDays(-1);
            jpk.Naglowek = await Naglowek(dataOd, dataDo);
            // Naglowek returns null when the tax office code cannot be parsed; the message was
            // already shown, so generation stops before any file is written.
            if (jpk.Naglowek == null) return false;
            jpk.Podmiot1 = await Podmiot1();
            jpk.Magazyn = "Magazyn żywności";
            // Fills jpk.PZ and jpk.RW; each is assigned only when the period has matching
            // deliveries or issues.
            await WypelnijDaneSzczegolowe(jpk);


            var creator = new XmlCreator<JPK>(false);
            XmlDocument jpkXML = creator.Create(jpk);

            jpkXML.Save(plikXML);

            return true;
        }

        /// <summary>
        /// Sekcja nagłówka: Celem sekcji Nagłówek jest identyfikacja pliku i typu raportowania.
        /// </summary>
        private async Task<TNaglowek> Naglowek(DateTime pDataOd, DateTime pDataDo)
        {
            TNaglowek nag = new TNaglowek();

            nag.CelZlozenia = 1; //wartość 1; pole wymagane dla W1, W2 oraz O1, nie występuje dla N1 (zdradzone ze znalezionej strony internetowej)
            nag.DomyslnyKodWaluty = currCode_Type.PLN; //Kod domyślnej waluty ewidencji: PLN - Złoty (nie zmieniane, nie dostępne w innych klasach)
            nag.KodFormularza = new TNaglowekKodFormularza();
            nag.KodFormularza.Value = TKodFormularza.JPK_MAG; //Kod formularza: JPK_MAG
            nag.DataWytworzeniaJPK = DateTime.Today; //Data utworzenia pliku JPK
            nag.DataOd = pDataOd; //Początkowa data okresu, którego dotyczy JPK, raport lub deklaracja: 2009-05-01
            nag.DataDo = pDataDo; //Końcowa data okresu, którego dotyczy JPK, raport lub deklaracja: 2009-05-31
            nag.DomyslnyKodWaluty = currCode_Type.PLN; //Kod domyślnej waluty ewidencji: PLN - Złoty
            // The stored code gets the prefix "Item" so it can match a TKodUS member name, e.g. a
            // setting "1234" becomes "Item1234".
            string kodUrzedu = "Item" + await Parametry.DajWartoscParametru("JPKKodUS");
            try
            {
                // Enum.Parse throws for a name with no matching member; the catch turns any such
                // failure into a message and a null result.
                nag.KodUrzedu = (TKodUS)Enum.Parse(typeof(TKodUS), kodUrzedu);//kod urzedu skarbowego gminy
            }
            catch { MessageBox.Show("Błędny kod urzędu skarbowego: " + kodUrzedu + " - zdefiniuj w parametrach Administratora"); return null; }
            // Gives 1 only when the form's system code is exactly "JPK_MAG (1)", otherwise 0.
            nag.WariantFormularza = DajWariantDeklaracji(nag.KodFormularza.kodSystemowy);
            //Wariant formularza: fstała=1 dla KodSystemowy="JPK_MAG (1)"

            return nag;


        }

        /// <summary>
        /// Wariant jest zależny od rodzaju deklaracji. Poniżej wymienione rodzaje deklaracji z odpowiadającymi im wariantami:
        /// JPK_MAG (1) – 1
        /// </summary>
        private sbyte DajWariantDeklaracji(string pKodSystemowy)
        {
            sbyte wariant;
            // Ordinal, case-sensitive comparison, so any other spelling yields variant 0.
            if (pKodSystemowy == "JPK_MAG (1)")
                wariant = 1;
            else
                wariant = 0;
            return wariant;
        }

        /// <summary>
        ///Sekcja dotycząca danych identyfikacyjnych i teleadresowych podmiotu, którego dotyczy dany raport
        /// Dane identyfikacyjne – sekcja zawiera dane identyfikacyjne podmiotu, którego dotyczy dany raport. 
        /// </summary>
        /// 
        private async Task<JPKPodmiot1> Podmiot1()
        {

            var podmiot = new JPKPodmiot1();
            
            podmiot.IdentyfikatorPodmiotu = await IdentyfikatorPodmiotu1();

            podmiot.AdresPodmiotu = await AdresPodmiotu1();
            
            return podmiot;
        }

        private async Task<TIdentyfikatorOsobyNiefizycznej> IdentyfikatorPodmiotu1()
        {
            TIdentyfikatorOsobyNiefizycznej id = new TIdentyfikatorOsobyNiefizycznej();

            string nazwaFirmy = await Parametry.DajWartoscParametru("JPKNazwaPełna");
            string regon = await Parametry.DajWartoscParametru("JPKREGON");
            string nip = await Parametry.DajWartoscParametru("JPKNIP"); 
            // Dashes and spaces are stripped so only the bare number is written, e.g.
            // "123-456-78-90" becomes "1234567890".
            nip = nip.Replace("-", "").Replace(" ", "");
            id.PelnaNazwa = nazwaFirmy;
            id.NIP = nip;
            id.REGON = regon;
            return id;
        }

        private async Task<TAdresPolski> AdresPodmiotu1()
        {
            Jpk.Forms.JPK_MAG_1.TAdresPolski adres = new Jpk.Forms.JPK_MAG_1.TAdresPolski();
            //Adres 2(Podmiot1, Podmiot3)
            //Element ten wymagany, jeżeli dostępne w źródle danych - wymóg z samouczka

            adres.Miejscowosc = await Parametry.DajWartoscParametru("JPKMiejscowość");
            adres.Gmina = await Parametry.DajWartoscParametru("JPKGmina");
            adres.Wojewodztwo = await Parametry.DajWartoscParametru("JPKWojewództwo");
            adres.Powiat = await Parametry.DajWartoscParametru("JPKPowiat");
            adres.KodPocztowy = await Parametry.DajWartoscParametru("JPKKodPocztowy");
            adres.KodKraju = Jpk.Forms.JPK_MAG_1.TKodKraju.PL;//Stała (wartość kodu: PL)
            adres.NrDomu = await Parametry.DajWartoscParametru("JPKNrDomu"); ;//Element wymagany, jeżeli dostępne w źródle danych - wymóg z samouczka
            adres.Ulica = await Parametry.DajWartoscParametru("JPKUlica"); //Element wymagany, jeżeli dostępne w źródle danych - wymóg z samouczka
              
            // The flat number is set only when the setting is non-empty; otherwise NrLokalu stays
            // unset.
            if (!String.IsNullOrEmpty(await Parametry.DajWartoscParametru("JPKNrLokalu"))) //Element wymagany, jeżeli dostępne w źródle danych - wymóg z samouczka
                adres.NrLokalu = await Parametry.DajWartoscParametru("JPKNrLokalu");

            adres.Poczta = await Parametry.DajWartoscParametru("JPKPoczta");//Element wymagany, jeżeli dostępne w źródle danych - wymóg z samouczka

            return adres;
        }



        /// <summary>
        /// Dane szczegółowe
        /// </summary>
        /// 
        private async Task WypelnijDaneSzczegolowe(JPK jpk)
        {
            var jpkPZ = new List<JPKPZ>();
            var jpkRW = new List<JPKRW>();
            DataTable dtPZ = new DataTable();
            DataTable dtRW = new DataTable();
            // PZ runs before RW; each writes only its own section of jpk.
            await DajDokumentyPZ(jpk);   
            await DajDokumentyRW(jpk);   
        }


        private async Task DajDokumentyPZ(JPK jpk)
        {
            // "T" selects gross prices and values; any other value, including empty, uses net
            // values from the delivery.
            string czyBrutto = await Parametry.DajWartoscParametru("JPKMagazynBrutto");

            var Podmiot1WartoscPZ = new List<JPKPZPZWartosc>();
            var Podmiot1WierszPZ = new List<JPKPZPZWiersz>();

            // Deliveries dated between dataOd and dataDo form the rows of the PZ section.
            var dostawy = await Dostawy.DajZaOkres(dataOd, dataDo);// przygotowuje zbiór dostaw
            decimal wartosc = 0;
            int ilD = 0;
            foreach (var dostawa in dostawy)
            {

                var produkt = await Produkty.DajObiekt(dostawa.IdProduktu);
                var dostawca = await Dostawcy.DajObiekt(dostawa.IdentDostawcy);
                // The supplier id "0BRAK" stands for a delivery with no supplier; its name is
                // replaced with "brak" for the report.
                if (dostawca.IdDostawcy == "0BRAK")
                    dostawca.Nazwa = "brak";

                FakturyDto faktura = null;
                // An invoice is looked up only when the delivery has an invoice number other than
                // "0BRAK".
                if (dostawa.Faktura != "0BRAK")
                    faktura = await Faktury.DajObiekt(dostawca.IdentDostawcy, dostawa.Faktura);
                else
                    faktura = null;

                // Deliveries with the same date, supplier id and invoice number share one PZ
                // document number, e.g. 2019-07-30, supplier "GOL", invoice "1200/7/73" gives
                // "PZ190730GOL1200/7/73"; without an invoice the suffix is "brak".
                string numerPZ = "PZ" + dostawa.DataDostawy.ToString("yyMMdd") + dostawca.IdDostawcy + (faktura == null ? "brak" : faktura.Faktura);

                Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz wiersz = new Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz()
                {
                    CenaJednPZ = dostawa.CenaJedn,
                    IloscPrzyjetaPZ = dostawa.Ilosc,
                    JednostkaMiaryPZ = produkt.Jedn,
                    KodTowaruPZ = "" + produkt.IdProduktu,
                    NazwaTowaruPZ = produkt.Nazwa,
                    Numer2PZ = numerPZ,// np. dla star 1200/7/730 PZ190730GOL1200/7/73
                    WartoscPozycjiPZ = dostawa.Wartosc
                };

                // In net mode the unit price is recomputed from net value and quantity, rounded to
                // 2 places away from zero, e.g. 10.00 / 3 gives 3.33, and the row value becomes
                // the net value.
                if (czyBrutto != "T")
                {
                    wiersz.CenaJednPZ = Math.Round(dostawa.WartoscNetto / dostawa.Ilosc, 2, MidpointRounding.AwayFromZero);
                    wiersz.WartoscPozycjiPZ = dostawa.WartoscNetto;
                }
                
                // Running sum of all row values, reported as SumaPZ.
                wartosc += wiersz.WartoscPozycjiPZ;
                Podmiot1WierszPZ.Add(wiersz);
                
                // The document list is searched by number, so each row either opens a new PZ
                // document or adds to an existing one.
                JPKPZPZWartosc wartoscPZ = Podmiot1WartoscPZ.FirstOrDefault(s => s.NumerPZ == numerPZ);
                if (wartoscPZ == null)
                {
                    wartoscPZ = new JPKPZPZWartosc()
                    {
                        DataOtrzymaniaPZ = dostawa.DataDostawy,
                        
                        Dostawca = dostawca.Nazwa,
                        DataPZ = dostawa.DataDostawy,
                        WartoscPZ = 0,
                        NumerPZ = numerPZ
                    };
                    // Invoice date and number go into the document only when an invoice with an
                    // issue date exists; DataFaPZSpecified records whether that optional date is
                    // set.
                    if (faktura != null && faktura.DataWystawienia.HasValue)
                    {
                        wartoscPZ.DataFaPZ = faktura.DataWystawienia.Value;
                        wartoscPZ.NumerFaPZ = faktura.Faktura;
                        wartoscPZ.DataFaPZSpecified = true;
                    }
                    else
                    {
                        wartoscPZ.DataFaPZSpecified = false;
                    }
                    Podmiot1WartoscPZ.Add(wartoscPZ);
                    // Counts distinct PZ numbers, not rows, and becomes LiczbaPZ.
                    ilD++;
                }

                // The document total uses the same net or gross value as the row value, so the
                // document totals add up to SumaPZ.
                if (czyBrutto != "T")
                {
                    wartoscPZ.WartoscPZ += dostawa.WartoscNetto;
                }
                else
                {
                    wartoscPZ.WartoscPZ += dostawa.Wartosc;
                }

            }

            // The PZ section is built only when at least one delivery was found; otherwise jpk.PZ
            // is not assigned here.
            if (Podmiot1WartoscPZ.Count > 0)
            {
                jpk.PZ = new Jpk.Forms.JPK_MAG_1.JPKPZ();
                jpk.PZ.PZWartosc = Podmiot1WartoscPZ.ToArray();
                jpk.PZ.PZWiersz = Podmiot1WierszPZ.ToArray();
                // The control record carries the document count as text and the sum of all row
                // values.
                JPKPZPZCtrl ctrl = new JPKPZPZCtrl()
                {
                    LiczbaPZ = ilD.ToString(), // liczba dokumentów PZ wystawionych w okresie
                    SumaPZ = wartosc,
                };
                jpk.PZ.PZCtrl = ctrl;
            }

        }

        private async Task DajDokumentyRW(JPK jpk)
        {
            string czyBrutto = await Parametry.DajWartoscParametru("JPKMagazynBrutto");
            var Podmiot1WartoscRW = new List<JPKRWRWWartosc>();
            var Podmiot1WierszRW = new List<JPKRWRWWiersz>();
            // Issues whose meal date falls in the period form the rows of the RW section.
            var wydania = await Wydanie.ZaOkres(dataOd, dataDo);// przygotowuje zbiór wydań
            decimal wartosc = 0;
            int ilD = 0;
            foreach (var wydanie in wydania)
            {

                // Each issue is tied to the delivery it came from, which supplies the product and
                // the price.
                var dostawa = await Dostawy.DajObiekt(wydanie.IdDostawy);
                var produkt = await Produkty.DajObiekt(dostawa.IdProduktu);
                var dostawca = await Dostawcy.DajObiekt(dostawa.IdentDostawcy);
                if (dostawca.IdDostawcy == "0BRAK")
                    dostawca.Nazwa = "brak";


                // Issues with the same meal date and type share one RW document, e.g. 2019-07-30
                // with type 1 gives "RW1907301".
                string numerRW = "RW" + wydanie.DataPosilku.ToString("yyMMdd") + wydanie.Typ.ToString();
                Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz wiersz = new Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz()
                {
                    CenaJednRW = dostawa.CenaJedn,
                    JednostkaMiaryRW = produkt.Jedn,
                    IloscWydanaRW = wydanie.Ilosc,
                    KodTowaruRW = "" + produkt.IdProduktu,
                    NazwaTowaruRW = produkt.Nazwa,
                    Numer2RW = numerRW,// np. dla star 1200/7/730 RW1907301 // 
                    WartoscPozycjiRW = wydanie.WartoscP
                };

                // In net mode the price is the delivery's net value per unit rounded to 2 places,
                // and the row value is the issued quantity times that price, rounded again, e.g.
                // 2.5 × 3.33 = 8.325 gives 8.33; in gross mode the delivery's unit price and the
                // issue's own value are kept.
                if (czyBrutto != "T")
                {
                    wiersz.CenaJednRW = Math.Round(dostawa.WartoscNetto / dostawa.Ilosc, 2, MidpointRounding.AwayFromZero);
                    wiersz.WartoscPozycjiRW = Math.Round(wydanie.Ilosc * wiersz.CenaJednRW, 2, MidpointRounding.AwayFromZero);
                }

                // Running sum of all row values, reported as SumaRW.
                wartosc += wiersz.WartoscPozycjiRW;
                Podmiot1WierszRW.Add(wiersz);

                JPKRWRWWartosc wartoscRW = Podmiot1WartoscRW.FirstOrDefault(s => s.NumerRW == numerRW);
                if (wartoscRW == null)
                {
                    // A new RW document always records the source "magazyn" and the destination
                    // "posiłek", dated by the meal date.
                    wartoscRW = new JPKRWRWWartosc()
                    {
                        DataRW = wydanie.DataPosilku,
                        DataWydaniaRW = wydanie.DataPosilku,
                        DokadRW = "posiłek",
                        NumerRW = numerRW,
                        SkadRW = "magazyn",
                        WartoscRW = 0
                    };
                    Podmiot1WartoscRW.Add(wartoscRW);
                    ilD++;
                }
                // Document totals add up the already rounded row values, so their sum equals
                // SumaRW.
                wartoscRW.WartoscRW += wiersz.WartoscPozycjiRW;


            }

            // The RW section is built only when at least one issue was found, with the count of
            // distinct RW numbers and the row sum as its control values.
            if (Podmiot1WartoscRW.Count > 0)
            {
                jpk.RW = new JPKRW();
                jpk.RW.RWWartosc = Podmiot1WartoscRW.ToArray();
                jpk.RW.RWWiersz = Podmiot1WierszRW.ToArray();
                JPKRWRWCtrl ctrl = new JPKRWRWCtrl()
                {
                    LiczbaRW = ilD.ToString(), // liczba dokumentów RW wystawionych w okresie
                    SumaRW = wartosc,
                };
                jpk.RW.RWCtrl = ctrl;
            }

        }


    }
}
