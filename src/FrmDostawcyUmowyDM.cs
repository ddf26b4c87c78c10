/*
 * A dialog for adding or editing one agreement with a supplier. Shown fills the supplier list,
 * sets the period to the whole year of the working date and, in edit mode, copies the values from
 * umowa. The save handler checks the number, the supplier and the period, then builds or updates a
 * UmowyRamoweDto and sends it through UmowyRamowe.Dopisz or UmowyRamowe.Modyfikuj. After the
 * dialog closes, the caller reads umowa.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
  public partial class FrmDostawcyUmowyDM : Form
  {
    /// <summary>
    /// pUmowa to edytowana umowa; dla nowej null.
    /// </summary>
    public FrmDostawcyUmowyDM( bool pTrybNowy, UmowyRamoweDto pUmowa )
    {
      InitializeComponent();
      trybNowy = pTrybNowy;
      umowa = pUmowa;
    }
    public bool trybNowy = false;
    /// <summary>
    /// Umowa zapisana; przy edycji zawsze ta edytowana (także po zamknięciu bez zapisu).
    /// </summary>
    public UmowyRamoweDto umowa;

    private async void FrmDostawcyUmowyDM_Shown( object sender, EventArgs e )
    {
      // The year of the working date gives the default period and is the same year the save
      // handler checks against.
      int rok = Module1.BIEZACA_DATA.Year;
      cbxDostawca.DisplayMember = "IdDostawcy";
      cbxDostawca.ValueMember = "IdentDostawcy";
      cbxDostawca.DataSource = (await Dostawcy.DajWszystko()).OrderBy( d => d.IdDostawcy ).ToList();
      // Starting with no selection forces the user to pick a supplier, because saving rejects a
      // null SelectedValue.
      cbxDostawca.SelectedIndex = -1;
      datOd.Value = new DateTime( rok, 1, 1 );
      datDo.Value = new DateTime( rok, 12, 31 );
      if (!trybNowy)
      {
        txtIdUmowy.Text = umowa.IdUmowy;
        // The number is the lookup key, so it is locked in edit mode; the duplicate check at save
        // runs only for new agreements.
        txtIdUmowy.ReadOnly = true;
        if (umowa.IdentDostawcy.HasValue) cbxDostawca.SelectedValue = umowa.IdentDostawcy.Value;
        txtNazwaSkr.Text = umowa.NazwaSkr;
        txtOpis.Text = umowa.Opis;
        // A missing date keeps the default from the start of the year or the end of the year.
        if (umowa.DataOd.HasValue) datOd.Value = umowa.DataOd.Value;
        if (umowa.DataDo.HasValue) datDo.Value = umowa.DataDo.Value;
        txtWartBrutto.Value = umowa.WartBrutto;
        // NumericUpDown rejects a value above Maximum, so a stored value such as 400 is shown as
        // 366.
        nudLiczbaDni.Value = Math.Min( umowa.LiczbaDniZywienia, (int)nudLiczbaDni.Maximum );
      }
    }

    private async void ZapiszBtn_Click( object sender, EventArgs e )
    {
      string id = txtIdUmowy.Text.Trim();
      int rok = Module1.BIEZACA_DATA.Year;
      if (string.IsNullOrWhiteSpace( id ) || cbxDostawca.SelectedValue == null)
      {
        MessageBox.Show( "Podaj numer umowy i dostawcę", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
        return;
      }
      // Lista umów z dostawcami pokazuje tylko umowy leżące w całości w roku daty roboczej.
      if (datOd.Value.Date > datDo.Value.Date || datOd.Value.Year != rok || datDo.Value.Year != rok)
      {
        MessageBox.Show( "Okres umowy musi mieścić się w roku " + rok, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
        return;
      }
      if (trybNowy && await UmowyRamowe.DajObiekt( id ) != null)
      {
        MessageBox.Show( "Umowa o podanym numerze jest już dopisana", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
        return;
      }
      try
      {
        // A new agreement gets its number here; editing writes into the passed object, so fields
        // not on the form keep their values.
        UmowyRamoweDto u = trybNowy ? new UmowyRamoweDto { Podmiot = Module1.podmiot, IdUmowy = id, Oper = "" } : umowa;
        u.IdentDostawcy = (int)cbxDostawca.SelectedValue;
        u.NazwaSkr = txtNazwaSkr.Text;
        u.Opis = txtOpis.Text;
        u.DataOd = datOd.Value.Date;
        u.DataDo = datDo.Value.Date;
        u.WartBrutto = (decimal)txtWartBrutto.Value;
        u.LiczbaDniZywienia = (int)nudLiczbaDni.Value;
        u.DataCzas = DateTime.Now;
        if (trybNowy)
          await UmowyRamowe.Dopisz( u );
        else
          await UmowyRamowe.Modyfikuj( u );
        // This is reached only after a successful call; on an exception the form still closes.
        umowa = u;
      }
      catch (Exception ex)
      {
        MessageBox.Show( "Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
      }
      Close();
    }

    private void ZamknijBtn_Click( object sender, EventArgs e )
    {
      Close();
    }
  }
}
