using System;
using System.Threading.Tasks;
using ObiadekKlasyDto.Klient;
using Obiadek43.WywolanieWebApi;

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
            return await ObiadekKlientWebApi.funSkladnikiNormaWykonanie(Module1.obiadekId, Module1.podmiot, Module1.BIEZACA_DATA, pGrupa.IdGrupy);
        }
    }
}
