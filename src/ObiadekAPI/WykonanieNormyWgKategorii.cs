namespace Obiadek43.ObiadekAPI
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class WykonanieNormyWgKategorii 
    {
        [Newtonsoft.Json.JsonProperty("idKategorii", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IdKategorii { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nrPrezentacjiKategorii", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NrPrezentacjiKategorii { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nazwaKategorii", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NazwaKategorii { get; set; }
        
        [Newtonsoft.Json.JsonProperty("wydanoOgolem_kg", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WydanoOgolem_kg { get; set; }
        
        [Newtonsoft.Json.JsonProperty("normaNaOsobe_g", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal NormaNaOsobe_g { get; set; }
        
        [Newtonsoft.Json.JsonProperty("procentDoWykonania_Norma", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal ProcentDoWykonania_Norma { get; set; }
        
        [Newtonsoft.Json.JsonProperty("wydanoNaOsobe_g", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WydanoNaOsobe_g { get; set; }
        
        [Newtonsoft.Json.JsonProperty("procentRealizacjiNormyRzeczywisty", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal ProcentRealizacjiNormyRzeczywisty { get; set; }
        
        [Newtonsoft.Json.JsonProperty("doWykonaniaWgNormyNaOsobeWPlacowce_g", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal DoWykonaniaWgNormyNaOsobeWPlacowce_g { get; set; }
        
        [Newtonsoft.Json.JsonProperty("procentZrealizowanyWPlacowce", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal ProcentZrealizowanyWPlacowce { get; set; }
    }
}
#pragma warning restore // Unreachable code
#pragma warning restore 1591
