namespace Obiadek43.ObiadekAPI
{
    /// <summary>
    /// Jadłospisy
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class DefOsobNaPosilkachDto 
    {
        /// <summary>
        /// Przedsiębiorstwo
        /// </summary>
        [Newtonsoft.Json.JsonProperty("podmiot", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Podmiot { get; set; }

        [Newtonsoft.Json.JsonProperty("idGrupyPosilkow", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IdGrupyPosilkow { get; set; }

        [Newtonsoft.Json.JsonProperty("dataOd", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataOd { get; set; }

        [Newtonsoft.Json.JsonProperty("dataDo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataDo { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscDzieci", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IloscDzieci { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscPersonelu", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IloscPersonelu { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscPozost", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IloscPozost { get; set; }

        [Newtonsoft.Json.JsonProperty("rozkladOsob", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RozkladOsob { get; set; }

        [Newtonsoft.Json.JsonProperty("oper", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Oper { get; set; }

        [Newtonsoft.Json.JsonProperty("dataCzas", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataCzas { get; set; }
    
    }
}
namespace Obiadek43.ObiadekAPI
{
    /// <summary>
    /// Jadłospisy
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class ParametryDto 
    {
        /// <summary>
        /// Przedsiębiorstwo
        /// </summary>
        [Newtonsoft.Json.JsonProperty("podmiot", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Podmiot { get; set; }

        [Newtonsoft.Json.JsonProperty("symbol", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Symbol { get; set; }

        [Newtonsoft.Json.JsonProperty("wartosc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Wartosc { get; set; }

        [Newtonsoft.Json.JsonProperty("oper", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Oper { get; set; }

        [Newtonsoft.Json.JsonProperty("dataCzas", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataCzas { get; set; }
    
    }
}
namespace Obiadek43.ObiadekAPI
{
    /// <summary>
    /// Jadłospisy
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class PosilkiPowiazaneDto 
    {
        /// <summary>
        /// Przedsiębiorstwo
        /// </summary>
        [Newtonsoft.Json.JsonProperty("podmiot", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Podmiot { get; set; }

        [Newtonsoft.Json.JsonProperty("typ1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Typ1 { get; set; }

        [Newtonsoft.Json.JsonProperty("idGrupy1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IdGrupy1 { get; set; }

        [Newtonsoft.Json.JsonProperty("typ2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Typ2 { get; set; }

        [Newtonsoft.Json.JsonProperty("idGrupy2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IdGrupy2 { get; set; }

        [Newtonsoft.Json.JsonProperty("oper", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Oper { get; set; }

        [Newtonsoft.Json.JsonProperty("dataCzas", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataCzas { get; set; }
    
    }
}
namespace Obiadek43.ObiadekAPI
{
    /// <summary>
    /// Jadłospisy
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class SerwisDto 
    {
        /// <summary>
        /// Przedsiębiorstwo
        /// </summary>
        [Newtonsoft.Json.JsonProperty("podmiot", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Podmiot { get; set; }

        [Newtonsoft.Json.JsonProperty("rodzajPolaczenia", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RodzajPolaczenia { get; set; }

        [Newtonsoft.Json.JsonProperty("dataCzasOd", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataCzasOd { get; set; }

        [Newtonsoft.Json.JsonProperty("opis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Opis { get; set; }

        [Newtonsoft.Json.JsonProperty("oper", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Oper { get; set; }

        [Newtonsoft.Json.JsonProperty("dataCzas", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataCzas { get; set; }
    
    }
}
namespace Obiadek43.ObiadekAPI
{
    /// <summary>
    /// Jadłospisy
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class SkladnikiNormaWykonanie 
    {
        /// <summary>
        /// Pozycja na wydruku
        /// </summary>
        [Newtonsoft.Json.JsonProperty("lp", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Lp { get; set; }

        /// <summary>
        /// Określenie produktu
        /// </summary>
        [Newtonsoft.Json.JsonProperty("nazwa", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nazwa { get; set; }

        /// <summary>
        /// Składnik odżywczy
        /// </summary>
        [Newtonsoft.Json.JsonProperty("skladnik", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Skladnik { get; set; }

        [Newtonsoft.Json.JsonProperty("normaDzienNaOs", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal NormaDzienNaOs { get; set; }

        [Newtonsoft.Json.JsonProperty("procDzien", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal ProcDzien { get; set; }

        [Newtonsoft.Json.JsonProperty("kuchnia", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Kuchnia { get; set; }

        [Newtonsoft.Json.JsonProperty("talerz", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Talerz { get; set; }

        [Newtonsoft.Json.JsonProperty("spozycie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Spozycie { get; set; }

        [Newtonsoft.Json.JsonProperty("procSpozycia", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal ProcSpozycia { get; set; }
    
    }
}
namespace Obiadek43.ObiadekAPI
{
    /// <summary>
    /// Raporty
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class StanMagazynu 
    {
        [Newtonsoft.Json.JsonProperty("idProduktu", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IdProduktu { get; set; }

        [Newtonsoft.Json.JsonProperty("nazwa", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nazwa { get; set; }

        [Newtonsoft.Json.JsonProperty("zlozony", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Zlozony { get; set; }

        [Newtonsoft.Json.JsonProperty("idDostawy", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IdDostawy { get; set; }

        [Newtonsoft.Json.JsonProperty("ilDost", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal IlDost { get; set; }

        [Newtonsoft.Json.JsonProperty("ilWyd", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal IlWyd { get; set; }

        [Newtonsoft.Json.JsonProperty("wartoscP", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WartoscP { get; set; }

        [Newtonsoft.Json.JsonProperty("stan", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Stan { get; set; }

        [Newtonsoft.Json.JsonProperty("dataDostawy", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataDostawy { get; set; }

        [Newtonsoft.Json.JsonProperty("cenaJedn", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal CenaJedn { get; set; }

        [Newtonsoft.Json.JsonProperty("jedn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Jedn { get; set; }

        [Newtonsoft.Json.JsonProperty("jednPrzelicz", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JednPrzelicz { get; set; }

        [Newtonsoft.Json.JsonProperty("wartosc", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Wartosc { get; set; }

        [Newtonsoft.Json.JsonProperty("idKategorii", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IdKategorii { get; set; }
    
    }
}
namespace Obiadek43.ObiadekAPI
{
    /// <summary>
    /// Raporty
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class StanPoczKonc 
    {
        [Newtonsoft.Json.JsonProperty("nazwa", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nazwa { get; set; }

        [Newtonsoft.Json.JsonProperty("idProduktu", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IdProduktu { get; set; }

        [Newtonsoft.Json.JsonProperty("jedn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Jedn { get; set; }

        [Newtonsoft.Json.JsonProperty("przelicz", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Przelicz { get; set; }

        [Newtonsoft.Json.JsonProperty("przelicznik", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Przelicznik { get; set; }

        [Newtonsoft.Json.JsonProperty("data1Dostawy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> Data1Dostawy { get; set; }

        [Newtonsoft.Json.JsonProperty("dataOstDostawy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DataOstDostawy { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscDostaw", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IloscDostaw { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscDniDostaw", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IloscDniDostaw { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscWydan", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IloscWydan { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscDniWydan", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IloscDniWydan { get; set; }

        [Newtonsoft.Json.JsonProperty("cenaMin", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal CenaMin { get; set; }

        [Newtonsoft.Json.JsonProperty("cenaMax", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal CenaMax { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscBO", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal IloscBO { get; set; }

        [Newtonsoft.Json.JsonProperty("wartoscBO", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WartoscBO { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscPRZ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal IloscPRZ { get; set; }

        [Newtonsoft.Json.JsonProperty("wartoscPRZ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WartoscPRZ { get; set; }

        [Newtonsoft.Json.JsonProperty("wartoscNettoPRZ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WartoscNettoPRZ { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscROZ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal IloscROZ { get; set; }

        [Newtonsoft.Json.JsonProperty("wartoscROZ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WartoscROZ { get; set; }

        [Newtonsoft.Json.JsonProperty("iloscBZ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal IloscBZ { get; set; }

        [Newtonsoft.Json.JsonProperty("wartoscBZ", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WartoscBZ { get; set; }
    
    }
}
namespace Obiadek43.ObiadekAPI
{
    /// <summary>
    /// Umowy ramowe
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class UmowyRamoweDto 
    {
        /// <summary>
        /// Przedsiębiorstwo
        /// </summary>
        [Newtonsoft.Json.JsonProperty("podmiot", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Podmiot { get; set; }

        [Newtonsoft.Json.JsonProperty("idUmowy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdUmowy { get; set; }

        [Newtonsoft.Json.JsonProperty("nazwaSkr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NazwaSkr { get; set; }

        [Newtonsoft.Json.JsonProperty("opis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Opis { get; set; }

        [Newtonsoft.Json.JsonProperty("wartBrutto", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal WartBrutto { get; set; }

        [Newtonsoft.Json.JsonProperty("dataOd", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DataOd { get; set; }

        [Newtonsoft.Json.JsonProperty("dataDo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> DataDo { get; set; }

        [Newtonsoft.Json.JsonProperty("liczbaDniZywienia", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LiczbaDniZywienia { get; set; }

        [Newtonsoft.Json.JsonProperty("oper", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Oper { get; set; }

        [Newtonsoft.Json.JsonProperty("dataCzas", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime DataCzas { get; set; }
    
    }
}
