using System;

namespace ObiadekKlasyDto.Klasy
{
    /// <summary>
    /// Dane wydania z magazynu na posiłek wykonywanego przez usługę (odpowiednik MagazynCls.WydanieZMagazynu).
    /// </summary>
    public class DaneDoWydania
    {
        public DateTime DataPosilku { get; set; }
        public short Typ { get; set; }
        public int IdGrupy { get; set; }
        public int IdProduktu { get; set; }
        public decimal Ilosc { get; set; }
        public decimal ProcOdpadu { get; set; }
        public int[] IdDostaw { get; set; }
    }
}

namespace ObiadekKlasyDto.Dziaialnosc { }

namespace ObiadekKlasyDto.Klient.Data { }
