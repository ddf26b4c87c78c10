/*
 * Gathers report choices in public fields (report type code, dates, meal group, product, supplier,
 * invoice and flags) and turns them into a printed file. Pokaz builds an instance for the current
 * date and shows FrmParametryRaportu with it. Unless anuluj is set once the dialog closes, it
 * calls Drukuj. Drukuj packs the fields into XML, gets a file name from DajNazwePlikuWydruku, has
 * CallObiadekApi.Wydruk write the PDF and opens it, so every field must be set before Drukuj runs.
 * DajFakturyZbiorczeZaOkres separately fills a DSDostawcyFaktury with collective invoices and
 * marks those whose totals disagree with their item sums.
 */
using C1.Win.C1FlexGrid;
using Infra;
using Infra.Narzedzia;
using ObiadekKlasy;
using ObiadekKlasyDto.Klient;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Deployment.Application;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace Obiadek43
{
    public class CtrlRaporty
    {
        /// <summary>
        /// Report type codes kept in typRaportu. Drukuj sends the code as the Typ attribute, and
        /// DajNazwePlikuWydruku pads it to three digits to find the name parameter, e.g. 4 gives
        /// "Wydruk004" and 101 gives "Wydruk101".
        /// </summary>
        public const int RAPORT_DZIENNY_ZBIORCZY = 1;
        public const int RAPORT_DZIENNY_SZCZEGOLOWY = 2;
        public const int RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY = 3;

        public const int KARTA_MATERIALOWA = 4;

        public const int WYKAZ_MIESIECZNY_WARTOSCIOWY = 5;

        public const int BIEZACY_STAN_MAGAZYNU = 6;
        public const int NIEZAFAKTUROWANE_DOSTAWY = 7;
        public const int PRZYCHODY_ROZCHODY = 8;

        public const int OBROTY_WG_KATEGORII_CPV = 9;
        public const int OBROTY_WG_DOSTAWCOW = 10;

        public const int SPRAWDZENIE_FAKTUR_I_DOSTAW = 11;

        public const int OBROTY_WG_ARTYKULOW = 12;


        public const int INWENTARYZACJA_PROTOKOL = 21;

        public const int DOKUMENT_PZ = 101;
        public const int JADLOSPIS_OKRESOWY = 102;

        public const int DOKUMENTY_DOSTAWY = 103;

        public string vRaportNazwa = "";
        public int typRaportu = 0;

        /// <summary>
        /// vData is the single-day date and vDataOd/vDataDo the range. File naming uses the range
        /// only when its two ends differ and otherwise uses vData.
        /// </summary>
        public DateTime vData, vDataOd, vDataDo;
        public DateTime vDataPocz, vDataKonc;

        DSRaporty ds = new DSRaporty();

        private GrupyDefPosilkow dsGPos = new GrupyDefPosilkow();

        public GlownaCntrl glownaCntrl;
        /// <summary>
        /// Overwritten for every invoice row inside DajFakturyZbiorczeZaOkres.
        /// </summary>
        private DostawcyDto dostawca;

        public bool anuluj = false;
        /// <summary>
        /// 0 means all groups; anything else is the number parsed by UstawWybranaGrupa, sent as
        /// GrupaPosilkow.
        /// </summary>
        public int wybranaGrupa = 0;
        public int idProduktu = 0;
        public string tekst = "";

        public bool opcja = false;

        public int opcjaNum = 0;
        public bool excel = false;
        public int identDostawcy = 0;
        public string faktura = "";
        public bool pusty = false;
        public string nazwaRaportu = "";
        public bool opcja1 = false;
        public bool opcja2 = false;
        public string tekst1 = "";
        public string tekst2 = "";
        public string tekst3 = "";
        public string tekst4 = "";
        public bool nieKasuj = false;
        public bool bezposrednioNaDrukarke = false;
        /// <summary>
        /// When true, Drukuj still produces the file but does not open it.
        /// </summary>
        public bool nieDrukuj = false;

        private int[] grupyPosilkow = new int[6];

        /// <summary>
        /// typRaportu stays 0 and all dates stay at default(DateTime) until something sets them.
        /// </summary>
        public CtrlRaporty(GlownaCntrl glownaCntrl)
        {
            this.glownaCntrl = glownaCntrl;

            // glownaCntrl must not be null here, since every constructor reads wydrukiDoPliku from
            // it.
            nieKasuj = glownaCntrl.wydrukiDoPliku;
        }

        public CtrlRaporty(int pTypRaportu, GlownaCntrl glownaCntrl)
        {
            typRaportu = pTypRaportu;
            this.glownaCntrl = glownaCntrl;

            nieKasuj = glownaCntrl.wydrukiDoPliku;
        }

        /// <summary>
        /// All three dates start equal, so a file name built before the range changes shows one
        /// date.
        /// </summary>
        public CtrlRaporty(int pTypRaportu, DateTime pData, GlownaCntrl glownaCntrl)
        {
            typRaportu = pTypRaportu;
            vData = pData;
            vDataOd = pData;
            vDataDo = pData;
            this.glownaCntrl = glownaCntrl;

            nieKasuj = glownaCntrl.wydrukiDoPliku;
        }

        /// <summary>
        /// Used for invoice-based reports; the dates keep their default values.
        /// </summary>
        public CtrlRaporty(int pTypRaportu, int pIdentDostawcy, string pFaktura, GlownaCntrl glownaCntrl)
        {
            typRaportu = pTypRaportu;
            identDostawcy = pIdentDostawcy;
            faktura = pFaktura;
            this.glownaCntrl = glownaCntrl;

            nieKasuj = glownaCntrl.wydrukiDoPliku;
        }

        /// <summary>
        /// Modal; returns only after the form, which receives this controller, is closed.
        /// </summary>
        public void ObrotyWgDostawcowFaktur(IWin32Window pParent)
        {
            using (FrmObrotyDostawcyFakturyExcel f = new FrmObrotyDostawcyFakturyExcel(this))
            {
                f.ShowDialog(pParent);
            }

            return;
        }

        /// <summary>
        /// Clears both tables first, so repeated calls do not pile up rows. With pBezOkresu the
        /// collective invoices are read for the fixed span 1900–2200 (third argument true) and
        /// invoices with Faktura.DajWszystko; otherwise both reads use pDataOd–pDataDo.
        /// </summary>
        public async Task DajFakturyZbiorczeZaOkres(int pPodmiot, DateTime pDataOd, DateTime pDataDo, bool pBezOkresu, DSDostawcyFaktury ds)
        {
            ds.FakturyZbiorcze.Clear();
            ds.Faktury.Clear();

            if (pBezOkresu)
            {
                var zbiorcze = await FakturyZbiorcze.FakturyZbiorczeSumy_WystawioneOdDo(new DateTime(1900, 1, 1), new DateTime(2200, 12, 31), true);
                Pomoc.ConvertToDataSet(zbiorcze, ds, "FakturyZbiorcze");
                var faktury = await Faktury.DajWszystko();
                Pomoc.ConvertToDataSet(faktury, ds, "Faktury");
            }
            else
            {
                var zbiorcze = await FakturyZbiorcze.FakturyZbiorczeSumy_WystawioneOdDo(pDataOd, pDataDo, false);
                Pomoc.ConvertToDataSet(zbiorcze, ds, "FakturyZbiorcze");
                var faktury = await Faktury.DostawyOdDo(pDataOd, pDataDo);
                Pomoc.ConvertToDataSet(faktury, ds, "Faktury");
            }

            // Each invoice gets its supplier's IdDostawcy copied in. Rows with supplier or invoice
            // "0BRAK", or with DokWZ set, are skipped. Others are looked up by (pPodmiot,
            // IdentDostawcy, Faktura), and a collective row is added when none exists. When
            // several invoices share one key, only the first creates the row and later ones leave
            // it unchanged.
            foreach (DSDostawcyFaktury.FakturyRow f in ds.Faktury.Rows)
            {
                // One awaited lookup per invoice row, so the run time grows with the number of
                // invoices.
                dostawca = await Dostawcy.DajObiekt(f.IdentDostawcy);
                f.IdDostawcy = dostawca.IdDostawcy;
                if (f.IdDostawcy != "0BRAK" && f.Faktura != "0BRAK" && !f.DokWZ)
                {
                    DSDostawcyFaktury.FakturyZbiorczeRow fz = ds.FakturyZbiorcze.FindByPodmiotIdentDostawcyFakturaZbiorcza(pPodmiot, f.IdentDostawcy, f.Faktura);

                    if (fz == null)
                    {
                        fz = ds.FakturyZbiorcze.NewFakturyZbiorczeRow();
                        fz.Podmiot = pPodmiot;
                        fz.IdentDostawcy = f.IdentDostawcy;
                        fz.IdDostawcy = f.IdDostawcy;
                        fz.FakturaZbiorcza = f.Faktura;
                        if (f.IsDataWystawieniaNull()) fz.SetDataWystawieniaNull();
                        else fz.DataWystawienia = f.DataWystawienia;
                        if (f.IsDataDostawyNull()) fz.SetDataDostawyNull();
                        else fz.DataDostawy = f.DataDostawy;
                        fz.Wartosc = f.Wartosc;
                        fz.WartoscNetto = f.WartoscNetto;
                        fz.WartoscVAT = f.WartoscVAT;
                        fz.Oper = "";
                        // The item sums equal the invoice's own values, so rows added here never
                        // show a discrepancy below.
                        fz.WartoscNettoPoz = f.WartoscNetto;
                        fz.WartoscPoz = f.Wartosc;
                        fz.WartoscVATPoz = f.WartoscVAT;
                        fz.DataCzas = DateTime.Now;
                        fz.WskFaktZb = false;
                        ds.FakturyZbiorcze.AddFakturyZbiorczeRow(fz);
                    }

                }
            }


            // Null item sums count as 0. Brutto is checked before netto and netto before VAT, and
            // only the first mismatch is recorded. Example: Wartosc 123.00 with WartoscPoz 120.00
            // gives the brutto message and Roznica 3.00, even if netto also differs. Matching rows
            // keep Roznica 0 and their Blad untouched.
            foreach (DSDostawcyFaktury.FakturyZbiorczeRow w in ds.FakturyZbiorcze.Rows)
            {
                w.Roznica = 0;
                if (w.IsWartoscPozNull()) w.WartoscPoz = 0;
                if (w.IsWartoscNettoPozNull()) w.WartoscNettoPoz = 0;
                if (w.IsWartoscVATPozNull()) w.WartoscVATPoz = 0;
                if (w.Wartosc != w.WartoscPoz)
                {
                    w.Blad = "Niezgona wartość brutto";
                    w.Roznica = w.Wartosc - w.WartoscPoz;
                }
                else if (w.WartoscNetto != w.WartoscNettoPoz)
                {
                    w.Blad = "Niezgona wartość Netto";
                    w.Roznica = w.WartoscNetto - w.WartoscNettoPoz;
                }
                else if (w.WartoscVAT != w.WartoscVATPoz)
                {
                    w.Blad = "Niezgona wartość VAT";
                    w.Roznica = w.WartoscVAT - w.WartoscVATPoz;
                }
            }
        }


        /// <summary>
        /// Fills and returns the same dataset object it was given.
        /// </summary>
        public async Task<GrupyDefPosilkow> DajGrupy(GrupyDefPosilkow ds)
        {
            var grup = await GrupyPosilkow.DajWszystkoBezInwentaryzacji();
            Pomoc.ConvertToDataSet(grup, ds, "GrupyPosilkow");
            return ds;
        }

        /// <summary>
        /// Item 0 stands for all groups. Otherwise characters 1–5 of the first checked item are
        /// parsed, e.g. "#00012 Name" gives "00012" and then 12. Only the first checked item
        /// counts. With nothing checked, a text shorter than six characters or non-digits there,
        /// the call throws.
        /// </summary>
        public void UstawWybranaGrupa(CheckedListBox clbWybraneGrupy)
        {
            wybranaGrupa = 0;
            Boolean wszystkieGrupy = clbWybraneGrupy.GetItemCheckState(0) == CheckState.Checked;
            if (!wszystkieGrupy) wybranaGrupa = Int32.Parse(clbWybraneGrupy.CheckedItems[0].ToString().Substring(1, 5));
        }

        /// <summary>
        /// Folder order: the temp path, replaced by the FolderWydruków setting when it is not
        /// blank. That setting is itself replaced by glownaCntrl.wydrukiDoPlikuFolder when printing
        /// to file is on and that folder exists. The name is returned without an extension.
        /// </summary>
        public async Task<String> DajNazwePlikuWydruku()
        {
            String plikPath = Path.GetTempPath();

            String fwyd = ObslugaSettingsFile.OdczytajKlucz("Obiadek", "Obiadek43", "FolderWydruków");
            if (glownaCntrl != null && glownaCntrl.wydrukiDoPliku && Directory.Exists(glownaCntrl.wydrukiDoPlikuFolder))
            {
                fwyd = glownaCntrl.wydrukiDoPlikuFolder;
            }
            if (!(String.IsNullOrWhiteSpace(fwyd))) { plikPath = fwyd; }

            String nazwaRaportu = await Parametry.DajWartoscParametru("Wydruk" + typRaportu.ToString("000"));
            String znakRozdzielenia = (await Parametry.DajWartoscParametru("WydrukZnakRozdzielenia")).Trim();
            // Each part code means "1" report name, "2" date or range, "3" current timestamp; any
            // other value adds nothing. The separator goes before parts 2 and 3 even when part 1
            // added nothing. With cz1 empty and cz2 "1", the name starts with the separator.
            String cz1 = await Parametry.DajWartoscParametru("WydrukCzłon1");
            String cz2 = await Parametry.DajWartoscParametru("WydrukCzłon2");
            String cz3 = await Parametry.DajWartoscParametru("WydrukCzłon3");

            String wygenerowanaNazwa = "";
            if(cz1 == "1")
            {
                wygenerowanaNazwa += nazwaRaportu;
            }
            else if (cz1 == "2")
            {
                // The compare includes time of day, so equal dates with different times still
                // count as a range.
                if (vDataOd != vDataDo)
                {
                    wygenerowanaNazwa += vDataOd.ToString("yyyy-MM-dd") + "_" + vDataDo.ToString("yyyy-MM-dd");
                }
                else
                {
                    wygenerowanaNazwa += vData.ToString("yyyy-MM-dd");
                }
            }
            else if (cz1 == "3") wygenerowanaNazwa += DateTime.Now.ToString("yyyy-MM-dd_HHmmss");

            // Example: cz1 "1", cz2 "2", separator "-", equal dates gives
            // "NazwaRaportu-yyyy-MM-dd".
            if (cz2 == "1")
            {
                wygenerowanaNazwa += znakRozdzielenia + nazwaRaportu;
            }
            else if (cz2 == "2")
            {
                if (vDataOd != vDataDo)
                {
                    wygenerowanaNazwa += znakRozdzielenia + vDataOd.ToString("yyyy-MM-dd") + "_" + vDataDo.ToString("yyyy-MM-dd");
                }
                else
                {
                    wygenerowanaNazwa += znakRozdzielenia + vData.ToString("yyyy-MM-dd");
                }
            }
            else if (cz2 == "3") wygenerowanaNazwa += znakRozdzielenia + DateTime.Now.ToString("yyyy-MM-dd_HHmmss");

            if (cz3 == "1")
            {
                wygenerowanaNazwa += znakRozdzielenia + nazwaRaportu;
            }
            else if (cz3 == "2")
            {
                if (vDataOd != vDataDo)
                {
                    wygenerowanaNazwa += znakRozdzielenia + vDataOd.ToString("yyyy-MM-dd") + "_" + vDataDo.ToString("yyyy-MM-dd");
                }
                else
                {
                    wygenerowanaNazwa += znakRozdzielenia + vData.ToString("yyyy-MM-dd");
                }
            }
            else if (cz3 == "3") wygenerowanaNazwa += znakRozdzielenia + DateTime.Now.ToString("yyyy-MM-dd_HHmmss");

            // Keeps the file from getting an empty name when all three part codes add nothing.
            if (String.IsNullOrEmpty(wygenerowanaNazwa))
            {
                wygenerowanaNazwa = "Raport";
            }

            return Path.Combine(plikPath, wygenerowanaNazwa);
        }

        /// <summary>
        /// Wybór parametrów raportu typu pTypRaportu (okno FrmParametryRaportu) i jego wydruk.
        /// </summary>
        public static async Task Pokaz(int pTypRaportu, GlownaCntrl glownaCntrl, IWin32Window okno)
        {
            CtrlRaporty ctrl = new CtrlRaporty(pTypRaportu, Module1.BIEZACA_DATA, glownaCntrl);
            using (FrmParametryRaportu f = new FrmParametryRaportu(ctrl))
            {
                f.ShowDialog(okno);
            }
            // anuluj is read only after the dialog has closed.
            if (!ctrl.anuluj) await ctrl.Drukuj(okno);
        }

        /// <summary>
        /// Wysyła wybory jako parametry XML do usługi wydruku, zapisuje zwrócony plik (PDF) pod
        /// nazwą z DajNazwePlikuWydruku i otwiera go.
        /// </summary>
        public async Task Drukuj(IWin32Window okno)
        {
            // Gives <Raport Typ="n"> with one child element per field. Every field is sent
            // whatever the report type, with unused ones as 0 or empty. Dates drop their time
            // part.
            XmlDocument parametry = new XmlDocument();
            XmlElement raport = (XmlElement)parametry.AppendChild(parametry.CreateElement("Raport"));
            raport.SetAttribute("Typ", typRaportu.ToString());
            void Parametr(string nazwa, string wartosc) => raport.AppendChild(parametry.CreateElement(nazwa)).InnerText = wartosc;
            Parametr("Data", vData.ToString("yyyy-MM-dd"));
            Parametr("DataOd", vDataOd.ToString("yyyy-MM-dd"));
            Parametr("DataDo", vDataDo.ToString("yyyy-MM-dd"));
            Parametr("GrupaPosilkow", wybranaGrupa.ToString());
            Parametr("IdProduktu", idProduktu.ToString());
            Parametr("IdentDostawcy", identDostawcy.ToString());
            Parametr("Faktura", faktura);

            // The name is built from the current fields, so it changes when the dates or type
            // change.
            string plik = await DajNazwePlikuWydruku() + ".pdf";
            // Wydruk sam pokazuje błąd usługi i wtedy nie zapisuje pliku.
            if (File.Exists(plik)) File.Delete(plik);
            // Because any older file was deleted first, a file present afterwards is this call's
            // output.
            await CallObiadekApi.Wydruk(parametry, plik);
            if (nieDrukuj || !File.Exists(plik)) return;
            try
            {
                // Opens the PDF with whatever program the system associates with it. When that
                // fails, the file is kept and only a warning is shown.
                Process.Start(plik);
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(okno, "Wydruk zapisano w pliku " + plik + ", ale nie można go otworzyć: " + ex.Message, "Wydruk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
