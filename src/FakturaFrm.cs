/*
 * Dialog for adding or editing one supplier invoice, or a collective invoice when the constructor
 * flag says so, for the supplier in identDost. When editing, the Shown handler fills the controls
 * from the stored record and keeps that record as a pre-edit snapshot. ZapiszBtn_Click runs the
 * date and amount checks that both kinds share, then hands off to Zapisz or ZapiszZbiorcza. Those
 * methods check the symbol, build or update the DTO and close the form. The saved symbol is left
 * in the public idFaktury field, and closing with Zamknij empties it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra;
using Infra.Narzedzia;
using OBidKlasy = ObiadekKlasyDto;

namespace Obiadek43
{
  public partial class FakturaFrm : Form
  {
    /// <summary>
    /// The arguments are copied into fields after InitializeComponent and are not read until the
    /// Shown handler runs, so the controls exist before any record is loaded.
    /// </summary>
    public FakturaFrm( bool pTrybNowy, int pIdentDostawcy,
      string pIdFaktury, bool pFakturaZbiorcza
    )
    {
      InitializeComponent();
      trybNowy = pTrybNowy;
      identDost = pIdentDostawcy;
      idFaktury = pIdFaktury;
      vFakturaZbiorcza = pFakturaZbiorcza;
    }
    public bool trybNowy = false;
    public int identDost = 0;
    public string idFaktury = "";
    /// <summary>
    /// Snapshots taken in the Shown handler when editing. Their original symbol and supplier are
    /// the key for the rename check and for re-reading and updating the stored record. They stay
    /// null in new mode, so the edit branches of the save methods rely on the Shown handler having
    /// run.
    /// </summary>
    private OBidKlasy.Klient.FakturyDto faktPrzedEdycja = null;
    private OBidKlasy.Klient.FakturyZbiorczeDto faktZbPrzedEdycja = null;
    private bool vFakturaZbiorcza = false;

    /// <summary>
    /// Loading happens on Shown rather than in the constructor because the loads are awaited; as an
    /// async void handler it lets the form appear first.
    /// </summary>
    private async void FakturaFrm_Shown( object sender, EventArgs e )
    {
      // Collective invoices have no WZ variant, and the qualifying-date note in Label8 applies
      // only to ordinary invoices, so both are hidden.
      if (vFakturaZbiorcza)
      {
        cbxDokWZ.Visible = false;
        this.Text = "Faktura zbiorcza";
        Label8.Visible = false;
        if (!trybNowy)
        {
          faktZbPrzedEdycja = await FakturyZbiorcze.DajObiekt( identDost, idFaktury );
          txtNazwa.Text = faktZbPrzedEdycja.FakturaZbiorcza;
          // A picker is overwritten only when the record holds that date; otherwise it keeps its
          // current value.
          if (faktZbPrzedEdycja.DataDostawy.HasValue) datData.Value = faktZbPrzedEdycja.DataDostawy.Value;
          if (faktZbPrzedEdycja.DataWystawienia.HasValue) datData2.Value = faktZbPrzedEdycja.DataWystawienia.Value;
          // Amounts are written as text with two decimals ("n2"), for example 1234.5 becomes
          // 1234.50 with grouping, and the numeric edits parse the text back into their Value.
          txtWartoscNetto.Text = faktZbPrzedEdycja.WartoscNetto.ToString( "n2" );
          txtWartoscVAT.Text = faktZbPrzedEdycja.WartoscVat.ToString( "n2" );
          txtWartosc.Text = faktZbPrzedEdycja.Wartosc.ToString( "n2" );
        }
        else
        {
        // A new document defaults the issue date to today; the delivery date is left as the picker
        // has it.
        datData2.Value = DateTime.Today;
        }
      }
      else
      {
        if (!trybNowy)
        {
          // The first result is kept untouched as the snapshot, and the second instance fills the
          // controls.
          faktPrzedEdycja = await Faktury.DajObiekt( identDost, idFaktury );
          var f = await Faktury.DajObiekt( identDost, idFaktury );
          txtNazwa.Text = f.Faktura;
          if (f.DataDostawy.HasValue) datData.Value = f.DataDostawy.Value;
          if (f.DataWystawienia.HasValue) datData2.Value = f.DataWystawienia.Value;
          txtWartoscNetto.Text = f.WartoscNetto.ToString( "n2" );
          txtWartoscVAT.Text = f.WartoscVat.ToString( "n2" );
          txtWartosc.Text = f.Wartosc.ToString( "n2" );
          cbxDokWZ.Checked = f.DokWz;
        }
        else
        {
        datData2.Value = DateTime.Today;
        }
      }
    }

    private async Task Zapisz()
    {
      // The typed symbol is the document key within the supplier.
      var idFakt = txtNazwa.Text;
      if (trybNowy)
      {
        if (string.IsNullOrWhiteSpace( idFakt ))
        {
          MessageBox.Show( "Podaj symbol/nr", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
          return;
        }
        else if (idFakt == "0BRAK" || idFakt == "BRAK" ||
          idFakt == "INWENT(0)" || idFakt == "INWENT+")
        {
          // Reached for four reserved symbols; the comparison is exact and case-sensitive, so
          // "brak" in lower case is not caught here.
          MessageBox.Show( "Niepoprawny symbol/nr, podaj inny!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
          txtNazwa.Focus();
          return;
        }
        // A symbol must be unique per supplier across both ordinary and collective invoices, so
        // both stores are queried before adding.
        if (await Faktury.CzyIstnieje( identDost, idFakt ))
        {
          MessageBox.Show( "Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
          return;
        }
        else if (await FakturyZbiorcze.CzyIstnieje( identDost, idFakt ))
        {
          MessageBox.Show( "Dokument o podanym sybolu jest już dopisany w fakturach zbiorczych u tego kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
          return;
        }
      }
      else
      {
        // When editing, the uniqueness checks run only if the symbol was changed; keeping the old
        // symbol would otherwise match the record itself.
        if (faktPrzedEdycja.Faktura != idFakt)
        {
          if (await Faktury.CzyIstnieje( identDost, idFakt ))
          {
            MessageBox.Show( "Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
            return;
          }
          else if (await FakturyZbiorcze.CzyIstnieje( identDost, idFakt ))
          {
            MessageBox.Show( "Dokument o podanym sybolu jest już dopisany w fakturach zbiorczych u tego kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
            return;
          }
        }
      }

      decimal vBrutto = (decimal)txtWartosc.Value;
      decimal vNetto = (decimal)txtWartoscNetto.Value;
      decimal vVAT = (decimal)txtWartoscVAT.Value;

      var ds = datData.Value;
      // Only date parts are compared, so any time in the pickers is ignored, and delivery on the
      // same day as issue passes.
      if (ds.Date > datData2.Value.Date)
      {
        MessageBox.Show( "Data sprzedaży nie może być większa niż data wystawienia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
        return;
      }
      try
      {
        OBidKlasy.Klient.FakturyDto fakt;
        if (trybNowy)
        {
          fakt = new OBidKlasy.Klient.FakturyDto();
          fakt.Podmiot = Module1.podmiot;
          fakt.DataWystawienia = datData2.Value.Date;
          // A picker holding DateTime.MinValue is stored as no delivery date.
          if (datData.Value == DateTime.MinValue)
            fakt.DataDostawy = null;
          else
            fakt.DataDostawy = datData.Value.Date;
          fakt.Faktura = txtNazwa.Text;
          fakt.IdentDostawcy = identDost;
          fakt.Wartosc = vBrutto;
          fakt.WartoscNetto = vNetto;
          fakt.WartoscVat = vVAT;
          fakt.DokWz = cbxDokWZ.Checked;
          await Faktury.Dopisz( fakt );
        }
        else
        {
          // The record is re-read by its pre-edit key and the edited fields are written onto it.
          // ModyfikujKlucz then receives the old symbol together with the object, so the stored
          // key can move to the new symbol.
          fakt = await Faktury.DajObiekt( faktPrzedEdycja.IdentDostawcy, faktPrzedEdycja.Faktura );
          if (datData.Value == DateTime.MinValue)
            fakt.DataDostawy = null;
          else
            fakt.DataDostawy = datData.Value.Date;
          fakt.Faktura = txtNazwa.Text;
          fakt.DataWystawienia = datData2.Value.Date;
          fakt.Wartosc = vBrutto;
          fakt.WartoscNetto = vNetto;
          fakt.WartoscVat = vVAT;
          fakt.DokWz = cbxDokWZ.Checked;
          await Faktury.ModyfikujKlucz( faktPrzedEdycja.Faktura, fakt );
        }
        // Set only after the save call has returned; if the call throws, the catch shows the
        // message and idFaktury keeps its previous value.
        idFaktury = fakt.Faktura;
      }
      catch (Exception ex)
      {
        MessageBox.Show( "Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
      }
      // Close runs after both success and the catch. The validation returns above skip it and
      // leave the form open for correction.
      Close();
    }
    /// <summary>
    /// Mirrors Zapisz for collective invoices, except that the collective store is queried first
    /// and there is no WZ flag. A new record also gets DataCzas set to the current time and an
    /// empty Oper.
    /// </summary>
    private async Task ZapiszZbiorcza()
    {
      var idFakt = txtNazwa.Text;
      if (trybNowy)
      {
        if (string.IsNullOrWhiteSpace( idFakt ))
        {
          MessageBox.Show( "Podaj nr faktury zbiorczej", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
          return;
        }
        else if (idFakt == "0BRAK" || idFakt == "BRAK" ||
          idFakt == "INWENT(0)" || idFakt == "INWENT+")
        {
          MessageBox.Show( "Niepoprawny symbol/nr faktury zbiorczej, podaj inny!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
          txtNazwa.Focus();
          return;
        }
        if (await FakturyZbiorcze.CzyIstnieje( identDost, idFakt ))
        {
          MessageBox.Show( "Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
          return;
        }
        else if (await Faktury.CzyIstnieje( identDost, idFakt ))
        {
          MessageBox.Show( "Dokument o podanym sybolu jest już w dokumentach dostawy u tego kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
          return;
        }
      }
      else
      {
        if (faktZbPrzedEdycja.FakturaZbiorcza != idFakt)
        {
          if (await FakturyZbiorcze.CzyIstnieje( identDost, idFakt ))
          {
            MessageBox.Show( "Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
            return;
          }
          else if (await Faktury.CzyIstnieje( identDost, idFakt ))
          {
            MessageBox.Show( "Dokument o podanym sybolu jest już w dokumentach dostawy u tego kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
            return;
          }
        }
      }

      decimal vBrutto = (decimal)txtWartosc.Value;
      decimal vNetto = (decimal)txtWartoscNetto.Value;
      decimal vVAT = (decimal)txtWartoscVAT.Value;

      var ds = datData.Value;
      if (ds.Date > datData2.Value.Date)
      {
        MessageBox.Show( "Data sprzedaży/dostawy nie może być większa niż data wystawienia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
        return;
      }
      try
      {
        OBidKlasy.Klient.FakturyZbiorczeDto fakt;
        if (trybNowy)
        {
          fakt = new OBidKlasy.Klient.FakturyZbiorczeDto()
          {
            Podmiot = Module1.podmiot,
            IdentDostawcy = identDost,
            FakturaZbiorcza = txtNazwa.Text,
            DataWystawienia = datData2.Value.Date,
            Wartosc = vBrutto,
            WartoscNetto = vNetto,
            WartoscVat = vVAT,
            DataCzas = DateTime.Now,
            Oper = ""
          };
          // This branch compares the date part of the picker value, while the edit branch compares
          // the full value.
          if (datData.Value.Date == DateTime.MinValue)
            fakt.DataDostawy = null;
          else
            fakt.DataDostawy = datData.Value.Date;
          await FakturyZbiorcze.Dopisz( fakt );
        }
        else
        {
          fakt = await FakturyZbiorcze.DajObiekt( faktZbPrzedEdycja.IdentDostawcy, faktZbPrzedEdycja.FakturaZbiorcza );
          if (datData.Value == DateTime.MinValue)
            fakt.DataDostawy = null;
          else
            fakt.DataDostawy = datData.Value.Date;
          fakt.DataWystawienia = datData2.Value.Date;
          fakt.Wartosc = vBrutto;
          fakt.WartoscNetto = vNetto;
          fakt.WartoscVat = vVAT;
          fakt.FakturaZbiorcza = txtNazwa.Text;
          await FakturyZbiorcze.ModyfikujKlucz( faktZbPrzedEdycja.FakturaZbiorcza, fakt );
        }
        idFaktury = fakt.FakturaZbiorcza;
      }
      catch (Exception ex)
      {
        MessageBox.Show( "Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
      }
      Close();
    }
    private async void ZapiszBtn_Click( object sender, EventArgs e )
    {
      // Plausibility checks apply only to new documents; edits skip them.
      if (trybNowy)
      {
        // Delivery dates before the year 2000 are treated as missing or wrong and block saving.
        if (datData.Value.Date < new DateTime( 2000, 1, 1 ))
        {
          MessageBox.Show( "Brak lub błędna data dostawy", "Błąd)", MessageBoxButtons.OK,
            MessageBoxIcon.Error );
          datData.Focus();
          return;
        }
        // A delivery date more than two months before BIEZACA_DATA, or more than seven days after
        // it, only asks for confirmation, with No as the default button. For example, with
        // BIEZACA_DATA on the 10th of a month, the 17th passes silently and the 18th prompts.
        if ((datData.Value.Date < Module1.BIEZACA_DATA.AddMonths( -2 ))
          ||
          (datData.Value.Date > Module1.BIEZACA_DATA.AddDays( 7 )))
        {
          if (MessageBox.Show( "Czy data dostawy jest na pewno poprawna?", "Zdecyduj)", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) != DialogResult.Yes)
          {
            datData.Focus();
            return;
          }
        }
        if ((datData2.Value.Date < Module1.BIEZACA_DATA.AddMonths( -2 ))
          ||
          (datData2.Value.Date > Module1.BIEZACA_DATA.AddDays( 7 )))
        {
          if (MessageBox.Show( "Czy data wystawienia faktury jest na pewno poprawna?", "Zdecyduj)", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) != DialogResult.Yes)
          {
            datData2.Focus();
            return;
          }
        }
      }
      // Delivery may be up to five days after issue here, but the save methods then refuse any
      // delivery date later than the issue date. For example, issue on the 10th and delivery on
      // the 13th passes this check and is rejected in Zapisz.
      if (datData.Value.Date > datData2.Value.Date.AddDays( 5 ))
      {
        MessageBox.Show( "Błędna data dostawy w stosunku do daty wystawienia faktury", "Błąd", MessageBoxButtons.OK,
          MessageBoxIcon.Error );
        datData.Focus();
        return;
      }
      // This is exact decimal equality with no tolerance: 100.00 plus 23.00 passes against 123.00
      // and fails against 122.99.
      if ((decimal)txtWartoscNetto.Value + (decimal)txtWartoscVAT.Value != (decimal)txtWartosc.Value)
      {
        MessageBox.Show( "Wartość brutto nie równa się sumie wartości netto i VAT", "Błąd", MessageBoxButtons.OK,
          MessageBoxIcon.Error );
        txtWartosc.Focus();
        return;
      }
      // The save path is chosen by the flag passed to the constructor.
      if (vFakturaZbiorcza)
      {
        await ZapiszZbiorcza();
      }
      else
        await Zapisz();
    }

    private void ZamknijBtn_Click( object sender, EventArgs e )
    {
      // Emptying idFaktury marks that nothing was saved, even when an existing record was open.
      idFaktury = "";
      Close();
    }

    /// <summary>
    /// Switches the number and issue-date captions between invoice wording and WZ-document wording.
    /// The checked state is what Zapisz stores in DokWz.
    /// </summary>
    private void cbxDokWZ_CheckedChanged( object sender, EventArgs e )
    {
      if (cbxDokWZ.Checked)
      {
        Label1.Text = "Nr dokumentu WZ:";
        Label9.Text = "Data wystawienia dokumentu WZ";
      }
      else
      {
        Label1.Text = "Nr faktury:";
        Label9.Text = "Data wystawienia faktury";
      }
    }

    private void txtNazwa_Enter( object sender, EventArgs e )
    {
      // Selecting the whole content on entry lets typing replace the value instead of appending to
      // it; the three amount fields below do the same.
      txtNazwa.SelectAll();
    }

    private void txtWartoscNetto_Enter( object sender, EventArgs e )
    {
      txtWartoscNetto.SelectAll();
    }

    private void txtWartoscVAT_Enter( object sender, EventArgs e )
    {
      txtWartoscVAT.SelectAll();
    }

    private void txtWartosc_Enter( object sender, EventArgs e )
    {
      txtWartosc.SelectAll();
    }
  }
}
