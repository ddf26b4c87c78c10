using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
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
            posilek.Oper = "Obiadek";
            posilek.DataCzas = DateTime.Now;
            await Posilki.Dopisz(posilek);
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
