using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Narzedzia;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Sterownik okna głównego: bieżące posiłki dnia, wykonanie norm, stan komunikatów i wydruków.
    /// </summary>
    public class GlownaCntrl
    {
        /// <summary>
        /// Data i numer ostatniego przeczytanego komunikatu (parametry KomunikatyOstatniData/Lp).
        /// </summary>
        public DateTime komunikatyOstatniData;
        public int komunikatyOstatniLp;

        /// <summary>
        /// Wydruki zapisywane do plików w folderze wydrukiDoPlikuFolder zamiast kasowania po wydruku.
        /// </summary>
        public bool wydrukiDoPliku;
        public string wydrukiDoPlikuFolder;

        /// <summary>
        /// Praca programu po udanym logowaniu: data robocza z okna logowania, rodzaj bazy, kwota
        /// i procent CPV, VAT CPV, magazyn, pozycja przeczytanych komunikatów i folder wydruków.
        /// </summary>
        public async Task Start()
        {
            Module1.DZISIAJ_DATA = DateTime.Today;
            await Module1.UstawZywnoscTechniczny();
            decimal.TryParse(await Parametry.DajWartoscParametru("KwotaCPV"), NumberStyles.Number, CultureInfo.CurrentCulture, out Module1.KwotaCPV);
            decimal.TryParse(await Parametry.DajWartoscParametru("ProcentCPV"), NumberStyles.Number, CultureInfo.CurrentCulture, out Module1.ProcentCPV);
            decimal.TryParse(await Parametry.DajWartoscParametru("VATCPV"), NumberStyles.Number, CultureInfo.CurrentCulture, out Module1.VatCPV);
            Module1.VatCPVNazwa = await Parametry.DajWartoscParametru("VATNazwa");
            Module1.MagObj = new MagazynCls(this);

            DateTime.TryParseExact(await Parametry.DajWartoscParametru("KomunikatyOstatniData"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out komunikatyOstatniData);
            int.TryParse(await Parametry.DajWartoscParametru("KomunikatyOstatniLp"), out komunikatyOstatniLp);

            wydrukiDoPlikuFolder = ObslugaSettingsFile.OdczytajKlucz("Obiadek", "Obiadek43", "FolderWydruków");
            wydrukiDoPliku = !String.IsNullOrWhiteSpace(wydrukiDoPlikuFolder);
        }

        /// <summary>
        /// Ustawia bieżącą grupę posiłków i jej pierwszy posiłek.
        /// </summary>
        public async Task<DefPosilkowDto[]> UstawGrupe(GrupyPosilkowDto pGrupa)
        {
            Module1.aktGrupaPosilkow = pGrupa;
            DefPosilkowDto[] posilki = pGrupa == null ? new DefPosilkowDto[0] : await DefPosilkow.DajWszystkoGrupa(pGrupa.IdGrupy);
            Module1.TypPosilku = posilki.Length > 0 ? posilki[0].Typ : 0;
            return posilki;
        }

        /// <summary>
        /// Stan magazynu na datę roboczą: suma stanów dostaw każdego produktu w Module1.MagObj.
        /// </summary>
        public async Task WczytajStanMagazynu()
        {
            StanMagazynu[] stan = await CallObiadekApi.DajStanMagazynuNaDzien(Module1.BIEZACA_DATA, Module1.BIEZACA_DATA);
            Module1.MagObj.Wyczysc();
            foreach (var produkt in stan.GroupBy(s => s.IdProduktu))
                Module1.MagObj.DodajProdukt(produkt.Key, produkt.Sum(s => s.Stan), produkt.First().Jedn, produkt.First().Zlozony);
        }

        /// <summary>
        /// Zakłada posiłek danego typu na bieżący dzień, jeśli go jeszcze nie ma; liczby jedzących
        /// i ich rozkład są domyślnymi grupy posiłków.
        /// </summary>
        public async Task UtworzPosilek(int pTyp, GrupyPosilkowDto pGrupa)
        {
            if (await Posilki.CzyIstnieje(Module1.BIEZACA_DATA, pTyp))
                return;

            PosilkiDto posilek = new PosilkiDto();
            posilek.Podmiot = Module1.podmiot;
            posilek.DataPosilku = Module1.BIEZACA_DATA;
            posilek.Typ = (short)pTyp;
            posilek.IloscDzieci = (short)pGrupa.DomyslnaIloscDzieci;
            posilek.IloscPersonelu = (short)pGrupa.DomyslnaIloscPersonelu;
            posilek.IloscPozost = (short)pGrupa.DomyslnaIloscPozost;
            posilek.RozkladOsob = pGrupa.DomyslnyRozklad;
            posilek.Menu = "";
            // Posiłek tworzony z planu (Module1.nextPosilek) ma liczby jedzących i menu z planu.
            PosilkiNextDto plan = Module1.nextPosilek ? await PosilkiNext.DajObiekt(Module1.BIEZACA_DATA, pTyp) : null;
            if (plan != null)
            {
                posilek.IloscDzieci = plan.IloscDzieci;
                posilek.IloscPersonelu = plan.IloscPersonelu;
                posilek.IloscPozost = plan.IloscPozost;
                posilek.RozkladOsob = plan.RozkladOsob;
                posilek.Menu = plan.Menu ?? "";
            }
            posilek.Oper = "Obiadek";
            posilek.DataCzas = DateTime.Now;
            await Posilki.Dopisz(posilek);
        }

        /// <summary>
        /// Dostawy produktu do daty roboczej z tym, co zostało po wszystkich wydaniach (też
        /// późniejszych), od najstarszej, wszystkie zaznaczone.
        /// </summary>
        public static async Task<DSDostawyDoWydania> DostawyDoWydania(int pIdProduktu)
        {
            DSDostawyDoWydania ds = new DSDostawyDoWydania();
            StanMagazynu[] stan = await CallObiadekApi.DajStanMagazynuNaDzien(Module1.BIEZACA_DATA, new DateTime(2200, 12, 31));
            foreach (StanMagazynu s in stan.Where(s => s.IdProduktu == pIdProduktu && s.Stan > 0).OrderBy(s => s.DataDostawy).ThenBy(s => s.IdDostawy))
                ds.SWyd.AddSWydRow(s.IdDostawy, s.DataDostawy, s.CenaJedn, s.Stan, true);
            return ds;
        }

        /// <summary>
        /// Wydanie ilości produktu z zaznaczonych dostaw na bieżący posiłek (i posiłki z nim
        /// powiązane) w dniu roboczym; stan produktu w Module1.MagObj maleje o tę ilość.
        /// </summary>
        public static async Task WydajZMagazynu(int pIdProduktu, decimal pIlosc, decimal pProcOdpadu, DSDostawyDoWydania ds)
        {
            PosilkiPowiazaneDto[] powiazane = await PosilkiPowiazane.DajPowiazaniaDoPosilkuDtoWDniu((short)Module1.TypPosilku, Module1.BIEZACA_DATA);
            decimal stan = ds.SWyd.Rows.Cast<DSDostawyDoWydania.SWydRow>().Sum(w => w.Stan);
            await Module1.MagObj.WydanieZMagazynu(pIdProduktu, stan, pIlosc, pProcOdpadu, Module1.BIEZACA_DATA, ds, powiazane, false);
            Module1.MagObj.ZmienStan("p" + pIdProduktu, -pIlosc);
        }

        /// <summary>
        /// Posiłki dnia roboczego z planu (PosilkiNext) i wydanie z magazynu zaplanowanych ilości
        /// (WydanieNext), które nie są jeszcze wydane; braki towaru idą do raportu różnic od planu,
        /// który na końcu jest pokazany. Dzień bez planu kończy się komunikatem.
        /// </summary>
        public async Task UtworzPosilkiZPlanu()
        {
            PosilkiNextDto[] plany = await PosilkiNext.NaDzien(Module1.BIEZACA_DATA);
            if (plany.Length == 0)
            {
                MessageBox.Show("Brak planu posiłków na dzień " + Module1.BIEZACA_DATA.ToString("dd-MM-yyyy"), "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int typ = Module1.TypPosilku;
            GrupyPosilkowDto grupa = Module1.aktGrupaPosilkow;
            Module1.nextPosilek = true;
            Module1.otwartoPlikRoznicOdPlanu = false;
            try
            {
                foreach (PosilkiNextDto plan in plany)
                {
                    DefPosilkowDto def = await DefPosilkow.DajObiekt(plan.Typ);
                    Module1.TypPosilku = plan.Typ;
                    Module1.aktGrupaPosilkow = await GrupyPosilkow.DajObiekt(def.IdGrupy ?? 0);
                    await UtworzPosilek(plan.Typ, Module1.aktGrupaPosilkow);
                    foreach (WydanieNextDto w in await WydanieNext.DlaPosilku(Module1.BIEZACA_DATA, plan.Typ))
                    {
                        if ((await Wydanie.DlaPosilkuProduktu(Module1.BIEZACA_DATA, plan.Typ, w.IdProduktu)).Length > 0)
                            continue;
                        DSDostawyDoWydania ds = await DostawyDoWydania(w.IdProduktu);
                        decimal ilosc = Math.Min(w.Ilosc, ds.SWyd.Rows.Cast<DSDostawyDoWydania.SWydRow>().Sum(d => d.Stan));
                        if (ilosc > 0)
                            await WydajZMagazynu(w.IdProduktu, ilosc, (1 - w.ProcSpozycia) * 100, ds);
                        if (ilosc < w.Ilosc)
                        {
                            ProduktyDto p = await Produkty.DajObiekt(w.IdProduktu);
                            Module1.ZapiszRozniceOdPlanu(p.Nazwa, def.NazwaPosilku, w.Ilosc, ilosc, p.Jedn);
                        }
                    }
                }
            }
            finally
            {
                Module1.nextPosilek = false;
                Module1.TypPosilku = typ;
                Module1.aktGrupaPosilkow = grupa;
            }

            if (!Module1.otwartoPlikRoznicOdPlanu)
                return;
            try
            {
                Module1.WyswietlRozniceOdPlanu();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Raport braków zapisano w pliku " + Path.Combine(Path.GetTempPath(), "RaportRoznic.txt") + Environment.NewLine + exc.Message,
                    "Raport braków", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Stan początkowy (INWENT(0)) produktu na datę roboczą, ze stawką VAT produktu.
        /// </summary>
        public async Task DodajStanPoczatkowy(int pIdProduktu, IWin32Window okno)
        {
            ProduktyDto p = await Produkty.DajObiekt(pIdProduktu);
            using (FrmDodajInwent0 frm = new FrmDodajInwent0())
                frm.Dodaj(Module1.BIEZACA_DATA, p.Vatprocent, pIdProduktu, p.Vatnazwa, okno);
        }

        /// <summary>
        /// Wykonanie norm składników odżywczych grupy posiłków w bieżącym dniu; wiersz 0 to kalorie.
        /// </summary>
        public async Task<SkladnikiNormaWykonanie[]> ObliczNormyWykonanie(int pTyp, GrupyPosilkowDto pGrupa)
        {
            return await CallObiadekApi.funSkladnikiNormaWykonanie(Module1.BIEZACA_DATA, pGrupa.IdGrupy);
        }
    }
}
