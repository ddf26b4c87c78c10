/*
 * Shows the lines of one supplier invoice and lets the user add, change or delete them. It also
 * shows VAT totals per rate and the invoice's corrections. The Shown handler loads the invoice
 * header into fakt, fills the VAT and product lists, then calls Pokaz. The add, change and delete
 * handlers rely on fakt already being loaded. Each of them writes through the service classes and
 * then calls Pokaz(true), which reloads the lines and rebuilds the stored VAT totals from them.
 * Changing the grid row copies the chosen line into the edit fields, so Zmień starts from its
 * current values.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Formy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
  /// <summary>
  /// Pozycje faktury (dostawy), jej sumy VAT wg stawek i korekty.
  /// </summary>
  public partial class PozycjeFakturFrm : Form
  {
    /// <summary>
    /// pIdDostawcy to symbol dostawcy, pFaktura numer jego faktury.
    /// </summary>
    public PozycjeFakturFrm( string pIdDostawcy, string pFaktura )
    {
      InitializeComponent();
      idDostawcy = pIdDostawcy;
      faktura = pFaktura;
    }
    private string idDostawcy;
    private string faktura;
    /// <summary>
    /// Set only in the Shown handler; every handler that reads fakt.IdentDostawcy depends on that
    /// load having finished.
    /// </summary>
    private FakturyDto fakt;
    /// <summary>
    /// Starts as an empty array, so the Max over LpFaktury in DodajBtn_Click works even before the
    /// first load.
    /// </summary>
    private DostawyNazwaDto[] pozycje = new DostawyNazwaDto[0];

    private async void PozycjeFakturFrm_Shown( object sender, EventArgs e )
    {
      // The supplier symbol passed to the constructor is first resolved to IdentDostawcy, which is
      // the key the invoice lookup needs.
      fakt = await Faktury.DajObiekt( (await Dostawcy.DajObiektNazwa( idDostawcy )).IdentDostawcy, faktura );
      Module1.WpiszStawkiVAT( cbxVAT );
      cbxVAT.SelectedIndex = 0;
      cbxProdukt.DisplayMember = "Nazwa";
      cbxProdukt.ValueMember = "IdProduktu";
      cbxProdukt.DataSource = (await Produkty.DajDlaDostaw()).OrderBy( p => p.Nazwa ).ToList();
      // No product is preselected, so Wpisz rejects saving until the user picks one.
      cbxProdukt.SelectedIndex = -1;
      // False only displays the data; stored VAT totals are rewritten only after lines change.
      await Pokaz( false );
    }

    /// <summary>
    /// Wczytuje pozycje, sumy VAT i korekty faktury. Po zmianie pozycji (pZapiszSumyVat) sumy VAT
    /// faktury są zapisywane od nowa z pozycji, po jednej na stawkę.
    /// </summary>
    private async Task Pokaz( bool pZapiszSumyVat )
    {
      // Usługa nie podaje dostaw jednej faktury: dostawy z całego okresu zawężone do tej faktury.
      pozycje = (await CallObiadekApi.DostawyNazwa_ZaOkres( new DateTime( 1900, 1, 1 ), new DateTime( 2200, 12, 31 ), true ))
        .Where( d => d.IdentDostawcy == fakt.IdentDostawcy && d.Faktura == faktura ).OrderBy( d => d.LpFaktury ).ToArray();
      // Old totals are deleted before new ones are added, so totals are never duplicated. Example:
      // lines of 100 and 50 net at 23% and 40 net at 8% give two rows, 150 net at 23% and 40 net
      // at 8%. VatProcent is taken from the first line of each group.
      if (pZapiszSumyVat)
      {
        await FakturySumyVat.UsunDlaFaktury( fakt.IdentDostawcy, faktura );
        foreach (var g in pozycje.GroupBy( d => d.VatNazwa ))
        {
          await FakturySumyVat.Dopisz( new FakturySumyVatDto
          {
            Podmiot = Module1.podmiot,
            IdentDostawcy = fakt.IdentDostawcy,
            Faktura = faktura,
            VatNazwa = g.Key,
            VatProcent = g.First().VatProcent,
            WartoscNetto = g.Sum( d => d.WartoscNetto ),
            WartoscVat = g.Sum( d => d.WartoscVat ),
            Wartosc = g.Sum( d => d.Wartosc ),
            Oper = "",
            DataCzas = DateTime.Now
          } );
        }
      }
      FakturyKorektyDto[] korekty = (await FakturyKorekty.DajWszystko()).Where( k => k.IdentDostawcy == fakt.IdentDostawcy && k.FakturaBaza == faktura ).ToArray();
      gridPozycje.DataSource = new ObjectBindingList<DostawyNazwaDto>( pozycje );
      gridSumyVat.DataSource = new ObjectBindingList<FakturySumyVatDto>( await FakturySumyVat.DajWszystkoDlaFaktury( fakt.IdentDostawcy, faktura ) );
      gridKorekty.DataSource = new ObjectBindingList<FakturyKorektyDto>( korekty );
      // The suggested number is the next one after the existing corrections; for example, 2
      // corrections give 3. While the box is ticked, the user's number is kept, so repeated
      // changes add up under one correction.
      if (!cbxKorekta.Checked)
        nudNrKorekty.Value = korekty.Length + 1;
      // Puts the header totals next to the sum of the lines, so the user can compare them.
      lblFaktura.Text = "Faktura " + faktura + " dostawcy " + idDostawcy
        + ":   netto " + fakt.WartoscNetto.ToString( "n2" ) + "   VAT " + fakt.WartoscVat.ToString( "n2" ) + "   brutto " + fakt.Wartosc.ToString( "n2" )
        + Environment.NewLine + "Suma pozycji:   netto " + pozycje.Sum( d => d.WartoscNetto ).ToString( "n2" )
        + "   VAT " + pozycje.Sum( d => d.WartoscVat ).ToString( "n2" ) + "   brutto " + pozycje.Sum( d => d.Wartosc ).ToString( "n2" );
    }

    private DostawyNazwaDto Biezaca()
    {
      // Rows below Rows.Fixed are data rows bound to DostawyNazwaDto objects. The method returns
      // null when the cursor is on a header row.
      return gridPozycje.Row >= gridPozycje.Rows.Fixed ? gridPozycje.Rows[gridPozycje.Row].DataSource as DostawyNazwaDto : null;
    }

    /// <summary>
    /// Wpisuje do pozycji produkt, ilość i wartości: VAT od netto wg stawki, brutto = netto + VAT,
    /// cena jedn. brutto (jak w magazynie) = brutto / ilość.
    /// </summary>
    private bool Wpisz( DostawyDto d )
    {
      decimal ilosc = (decimal)txtIlosc.Value;
      // Only product and quantity are checked; a net value of zero is accepted.
      if (cbxProdukt.SelectedValue == null || ilosc <= 0)
      {
        MessageBox.Show( "Wybierz produkt i podaj ilość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
        return false;
      }
      int procent = Module1.DajProcentZVATNazwa( cbxVAT.Text );
      d.IdProduktu = (int)cbxProdukt.SelectedValue;
      d.Ilosc = ilosc;
      d.WartoscNetto = (decimal)txtNetto.Value;
      // Example: net 100.00 at 23% gives VAT 23.00 and gross 123.00; with a quantity of 4,
      // CenaJedn is 30.75. A midpoint such as 0.005 rounds away from zero to 0.01.
      d.WartoscVat = Math.Round( d.WartoscNetto * procent / 100, 2, MidpointRounding.AwayFromZero );
      d.Wartosc = d.WartoscNetto + d.WartoscVat;
      d.CenaJedn = Math.Round( d.Wartosc / ilosc, 2, MidpointRounding.AwayFromZero );
      d.VatNazwa = cbxVAT.Text;
      d.VatProcent = (short)procent;
      d.DataCzas = DateTime.Now;
      return true;
    }

    /// <summary>
    /// Zmiana pozycji jako korekta nr z pola: pozycja korekty zachowuje pozycję sprzed zmiany,
    /// nagłówek korekty sumuje różnice wartości (po zmianie minus przed).
    /// </summary>
    private async Task ZapiszKorekte( DostawyDto przed, DostawyDto po )
    {
      int nr = (int)nudNrKorekty.Value;
      // The copy of the line is written only once per correction number and line. It therefore
      // keeps the values from before the first change under that number, and later changes do not
      // overwrite it.
      if (!await DostawyKorekty.CzyIstnieje( po.IdentDostawcy, faktura, nr, po.LpFaktury ))
      {
        await DostawyKorekty.Dopisz( new DostawyKorektyDto
        {
          Podmiot = Module1.podmiot,
          IdentDostawcy = po.IdentDostawcy,
          FakturaBaza = faktura,
          NrKorekty = nr,
          LpFaktury = po.LpFaktury,
          IdDostawy = po.IdDostawy,
          Ilosc = przed.Ilosc,
          CenaJedn = przed.CenaJedn,
          Wartosc = przed.Wartosc,
          WartoscNetto = przed.WartoscNetto,
          WartoscVat = przed.WartoscVat,
          Oper = "",
          DataCzas = DateTime.Now
        } );
      }
      FakturyKorektyDto k = await FakturyKorekty.DajObiekt( po.IdentDostawcy, faktura, nr );
      bool nowa = k == null;
      if (nowa)
        k = new FakturyKorektyDto { Podmiot = Module1.podmiot, IdentDostawcy = po.IdentDostawcy, FakturaBaza = faktura, NrKorekty = nr, DataKorekty = Module1.BIEZACA_DATA, Oper = "" };
      k.Opis = txtOpisKorekty.Text;
      // Differences are added to the header, not assigned. Example: a change from gross 123.00 to
      // 110.70 adds -12.30, and a second change under the same number adds its own difference on
      // top.
      k.Wartosc += po.Wartosc - przed.Wartosc;
      k.WartoscNetto += po.WartoscNetto - przed.WartoscNetto;
      k.WartoscVat += po.WartoscVat - przed.WartoscVat;
      k.DataCzas = DateTime.Now;
      if (nowa)
        await FakturyKorekty.Dopisz( k );
      else
        await FakturyKorekty.Modyfikuj( k );
    }

    private async void DodajBtn_Click( object sender, EventArgs e )
    {
      DostawyDto d = new DostawyDto
      {
        Podmiot = Module1.podmiot,
        IdentDostawcy = fakt.IdentDostawcy,
        Faktura = faktura,
        DataDostawy = fakt.DataDostawy ?? fakt.DataWystawienia ?? Module1.BIEZACA_DATA,
        LpFaktury = pozycje.Select( p => p.LpFaktury ).DefaultIfEmpty().Max() + 1,
        NrProtInwent = "",
        Oper = ""
      };
      if (!Wpisz( d ))
        return;
      try
      {
        await Dostawy.Dopisz( d );
        await Pokaz( true );
      }
      catch (Exception ex)
      {
        MessageBox.Show( "Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
      }
    }

    private async void ZmienBtn_Click( object sender, EventArgs e )
    {
      DostawyNazwaDto poz = Biezaca();
      if (poz == null)
      {
        MessageBox.Show( "Wybierz pozycję.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information );
        return;
      }
      try
      {
        // Loads the full stored record, so fields that Wpisz does not set keep their saved values.
        DostawyDto d = await Dostawy.DajObiekt( poz.IdDostawy );
        if (!Wpisz( d ))
          return;
        // Must run before Modyfikuj: poz still holds the grid's values from before the change, and
        // these become the "before" side of the correction.
        if (cbxKorekta.Checked)
          await ZapiszKorekte( poz, d );
        await Dostawy.Modyfikuj( d );
        // Wydania z tej dostawy są wyrównywane do jej nowej wartości.
        await CtrlWydania.SprWydaniaDlaDostawy( d.IdDostawy, false );
        await Pokaz( true );
      }
      catch (Exception ex)
      {
        MessageBox.Show( "Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
      }
    }

    private async void UsunBtn_Click( object sender, EventArgs e )
    {
      DostawyNazwaDto poz = Biezaca();
      if (poz == null)
      {
        MessageBox.Show( "Wybierz pozycję.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information );
        return;
      }
      // A line from which goods have already been issued cannot be deleted.
      if (await Wydanie.CzyIstniejeIdDostawy( poz.IdDostawy ))
      {
        MessageBox.Show( "Z tej pozycji wydano już towar, nie można jej usunąć.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
        return;
      }
      if (MessageBox.Show( "Usunąć pozycję " + poz.LpFaktury + ": " + poz.Nazwa + "?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No)
        return;
      try
      {
        await Dostawy.Usun( poz );
        await Pokaz( true );
      }
      catch (Exception ex)
      {
        MessageBox.Show( "Usunięcie nie powiodło się" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
      }
    }

    /// <summary>
    /// Pola edycji pokazują wybraną pozycję.
    /// </summary>
    private void gridPozycje_RowColChange( object sender, EventArgs e )
    {
      DostawyNazwaDto poz = Biezaca();
      if (poz == null)
        return;
      cbxProdukt.SelectedValue = poz.IdProduktu;
      txtIlosc.Value = poz.Ilosc;
      txtNetto.Value = poz.WartoscNetto;
      // The VAT rate is chosen by matching the item with the line's rate name.
      cbxVAT.SelectedItem = poz.VatNazwa;
    }

    private void ZamknijBtn_Click( object sender, EventArgs e )
    {
      Close();
    }
  }
}
