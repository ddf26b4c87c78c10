/*
 * Checks report output that ends up in files. Printed reports become PDFs in a per-podmiot temp
 * folder, named from print parameters, and their PDF title and subject are checked. The supplier
 * turnover window is checked on screen and in the XML spreadsheet it saves. The JPK_MAG export is
 * loaded against embedded schema fragments and its values are traced to the seeded numbers. Each
 * test seeds a new podmiot and the parameters the code reads, then drives forms through Okna
 * helpers. Wybierz must be armed before a report call that opens the parameter dialog. EksportJpk
 * returns the messages of one export so tests can assert on success or refusal.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using ObiadekKlasyDto.Klient;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Wydruki raportów, arkusz obrotów dostawców wg faktur i plik JPK_MAG.
    /// </summary>
    [Collection("Serwer")]
    public class RaportyTests
    {
        /// <summary>
        /// Passes a service task to Okna.Wykonaj and returns its result.
        /// </summary>
        private static T W<T>(Task<T> t) => Okna.Wykonaj(t);
        /// <summary>
        /// Overload for tasks without a result, such as Parametry.Usun.
        /// </summary>
        private static void W(Task t) => Okna.Wykonaj(t);
        /// <summary>
        /// Every test date falls in 2024, so file names and JPK periods are fixed strings.
        /// </summary>
        private static DateTime D(int miesiac, int dzien) => new DateTime(2024, miesiac, dzien);
        /// <summary>
        /// Stores one named program parameter. The tests use it for print file names and JPK header
        /// data.
        /// </summary>
        private static void Parametr(string symbol, string wartosc) => W(Parametry.Dopisz(new ParametryDto { Symbol = symbol, Wartosc = wartosc }));

        /// <summary>
        /// Gives each podmiot an empty output folder under the temp path and removes earlier runs'
        /// files, so only files from this run are read. Returns a controller whose prints go to
        /// files in that folder.
        /// </summary>
        private static GlownaCntrl FolderWydrukow()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ObiadekWydruki" + Module1.podmiot);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            return new GlownaCntrl { wydrukiDoPliku = true, wydrukiDoPlikuFolder = folder };
        }

        /// <summary>
        /// Tytuł i wiersz parametrów wydruku (opis dokumentu PDF).
        /// </summary>
        internal static string Opis(string plik)
        {
            // Opens the PDF read-only with PdfSharp and joins Title and Subject with a newline
            // into the text the assertions search.
            using (PdfDocument pdf = PdfReader.Open(plik, PdfDocumentOpenMode.ReadOnly))
                return pdf.Info.Title + "\n" + pdf.Info.Subject;
        }

        /// <summary>
        /// Gdy okno parametrów wczyta listy: wybór w nim i "Drukuj".
        /// </summary>
        private static void Wybierz(Action<FrmParametryRaportu> wybor)
        {
            Okna.Odpowiadaj();
            Okna.GdyOtwarte<FrmParametryRaportu>(f =>
            {
                Button ok = Okna.Pole<Button>(f, "btnOK");
                void Drukuj() { wybor(f); ok.PerformClick(); }
                // An already enabled btnOK means the lists are loaded, and the choice and Drukuj
                // run at once. Otherwise they wait for EnabledChanged, since a choice made before
                // the lists fill would land on empty controls.
                if (ok.Enabled) Drukuj(); else ok.EnabledChanged += (s, e) => Drukuj();
            });
        }

        [Fact]
        public void WydrukRaportuZapisujePlikPodNazwaZParametrow()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                // With these parameters the material card is saved as
                // "KartaMaterialowa_2024-03-01_2024-03-15.pdf" and the daily report as
                // "Dzienny_2024-03-15.pdf". Each name is the report's base name followed by its
                // dates, joined by the "_" separator.
                Parametr("Wydruk004", "KartaMaterialowa");
                Parametr("Wydruk001", "Dzienny");
                Parametr("WydrukZnakRozdzielenia", "_");
                Parametr("WydrukCzłon1", "1");
                Parametr("WydrukCzłon2", "2");
                W(Produkty.Dopisz(new ProduktyDto { Nazwa = "Mleko", Jedn = "l" }));
                int chleb = W(Produkty.Dopisz(new ProduktyDto { Nazwa = "Chleb", Jedn = "szt" })).IdProduktu;
                W(GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = 1, NazwaGrupy = "Przedszkole" }));
                W(GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = 12, NazwaGrupy = "Szkoła" }));
                GlownaCntrl g = FolderWydrukow();
                // Working date 15 March 2024; the material card's period runs from the first of
                // that month to this date.
                Module1.BIEZACA_DATA = D(3, 15);

                // Karta materiałowa: okres od początku miesiąca daty roboczej, wybrany produkt.
                Wybierz(f => Okna.Pole<ComboBox>(f, "cbxProdukt").SelectedValue = chleb);
                W(CtrlRaporty.Pokaz(CtrlRaporty.KARTA_MATERIALOWA, g, null));
                string tekst = Opis(Path.Combine(g.wydrukiDoPlikuFolder, "KartaMaterialowa_2024-03-01_2024-03-15.pdf"));
                Assert.Contains("Karta materiałowa", tekst);
                Assert.Contains("Okres 2024-03-01", tekst);
                Assert.Contains("produkt: Chleb", tekst);

                // Raport dzienny: jedna data, grupa wybrana z listy (pozycja 0 to wszystkie grupy).
                Wybierz(f => Okna.Pole<CheckedListBox>(f, "clbGrupy").SetItemChecked(2, true));
                W(CtrlRaporty.Pokaz(CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY, g, null));
                tekst = Opis(Path.Combine(g.wydrukiDoPlikuFolder, "Dzienny_2024-03-15.pdf"));
                Assert.Contains("grupa posiłków: Szkoła", tekst);
                Assert.Contains("Na dzień 2024-03-15", tekst);
            });
        }

        [Fact]
        public void ObrotyDostawcowWgFakturPokazujaNiezgodnaFaktureZbiorcza()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                // Wydruk010 names the saved spreadsheet, which the test later opens as Obroty.xml.
                Parametr("Wydruk010", "Obroty");
                Parametr("WydrukCzłon1", "1");
                int ident = W(Dostawcy.Dopisz(new DostawcyDto { IdDostawcy = "HURT", Nazwa = "Hurtownia" })).IdentDostawcy;
                // FZ/1: 100,00 brutto, jej faktury 60,00 + 30,00 (różnica 10,00); FZ/2 zgodna z F/3.
                W(FakturyZbiorcze.Dopisz(new FakturyZbiorczeDto { IdentDostawcy = ident, FakturaZbiorcza = "FZ/1", DataWystawienia = D(3, 31), Wartosc = 100m, WartoscNetto = 92.59m, WartoscVat = 7.41m }));
                W(FakturyZbiorcze.Dopisz(new FakturyZbiorczeDto { IdentDostawcy = ident, FakturaZbiorcza = "FZ/2", DataWystawienia = D(3, 31), Wartosc = 50m, WartoscNetto = 46.30m, WartoscVat = 3.70m }));
                W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = ident, Faktura = "F/1", FakturaZbiorcza = "FZ/1", DataDostawy = D(3, 5), Wartosc = 60m, WartoscNetto = 55.56m, WartoscVat = 4.44m }));
                W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = ident, Faktura = "F/2", FakturaZbiorcza = "FZ/1", DataDostawy = D(3, 12), Wartosc = 30m, WartoscNetto = 27.78m, WartoscVat = 2.22m }));
                W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = ident, Faktura = "F/3", FakturaZbiorcza = "FZ/2", DataDostawy = D(3, 20), Wartosc = 50m, WartoscNetto = 46.30m, WartoscVat = 3.70m }));
                GlownaCntrl g = FolderWydrukow();
                Module1.BIEZACA_DATA = D(3, 31);

                // The window gets a CtrlRaporty for the supplier turnover report, sharing the
                // file-output controller.
                using (FrmObrotyDostawcyFakturyExcel f = new FrmObrotyDostawcyFakturyExcel(new CtrlRaporty(CtrlRaporty.OBROTY_WG_DOSTAWCOW, g)))
                {
                    f.Show();
                    Okna.Odpowiadaj();
                    Okna.Pole<Button>(f, "btnPokaz").PerformClick();
                    Button zapisz = Okna.Pole<Button>(f, "btnZapisz");
                    // The wait ends when the save button enables or a message appears. Asserting
                    // no messages then tells a failed load from a finished one.
                    Okna.Czekaj(() => zapisz.Enabled || Okna.Komunikaty.Count > 0);
                    Assert.Empty(Okna.Komunikaty);

                    C1FlexGrid zbiorcze = Okna.Pole<C1FlexGrid>(f, "gridFakturyZbiorcze");
                    // Rows are searched from 1, since row 0 is the header. Each collective invoice
                    // must appear exactly once.
                    int fz1 = Enumerable.Range(1, zbiorcze.Rows.Count - 1).Single(r => (string)zbiorcze[r, "FakturaZbiorcza"] == "FZ/1");
                    int fz2 = Enumerable.Range(1, zbiorcze.Rows.Count - 1).Single(r => (string)zbiorcze[r, "FakturaZbiorcza"] == "FZ/2");
                    // FZ/1 is 100.00 against 60.00 + 30.00 = 90.00, so Blad is set and Roznica is
                    // 10. FZ/2 is 50.00 against F/3's 50.00, so Blad is DBNull and Roznica is 0.
                    Assert.Equal("Niezgona wartość brutto", zbiorcze[fz1, "Blad"]);
                    Assert.Equal(10m, zbiorcze[fz1, "Roznica"]);
                    Assert.Equal(DBNull.Value, zbiorcze[fz2, "Blad"]);
                    Assert.Equal(0m, zbiorcze[fz2, "Roznica"]);
                    // Selecting FZ/1's row fills gridFaktury with only its invoices, F/1 and F/2.
                    zbiorcze.Row = fz1;
                    C1FlexGrid faktury = Okna.Pole<C1FlexGrid>(f, "gridFaktury");
                    Assert.Equal(new[] { "F/1", "F/2" }, Enumerable.Range(1, faktury.Rows.Count - 1).Select(r => (string)faktury[r, "Faktura"]).OrderBy(x => x));

                    Okna.Odpowiadaj();
                    // Saving ends with a message, which ends the wait.
                    zapisz.PerformClick();
                    Okna.Czekaj(() => Okna.Komunikaty.Count > 0);
                }
                XmlDocument arkusz = new XmlDocument();
                // The file is SpreadsheetML, so XPath needs the ss namespace. The FZ/1 row of the
                // "Faktury zbiorcze" sheet carries the error text and ends with the difference in
                // invariant format.
                arkusz.Load(Path.Combine(g.wydrukiDoPlikuFolder, "Obroty.xml"));
                XmlNamespaceManager ns = new XmlNamespaceManager(arkusz.NameTable);
                ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
                XmlNode wiersz = arkusz.SelectSingleNode("//ss:Worksheet[@ss:Name='Faktury zbiorcze']//ss:Row[ss:Cell/ss:Data='FZ/1']", ns);
                Assert.Contains("Niezgona wartość brutto", wiersz.InnerXml);
                Assert.Equal(10m, decimal.Parse(wiersz.LastChild.InnerText, System.Globalization.CultureInfo.InvariantCulture));
                // The Faktury sheet has four rows for the three invoices entered.
                Assert.Equal(4, arkusz.SelectNodes("//ss:Worksheet[@ss:Name='Faktury']/ss:Table/ss:Row", ns).Count);
            });
        }

        /// <summary>
        /// Writes the twelve parameters the JPK header is built from: address parts, tax office
        /// code, a full name with quotes, REGON and a NIP with dashes.
        /// </summary>
        private static void ParametryJpk()
        {
            foreach (var p in new[] { ("JPKMiejscowość", "Kraków"), ("JPKGmina", "Kraków"), ("JPKWojewództwo", "małopolskie"), ("JPKPowiat", "Kraków"),
                ("JPKKodUS", "1206"), ("JPKNazwaPełna", "Szkoła Podstawowa nr 1 \"Słoneczko\""), ("JPKREGON", "123456785"), ("JPKNIP", "526-000-12-46"),
                ("JPKKodPocztowy", "30-001"), ("JPKUlica", "Szkolna"), ("JPKNrDomu", "5"), ("JPKPoczta", "Kraków") })
                Parametr(p.Item1, p.Item2);
        }

        /// <summary>
        /// Eksport JPK_MAG z okna za marzec 2024 do pliku; zwraca komunikaty.
        /// </summary>
        private static string EksportJpk(string plik)
        {
            // Deleting the file first means File.Exists after a refused export shows that this run
            // wrote nothing.
            File.Delete(plik);
            Okna.Odpowiadaj();
            using (JPKMagazynFrm f = new JPKMagazynFrm())
            {
                f.Show();
                TextBox tbxPlik = Okna.Pole<TextBox>(f, "tbxPlik");
                // Waits for the form to fill tbxPlik with its default path, then sets March 2024
                // and the test path, so the test's values come after the form's own.
                Okna.Czekaj(() => tbxPlik.Text != "");
                Okna.Pole<MiesiacRok>(f, "miesiacRok").Miesiac = 3;
                Okna.Pole<MiesiacRok>(f, "miesiacRok").Rok = 2024;
                tbxPlik.Text = plik;
                f.ZapiszBtn.PerformClick();
                // The form hides when the export ends, whether it succeeded or was refused. The
                // messages collected meanwhile are returned.
                Okna.Czekaj(() => !f.Visible);
            }
            return string.Join("\n", Okna.Komunikaty);
        }

        [Fact]
        public void JpkMagazynZDostawamiIWydaniemMiesiaca()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                ParametryJpk();
                // "N" makes the export use net values: 22.78 and 14.81 rather than 24.60 and 16.
                Parametr("JPKMagazynBrutto", "N");
                int ident = W(Dostawcy.Dopisz(new DostawcyDto { IdDostawcy = "HURT", Nazwa = "Hurtownia Smak" })).IdentDostawcy;
                // The invoice is issued on 4 March and delivered on 5 March; DataFaPZ takes the
                // issue date.
                W(Faktury.Dopisz(new FakturyDto { IdentDostawcy = ident, Faktura = "FV/1", DataWystawienia = D(3, 4), DataDostawy = D(3, 5), Wartosc = 40.60m }));
                int ziemniaki = W(Produkty.Dopisz(new ProduktyDto { Nazwa = "Ziemniaki", Jedn = "kg" })).IdProduktu;
                int mleko = W(Produkty.Dopisz(new ProduktyDto { Nazwa = "Mleko", Jedn = "l" })).IdProduktu;
                // Netto: 22,78 / 10 = 2,28 za kg; 14,81 / 4 = 3,70 za l; jeden dokument PZ (ta sama data i faktura).
                DostawyDto d1 = W(Dostawy.Dopisz(new DostawyDto { IdProduktu = ziemniaki, IdentDostawcy = ident, DataDostawy = D(3, 5), Faktura = "FV/1", Ilosc = 10m, CenaJedn = 2.46m, Wartosc = 24.60m, WartoscNetto = 22.78m, WartoscVat = 1.82m }));
                W(Dostawy.Dopisz(new DostawyDto { IdProduktu = mleko, IdentDostawcy = ident, DataDostawy = D(3, 5), Faktura = "FV/1", Ilosc = 4m, CenaJedn = 4m, Wartosc = 16m, WartoscNetto = 14.81m, WartoscVat = 1.19m }));
                // The April delivery lies outside March and is left out of every PZ value and sum.
                W(Dostawy.Dopisz(new DostawyDto { IdProduktu = mleko, IdentDostawcy = ident, DataDostawy = D(4, 2), Faktura = "FV/1", Ilosc = 1m, CenaJedn = 4m, Wartosc = 4m, WartoscNetto = 3.70m }));
                // RW: 2,5 kg po 2,28 = 5,70.
                W(Wydanie.Dopisz(new WydanieDto { DataPosilku = D(3, 6), Typ = 1, IdDostawy = d1.IdDostawy, Ilosc = 2.5m, WartoscP = 6.15m, ProcSpozycia = 1 }));

                string plik = Path.Combine(Path.GetTempPath(), "JPK_MAG_" + Module1.podmiot + ".xml");
                Assert.Contains("Plik JPK_Magazyn został utworzony", EksportJpk(plik));

                XmlDocument jpk = new XmlDocument();
                // Each schema fragment is bound to its namespace. Validate(null) throws on the
                // first violation, so any mismatch in order, type or format fails the test.
                jpk.Schemas.Add(SchematJpk("http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/", SchematEtd));
                jpk.Schemas.Add(SchematJpk("http://jpk.mf.gov.pl/wzor/2016/03/09/03093/", SchematTns));
                jpk.Load(plik);
                jpk.Validate(null);
                XmlNamespaceManager ns = new XmlNamespaceManager(jpk.NameTable);
                ns.AddNamespace("t", "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/");
                string W1(string xpath) => jpk.SelectSingleNode(xpath, ns).InnerText;
                Assert.Equal(new[] { "2024-03-01", "2024-03-31", "1206" }, new[] { W1("//t:DataOd"), W1("//t:DataDo"), W1("//t:KodUrzedu") });
                // NIP sits in the imported namespace and is found by local name; the dashes of the
                // parameter are gone.
                Assert.Equal("5260001246", jpk.SelectSingleNode("//*[local-name()='NIP']").InnerText);
                // Wartość parametru wraca taka, jak zapisana (cudzysłowy też).
                Assert.Equal("Szkoła Podstawowa nr 1 \"Słoneczko\"", jpk.SelectSingleNode("//*[local-name()='PelnaNazwa']").InnerText);
                // NumerPZ is "PZ", the delivery date as 240305, supplier id HURT and invoice FV/1.
                // WartoscPZ is 22.78 + 14.81 = 37.59.
                Assert.Equal(new[] { "PZ240305HURTFV/1", "37.59", "Hurtownia Smak", "FV/1", "2024-03-04" },
                    new[] { W1("//t:NumerPZ"), W1("//t:WartoscPZ"), W1("//t:Dostawca"), W1("//t:NumerFaPZ"), W1("//t:DataFaPZ") });
                // The union returns nodes in document order, price then value for each line.
                // Prices are rounded to two places: 22.78 / 10 = 2.278 gives 2.28, and 14.81 / 4 =
                // 3.7025 gives 3.70.
                Assert.Equal(new[] { "2.28", "22.78", "3.70", "14.81" },
                    jpk.SelectNodes("//t:PZWiersz/t:CenaJednPZ | //t:PZWiersz/t:WartoscPozycjiPZ", ns).Cast<XmlNode>().Select(n => decimal.Parse(n.InnerText, System.Globalization.CultureInfo.InvariantCulture).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
                // Both March lines share date and invoice, so they form one PZ.
                Assert.Equal(new[] { "1", "37.59" }, new[] { W1("//t:LiczbaPZ"), W1("//t:SumaPZ") });
                // 2.5 kg at 2.278 gives 5.695, shown as 5.70 with unit price 2.28, in one RW
                // document.
                Assert.Equal(new[] { "RW2403061", "5.70", "2.28", "1", "5.70" }, new[] { W1("//t:NumerRW"), W1("//t:WartoscRW"), W1("//t:CenaJednRW"), W1("//t:LiczbaRW"), W1("//t:SumaRW") });
            });
        }

        [Fact]
        public void JpkMagazynBezParametruLubZBlednymUrzedemNieZapisujePliku()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                ParametryJpk();
                // Without JPKGmina the export must stop with a message about the missing address
                // parts and leave no file.
                W(Parametry.Usun("JPKGmina"));
                string plik = Path.Combine(Path.GetTempPath(), "JPK_MAG_" + Module1.podmiot + ".xml");
                Assert.Contains("Brak informacji o województwie, powiecie, gminie lub miejcowości", EksportJpk(plik));
                Assert.False(File.Exists(plik));

                Parametr("JPKGmina", "Kraków");
                // ZapiszWartoscParametru overwrites the existing JPKKodUS with 9999. The refusal
                // message quotes the rejected code.
                W(Parametry.ZapiszWartoscParametru("JPKKodUS", "9999"));
                Assert.Contains("Błędny kod urzędu skarbowego: Item9999", EksportJpk(plik));
                Assert.False(File.Exists(plik));
            });
        }

        /// <summary>
        /// Both schema texts are written with single quotes and the placeholder NS. This swaps the
        /// quotes for double ones, puts the target namespace in place of NS, and parses without a
        /// validation handler.
        /// </summary>
        private static XmlSchema SchematJpk(string ns, string tresc)
        {
            return XmlSchema.Read(new StringReader(tresc.Replace("'", "\"").Replace("NS", ns)), null);
        }

        // Struktura JPK_MAG(1) dla elementów, które program wypełnia (libs.md §2): kolejność,
        // przestrzenie nazw, daty, kwoty z dwoma miejscami po przecinku, elementy nieobowiązkowe.
        private const string SchematEtd = @"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='NS' xmlns='NS' elementFormDefault='qualified'>
<xs:simpleType name='T'><xs:restriction base='xs:string'><xs:minLength value='1'/></xs:restriction></xs:simpleType>
<xs:complexType name='TIdentyfikatorOsobyNiefizycznej'><xs:sequence>
<xs:element name='NIP'><xs:simpleType><xs:restriction base='xs:string'><xs:pattern value='[1-9]((\d[1-9])|([1-9]\d))\d{7}'/></xs:restriction></xs:simpleType></xs:element>
<xs:element name='PelnaNazwa' type='T'/>
<xs:element name='REGON' minOccurs='0'><xs:simpleType><xs:restriction base='xs:string'><xs:pattern value='\d{9}|\d{14}'/></xs:restriction></xs:simpleType></xs:element>
</xs:sequence></xs:complexType>
<xs:complexType name='TAdresPolski'><xs:sequence>
<xs:element name='KodKraju' type='T' fixed='PL'/><xs:element name='Wojewodztwo' type='T'/><xs:element name='Powiat' type='T'/><xs:element name='Gmina' type='T'/>
<xs:element name='Ulica' type='T' minOccurs='0'/><xs:element name='NrDomu' type='T'/><xs:element name='NrLokalu' type='T' minOccurs='0'/>
<xs:element name='Miejscowosc' type='T'/><xs:element name='KodPocztowy' type='T'/><xs:element name='Poczta' type='T'/>
</xs:sequence></xs:complexType>
</xs:schema>";

        /// <summary>
        /// Covers the main JPK element: a header with the fixed form code, the period dates and a
        /// four-digit office code, and Podmiot1 built from the types of the first fragment.
        /// Optional PZ and RW sections follow, each with document rows, item rows and a control
        /// block. Type K allows at most two decimal places, and document counts must be positive
        /// integers.
        /// </summary>
        private const string SchematTns = @"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='NS' xmlns='NS' elementFormDefault='qualified'
 xmlns:etd='http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/'>
<xs:import namespace='http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/'/>
<xs:simpleType name='T'><xs:restriction base='xs:string'><xs:minLength value='1'/></xs:restriction></xs:simpleType>
<xs:simpleType name='K'><xs:restriction base='xs:decimal'><xs:fractionDigits value='2'/></xs:restriction></xs:simpleType>
<xs:element name='JPK'><xs:complexType><xs:sequence>
<xs:element name='Naglowek'><xs:complexType><xs:sequence>
<xs:element name='KodFormularza'><xs:complexType><xs:simpleContent><xs:extension base='T'>
<xs:attribute name='kodSystemowy' use='required' fixed='JPK_MAG (1)'/><xs:attribute name='wersjaSchemy' use='required' fixed='1-0'/>
</xs:extension></xs:simpleContent></xs:complexType></xs:element>
<xs:element name='WariantFormularza' type='xs:byte' fixed='1'/><xs:element name='CelZlozenia' type='xs:byte' fixed='1'/>
<xs:element name='DataWytworzeniaJPK' type='xs:dateTime'/><xs:element name='DataOd' type='xs:date'/><xs:element name='DataDo' type='xs:date'/>
<xs:element name='DomyslnyKodWaluty' type='T' fixed='PLN'/>
<xs:element name='KodUrzedu'><xs:simpleType><xs:restriction base='xs:string'><xs:pattern value='\d{4}'/></xs:restriction></xs:simpleType></xs:element>
</xs:sequence></xs:complexType></xs:element>
<xs:element name='Podmiot1'><xs:complexType><xs:sequence>
<xs:element name='IdentyfikatorPodmiotu' type='etd:TIdentyfikatorOsobyNiefizycznej'/><xs:element name='AdresPodmiotu' type='etd:TAdresPolski'/>
</xs:sequence></xs:complexType></xs:element>
<xs:element name='Magazyn' type='T'/>
<xs:element name='PZ' minOccurs='0'><xs:complexType><xs:sequence>
<xs:element name='PZWartosc' maxOccurs='unbounded'><xs:complexType><xs:sequence>
<xs:element name='NumerPZ' type='T'/><xs:element name='DataPZ' type='xs:date'/><xs:element name='WartoscPZ' type='K'/><xs:element name='DataOtrzymaniaPZ' type='xs:date'/>
<xs:element name='Dostawca' type='T'/><xs:element name='NumerFaPZ' type='T' minOccurs='0'/><xs:element name='DataFaPZ' type='xs:date' minOccurs='0'/>
</xs:sequence></xs:complexType></xs:element>
<xs:element name='PZWiersz' maxOccurs='unbounded'><xs:complexType><xs:sequence>
<xs:element name='Numer2PZ' type='T'/><xs:element name='KodTowaruPZ' type='T' minOccurs='0'/><xs:element name='NazwaTowaruPZ' type='T'/><xs:element name='IloscPrzyjetaPZ' type='xs:decimal'/>
<xs:element name='JednostkaMiaryPZ' type='T'/><xs:element name='CenaJednPZ' type='K'/><xs:element name='WartoscPozycjiPZ' type='K'/>
</xs:sequence></xs:complexType></xs:element>
<xs:element name='PZCtrl'><xs:complexType><xs:sequence><xs:element name='LiczbaPZ' type='xs:positiveInteger'/><xs:element name='SumaPZ' type='K'/></xs:sequence></xs:complexType></xs:element>
</xs:sequence></xs:complexType></xs:element>
<xs:element name='RW' minOccurs='0'><xs:complexType><xs:sequence>
<xs:element name='RWWartosc' maxOccurs='unbounded'><xs:complexType><xs:sequence>
<xs:element name='NumerRW' type='T'/><xs:element name='DataRW' type='xs:date'/><xs:element name='WartoscRW' type='K'/><xs:element name='DataWydaniaRW' type='xs:date'/>
<xs:element name='SkadRW' type='T' minOccurs='0'/><xs:element name='DokadRW' type='T' minOccurs='0'/>
</xs:sequence></xs:complexType></xs:element>
<xs:element name='RWWiersz' maxOccurs='unbounded'><xs:complexType><xs:sequence>
<xs:element name='Numer2RW' type='T'/><xs:element name='KodTowaruRW' type='T' minOccurs='0'/><xs:element name='NazwaTowaruRW' type='T'/><xs:element name='IloscWydanaRW' type='xs:decimal'/>
<xs:element name='JednostkaMiaryRW' type='T'/><xs:element name='CenaJednRW' type='K'/><xs:element name='WartoscPozycjiRW' type='K'/>
</xs:sequence></xs:complexType></xs:element>
<xs:element name='RWCtrl'><xs:complexType><xs:sequence><xs:element name='LiczbaRW' type='xs:positiveInteger'/><xs:element name='SumaRW' type='K'/></xs:sequence></xs:complexType></xs:element>
</xs:sequence></xs:complexType></xs:element>
</xs:sequence></xs:complexType></xs:element>
</xs:schema>";
    }
}
