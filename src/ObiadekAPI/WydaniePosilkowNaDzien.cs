namespace Obiadek43.ObiadekAPI
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class WydaniePosilkowNaDzien 
    {
        [Newtonsoft.Json.JsonProperty("dataPosilku", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataPosilku { get; set; }
        
        [Newtonsoft.Json.JsonProperty("typ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Typ { get; set; }
        
        [Newtonsoft.Json.JsonProperty("sIlosc", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal SIlosc { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nazwa", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nazwa { get; set; }
        
        [Newtonsoft.Json.JsonProperty("wartosc", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Wartosc { get; set; }
        
        [Newtonsoft.Json.JsonProperty("przelicz", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Przelicz { get; set; }
        
        [Newtonsoft.Json.JsonProperty("masa", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Masa { get; set; }
        
        [Newtonsoft.Json.JsonProperty("masaSpozyta", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal MasaSpozyta { get; set; }
        
        [Newtonsoft.Json.JsonProperty("idProduktu", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IdProduktu { get; set; }
        
        [Newtonsoft.Json.JsonProperty("cena", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Cena { get; set; }
        
        [Newtonsoft.Json.JsonProperty("jedn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Jedn { get; set; }
        
        [Newtonsoft.Json.JsonProperty("kalorie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Kalorie { get; set; }
        
        [Newtonsoft.Json.JsonProperty("kal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Kal { get; set; }
        
        [Newtonsoft.Json.JsonProperty("kalSpozyte", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal KalSpozyte { get; set; }
        
        [Newtonsoft.Json.JsonProperty("bialkaR", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal BialkaR { get; set; }
        
        [Newtonsoft.Json.JsonProperty("bialkaZw", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal BialkaZw { get; set; }
        
        [Newtonsoft.Json.JsonProperty("tluszcze", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Tluszcze { get; set; }
        
        [Newtonsoft.Json.JsonProperty("tluszczeNasycone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal TluszczeNasycone { get; set; }
        
        [Newtonsoft.Json.JsonProperty("weglowodany", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Weglowodany { get; set; }
        
        [Newtonsoft.Json.JsonProperty("weglowodanyCukry", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WeglowodanyCukry { get; set; }
        
        [Newtonsoft.Json.JsonProperty("sol", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Sol { get; set; }
        
        [Newtonsoft.Json.JsonProperty("blonnik", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Blonnik { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ca", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Ca { get; set; }
        
        [Newtonsoft.Json.JsonProperty("p", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal P { get; set; }
        
        [Newtonsoft.Json.JsonProperty("fe", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Fe { get; set; }
        
        [Newtonsoft.Json.JsonProperty("mg", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Mg { get; set; }
        
        [Newtonsoft.Json.JsonProperty("witA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WitA { get; set; }
        
        [Newtonsoft.Json.JsonProperty("witB1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WitB1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("witB2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WitB2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("witC", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WitC { get; set; }
        
        [Newtonsoft.Json.JsonProperty("zlozony", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Zlozony { get; set; }
        
        [Newtonsoft.Json.JsonProperty("procSpozycia", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal ProcSpozycia { get; set; }
        
        [Newtonsoft.Json.JsonProperty("symbol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Symbol { get; set; }
    }
}
#pragma warning restore // Unreachable code
#pragma warning restore 1591
