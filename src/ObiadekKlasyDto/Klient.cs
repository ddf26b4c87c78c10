/*
 * Property-only transfer types for the client side of the service. They cover reference data
 * (entities, categories, CPV codes, products, norms, meal groups), daily meals and issues from
 * stock, deliveries, suppliers, and invoices with their corrections and VAT totals. None of them
 * holds behaviour, so any rule on values lives in the code that fills or reads them. Several
 * derive from types here or in Obiadek43.ObiadekAPI and add names or computed totals. Because they
 * derive, they stay usable wherever the base type is expected.
 */
using System;

namespace ObiadekKlasyDto.Klient
{
    // Obiekty przesyłane między programem a usługą sieciową (część kliencka).
    // Każda tabela podmiotu ma też pola Podmiot, Oper i DataCzas (kto i kiedy zapisał).
    // Klasy wygenerowane w Obiadek43.ObiadekAPI są tu dziedziczone pod nazwą, której używa klient.

    public class ParametryDto : Obiadek43.ObiadekAPI.ParametryDto { }

    /// <summary>
    /// Its int Podmiot has the same name and type as the Podmiot field that most other types here
    /// carry first.
    /// </summary>
    public class PodmiotyDto
    {
        public int Podmiot { get; set; }
        public string Nazwa { get; set; }
        public string HasloPodm { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// A category has both an int IdKategorii and a separate Nr. ProduktyKategorieCPVDto and
    /// PrzydzialKategoriiDto refer to categories through IdKategorii.
    /// </summary>
    public class KategorieDto
    {
        public int Podmiot { get; set; }
        public int IdKategorii { get; set; }
        public int Nr { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public decimal Norma { get; set; }
        public decimal ProcentNormy { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// CPV categories are identified by the string NrCpv, and ProduktyDto.NrCpv holds the same kind
    /// of string. KategorieCPVWartosciDto spells it NrCPV, so a case-sensitive name match will not
    /// pair the two.
    /// </summary>
    public class KategorieCPVDto
    {
        public int Podmiot { get; set; }
        public string NrCpv { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public short Poziom { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// Carries no Podmiot, Oper or DataCzas, unlike the table rows described above. It pairs a CPV
    /// code and name with two decimal amounts.
    /// </summary>
    public class KategorieCPVWartosciDto
    {
        public string NrCPV { get; set; }
        public string Nazwa { get; set; }
        public decimal Wartosc { get; set; }
        public decimal WartoscNetto { get; set; }
    }

    /// <summary>
    /// The full product record: unit and conversion factor, the Zlozony flag, nutrition values,
    /// Odpad, a contract price, CPV links and VAT.
    /// </summary>
    public class ProduktyDto
    {
        public int Podmiot { get; set; }
        public int IdProduktu { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Jedn { get; set; }
        public decimal Przelicz { get; set; }
        public bool Zlozony { get; set; }
        /// <summary>
        /// Kalorie is an int here but a decimal in DefProdInstZywZywDto and NormyDto. Copying
        /// between them needs an explicit conversion, and a decimal-to-int cast drops the fraction,
        /// so 95.8 becomes 95.
        /// </summary>
        public int Kalorie { get; set; }
        public decimal BialkaR { get; set; }
        public decimal BialkaRosl { get; set; }
        public decimal BialkaZw { get; set; }
        public decimal Tluszcze { get; set; }
        public decimal TluszczeNasycone { get; set; }
        public decimal Weglowodany { get; set; }
        public decimal WeglowodanyCukry { get; set; }
        public decimal Sol { get; set; }
        public decimal Blonnik { get; set; }
        public decimal Ca { get; set; }
        public decimal P { get; set; }
        public decimal Fe { get; set; }
        public decimal Mg { get; set; }
        public decimal WitA { get; set; }
        public decimal WitB1 { get; set; }
        public decimal WitB2 { get; set; }
        public decimal WitC { get; set; }
        public decimal Odpad { get; set; }
        public decimal CenaUmowna { get; set; }
        public string NrCpv { get; set; }
        /// <summary>
        /// The same string key that UmowyCPVWZZDto pairs with IdUmowy.
        /// </summary>
        public string IdCpvwzz { get; set; }
        /// <summary>
        /// Vatnazwa and Vatprocent differ in casing from VatNazwa and VatProcent in DostawyDto and
        /// FakturySumyVatDto, so a case-sensitive name match will not pair them.
        /// </summary>
        public string Vatnazwa { get; set; }
        /// <summary>
        /// A short, so the rate is a whole number such as 8 and cannot hold a fraction.
        /// </summary>
        public short Vatprocent { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// A light listing row holding only the two ids, the name and Zlozony, with no audit fields.
    /// </summary>
    public class ProduktyKategorieCPVDto
    {
        public int IdKategorii { get; set; }
        public int IdProduktu { get; set; }
        public string Nazwa { get; set; }
        public bool Zlozony { get; set; }
    }

    /// <summary>
    /// DataOd and DataDo are nullable, so either bound may be absent. Readers must check HasValue
    /// before using them.
    /// </summary>
    public class ProduktyDodInfoDto
    {
        public int Podmiot { get; set; }
        public int IdProduktu { get; set; }
        public bool PomijacNaDostawach { get; set; }
        public DateTime? DataOd { get; set; }
        public DateTime? DataDo { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// Each row pairs one IdProduktu with one IdKategorii and a decimal Procent. Nothing in the
    /// type limits how many rows a product has or what their percentages add up to.
    /// </summary>
    public class PrzydzialKategoriiDto
    {
        public int Podmiot { get; set; }
        public int IdProduktu { get; set; }
        public int IdKategorii { get; set; }
        public decimal Procent { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// All nutrition values here are decimal, including Kalorie. There is a single Bialka where
    /// ProduktyDto has BialkaR, BialkaRosl and BialkaZw, and unlike most rows here there is no
    /// Podmiot.
    /// </summary>
    public class DefProdInstZywZywDto
    {
        public int IdProduktu { get; set; }
        public string Nazwa { get; set; }
        public decimal Kalorie { get; set; }
        public decimal Bialka { get; set; }
        public decimal Tluszcze { get; set; }
        public decimal TluszczeNasycone { get; set; }
        public decimal Weglowodany { get; set; }
        public decimal WeglowodanyCukry { get; set; }
        public decimal Sol { get; set; }
        public decimal Blonnik { get; set; }
        public decimal Ca { get; set; }
        public decimal P { get; set; }
        public decimal Fe { get; set; }
        public decimal Mg { get; set; }
        public decimal WitA { get; set; }
        public decimal WitB1 { get; set; }
        public decimal WitB2 { get; set; }
        public decimal WitC { get; set; }
        public decimal Odpad { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// Typ has the same short type as DefPosilkowDto.Typ and PosilkiDto.Typ.
    /// </summary>
    public class GramaturyDto
    {
        public int Podmiot { get; set; }
        public int IdProduktu { get; set; }
        public short Typ { get; set; }
        public decimal Gramatura { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// GrupaNorm is the string that NormyDto and GrupyPosilkowDto also carry. The type has no
    /// Podmiot.
    /// </summary>
    public class GrupyNormDto
    {
        public string GrupaNorm { get; set; }
        public string NazwaGrupyNorm { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// Nutrient values for one combination of the GrupaNorm, Plec and Aktywnosc strings. The
    /// nutrient fields match those of DefProdInstZywZywDto, minus Odpad.
    /// </summary>
    public class NormyDto
    {
        public int Podmiot { get; set; }
        public int IdNormy { get; set; }
        public string GrupaNorm { get; set; }
        public string Plec { get; set; }
        public string Aktywnosc { get; set; }
        public decimal Kalorie { get; set; }
        public decimal Bialka { get; set; }
        public decimal Tluszcze { get; set; }
        public decimal TluszczeNasycone { get; set; }
        public decimal Weglowodany { get; set; }
        public decimal WeglowodanyCukry { get; set; }
        public decimal Sol { get; set; }
        public decimal Blonnik { get; set; }
        public decimal Ca { get; set; }
        public decimal P { get; set; }
        public decimal Fe { get; set; }
        public decimal Mg { get; set; }
        public decimal WitA { get; set; }
        public decimal WitB1 { get; set; }
        public decimal WitB2 { get; set; }
        public decimal WitC { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// The default counts are int here, while the matching counts in PosilkiDto are short. Copying
    /// them needs a narrowing cast: a value above 32767 wraps in an unchecked context and throws in
    /// a checked one.
    /// </summary>
    public class GrupyPosilkowDto
    {
        public int Podmiot { get; set; }
        public int IdGrupy { get; set; }
        public string NazwaGrupy { get; set; }
        public string GrupaNorm { get; set; }
        public decimal ProcDziennegoSpoz { get; set; }
        public int DomyslnaIloscDzieci { get; set; }
        public int DomyslnaIloscPersonelu { get; set; }
        public int DomyslnaIloscPozost { get; set; }
        public string DomyslnyRozklad { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// IdGrupy is nullable here, so the type allows a definition with no group. PosilkiPowiazaneDto
    /// and DaneDoWydania use a plain int instead.
    /// </summary>
    public class DefPosilkowDto
    {
        public int Podmiot { get; set; }
        public short Typ { get; set; }
        public int? IdGrupy { get; set; }
        public string NazwaPosilku { get; set; }
        public decimal ProcDziennegoSpozycia { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    public class DefOsobNaPosilkachDto : Obiadek43.ObiadekAPI.DefOsobNaPosilkachDto { }

    /// <summary>
    /// Pairs two meals, each given by a Typ and an IdGrupy. DataOd is always set, while DataDo may
    /// be null.
    /// </summary>
    public class PosilkiPowiazaneDto
    {
        public int Podmiot { get; set; }
        public short Typ1 { get; set; }
        public int IdGrupy1 { get; set; }
        public short Typ2 { get; set; }
        public int IdGrupy2 { get; set; }
        public DateTime DataOd { get; set; }
        public DateTime? DataDo { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// A meal is placed by DataPosilku and Typ. IloscStraconych has no counterpart in
    /// PosilkiNextDto.
    /// </summary>
    public class PosilkiDto
    {
        public int Podmiot { get; set; }
        public DateTime DataPosilku { get; set; }
        public short Typ { get; set; }
        public short IloscDzieci { get; set; }
        public short IloscPersonelu { get; set; }
        public short IloscPozost { get; set; }
        public short IloscStraconych { get; set; }
        public string RozkladOsob { get; set; }
        public string Menu { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// The same shape as PosilkiDto without IloscStraconych. A copy into PosilkiDto leaves that
    /// count at the short default of 0 unless it is set explicitly.
    /// </summary>
    public class PosilkiNextDto
    {
        public int Podmiot { get; set; }
        public DateTime DataPosilku { get; set; }
        public short Typ { get; set; }
        public short IloscDzieci { get; set; }
        public short IloscPersonelu { get; set; }
        public short IloscPozost { get; set; }
        public string RozkladOsob { get; set; }
        public string Menu { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// Ties an issued quantity to one delivery through IdDostawy. Powiazanie has no counterpart in
    /// WydanieNextDto.
    /// </summary>
    public class WydanieDto
    {
        public int Podmiot { get; set; }
        public DateTime DataPosilku { get; set; }
        public short Typ { get; set; }
        public int IdDostawy { get; set; }
        public decimal Ilosc { get; set; }
        public decimal ProcSpozycia { get; set; }
        public decimal WartoscP { get; set; }
        public bool Powiazanie { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// Refers to a product by IdProduktu rather than to a delivery by IdDostawy, so it does not say
    /// which delivery the quantity comes from.
    /// </summary>
    public class WydanieNextDto
    {
        public int Podmiot { get; set; }
        public DateTime DataPosilku { get; set; }
        public short Typ { get; set; }
        public int IdProduktu { get; set; }
        public decimal Ilosc { get; set; }
        public decimal ProcSpozycia { get; set; }
        public decimal WartoscP { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// A stock line per delivery with no Podmiot or audit fields. The type enforces no relation
    /// between Ilosc, IloscWydana, Stan and Wartosc.
    /// </summary>
    public class WydanieInwentDto
    {
        public int IdDostawy { get; set; }
        public DateTime DataDostawy { get; set; }
        public decimal CenaJedn { get; set; }
        public decimal Ilosc { get; set; }
        public decimal IloscWydana { get; set; }
        public decimal Stan { get; set; }
        public decimal Wartosc { get; set; }
    }

    /// <summary>
    /// Suppliers carry two identifiers. The int IdentDostawcy is what DostawyDto, FakturyDto and
    /// the correction types refer to. The string IdDostawcy is what the summary types repeat.
    /// </summary>
    public class DostawcyDto
    {
        public int Podmiot { get; set; }
        public int IdentDostawcy { get; set; }
        public string IdDostawcy { get; set; }
        public string Nazwa { get; set; }
        public string Adres { get; set; }
        public string NIP { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    public class DostawcySumyDto
    {
        public int Podmiot { get; set; }
        public int IdentDostawcy { get; set; }
        public string IdDostawcy { get; set; }
        public string Nazwa { get; set; }
        public decimal WartoscBrutto { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal ProcentBrutto { get; set; }
        public decimal ProcentNetto { get; set; }
    }

    /// <summary>
    /// IdentDostawcy, Faktura and LpFaktury place the delivery on an invoice. IdDostawy is the int
    /// that WydanieDto, WydanieInwentDto and DostawyKorektyDto also carry.
    /// </summary>
    public class DostawyDto
    {
        public int Podmiot { get; set; }
        public int IdDostawy { get; set; }
        public int IdProduktu { get; set; }
        public int IdentDostawcy { get; set; }
        public DateTime DataDostawy { get; set; }
        public string Faktura { get; set; }
        public int LpFaktury { get; set; }
        public decimal Ilosc { get; set; }
        public decimal CenaJedn { get; set; }
        /// <summary>
        /// The three amounts are stored separately, so nothing in the type keeps them consistent
        /// with Ilosc times CenaJedn or with each other.
        /// </summary>
        public decimal Wartosc { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal WartoscVat { get; set; }
        public string VatNazwa { get; set; }
        public short VatProcent { get; set; }
        public bool Inwentaryzacja { get; set; }
        public string NrProtInwent { get; set; }
        public bool CzyEdytowane { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// Adds product and supplier names and the product Jedn, and can be passed anywhere a
    /// DostawyDto is expected.
    /// </summary>
    public class DostawyNazwaDto : DostawyDto
    {
        public string Nazwa { get; set; }
        public string Jedn { get; set; }
        public string IdDostawcy { get; set; }
        public string NazwaDostawcy { get; set; }
    }

    /// <summary>
    /// Located by IdentDostawcy, FakturaBaza, NrKorekty and LpFaktury, with IdDostawy naming the
    /// delivery. The decimal amounts may be negative, since the type does not restrict their sign.
    /// </summary>
    public class DostawyKorektyDto
    {
        public int Podmiot { get; set; }
        public int IdentDostawcy { get; set; }
        public string FakturaBaza { get; set; }
        public int NrKorekty { get; set; }
        public int LpFaktury { get; set; }
        public int IdDostawy { get; set; }
        public decimal Ilosc { get; set; }
        public decimal CenaJedn { get; set; }
        public decimal Wartosc { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal WartoscVat { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// FakturaZbiorcza holds the same kind of string that FakturyZbiorczeDto is identified by. Both
    /// dates are nullable.
    /// </summary>
    public class FakturyDto
    {
        public int Podmiot { get; set; }
        public int IdentDostawcy { get; set; }
        public string Faktura { get; set; }
        public string FakturaZbiorcza { get; set; }
        public bool DokWz { get; set; }
        public DateTime? DataWystawienia { get; set; }
        public DateTime? DataDostawy { get; set; }
        public decimal Wartosc { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal WartoscVat { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// Adds the string IdDostawcy and three Poz totals next to the amounts inherited from
    /// FakturyDto, so both sets of totals sit in one object.
    /// </summary>
    public class FakturySumyDto : FakturyDto
    {
        public string IdDostawcy { get; set; }
        public decimal BruttoPoz { get; set; }
        public decimal NettoPoz { get; set; }
        public decimal VatPoz { get; set; }
    }

    /// <summary>
    /// Its FakturaBaza and NrKorekty match those on DostawyKorektyDto lines. DataKorekty is
    /// nullable.
    /// </summary>
    public class FakturyKorektyDto
    {
        public int Podmiot { get; set; }
        public int IdentDostawcy { get; set; }
        public string FakturaBaza { get; set; }
        public int NrKorekty { get; set; }
        public DateTime? DataKorekty { get; set; }
        public decimal Wartosc { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal WartoscVat { get; set; }
        public string Opis { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// Amounts for one VatNazwa and VatProcent pair on an invoice identified by IdentDostawcy and
    /// Faktura.
    /// </summary>
    public class FakturySumyVatDto
    {
        public int Podmiot { get; set; }
        public int IdentDostawcy { get; set; }
        public string Faktura { get; set; }
        public string VatNazwa { get; set; }
        public short VatProcent { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal WartoscVat { get; set; }
        public decimal Wartosc { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// The same date and amount fields as FakturyDto, identified by FakturaZbiorcza instead of
    /// Faktura.
    /// </summary>
    public class FakturyZbiorczeDto
    {
        public int Podmiot { get; set; }
        public int IdentDostawcy { get; set; }
        public string FakturaZbiorcza { get; set; }
        public DateTime? DataWystawienia { get; set; }
        public DateTime? DataDostawy { get; set; }
        public decimal Wartosc { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal WartoscVat { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    /// <summary>
    /// The Poz totals are nullable, so a null total stays distinct from zero. Use ?? or
    /// GetValueOrDefault where zero is wanted.
    /// </summary>
    public class FakturyZbiorczeSumyDto : FakturyZbiorczeDto
    {
        public string IdDostawcy { get; set; }
        public decimal? WartoscPoz { get; set; }
        public decimal? WartoscNettoPoz { get; set; }
        public decimal? WartoscVATPoz { get; set; }
        public bool WskFaktZb { get; set; }
    }

    /// <summary>
    /// Adds a nullable IdentDostawcy, so a contract may have no supplier set. Null must be handled
    /// before the value is used where a plain int is expected, as in DostawyDto.IdentDostawcy.
    /// </summary>
    public class UmowyRamoweDto : Obiadek43.ObiadekAPI.UmowyRamoweDto
    {
        public int? IdentDostawcy { get; set; }
    }

    /// <summary>
    /// Links a contract's string IdUmowy to a string IdCpvwzz, the same key ProduktyDto.IdCpvwzz
    /// carries.
    /// </summary>
    public class UmowyCPVWZZDto
    {
        public int Podmiot { get; set; }
        public string IdUmowy { get; set; }
        public string IdCpvwzz { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    public class SerwisDto : Obiadek43.ObiadekAPI.SerwisDto { }

    /// <summary>
    /// Like ParametryDto, these declare no members, so each behaves exactly as its base. A base
    /// instance is not one of them, though, and casting it to one throws InvalidCastException.
    /// </summary>
    public class StanMagazynu : Obiadek43.ObiadekAPI.StanMagazynu { }

    public class StanPoczKonc : Obiadek43.ObiadekAPI.StanPoczKonc { }

    public class SkladnikiNormaWykonanie : Obiadek43.ObiadekAPI.SkladnikiNormaWykonanie { }

    public class WydaniePosilkowNaDzien : Obiadek43.ObiadekAPI.WydaniePosilkowNaDzien { }

    public class WykonanieNormyWgKategorii : Obiadek43.ObiadekAPI.WykonanieNormyWgKategorii { }
}
