/*
 * A dialog for adding or editing one supplier, identified by a text symbol. In edit mode, the
 * Shown handler loads the supplier by symbol and fills the text boxes. Zapisz then checks the
 * symbol and either builds a new DostawcyDto or updates the loaded one, and sends it through
 * Dostawcy.Dopisz or Dostawcy.Modyfikuj. After the dialog closes, the caller reads idDostawcy to
 * learn which symbol was saved.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
  public partial class DodajDostawceFrm : Form
  {
    /// <summary>
    /// pIdDostawcy to symbol edytowanego dostawcy; dla nowego pusty.
    /// </summary>
    public DodajDostawceFrm( bool pTrybNowy, string pIdDostawcy )
    {
      InitializeComponent();
      trybNowy = pTrybNowy;
      idDostawcy = pIdDostawcy;
    }
    public bool trybNowy = false;
    /// <summary>
    /// Symbol zapisanego dostawcy; pusty, gdy zamknięto bez zapisu.
    /// </summary>
    public string idDostawcy = "";
    /// <summary>
    /// This is loaded only in edit mode, and Zapisz needs it there both to compare symbols and as
    /// the object it updates.
    /// </summary>
    private DostawcyDto dostPrzedEdycja = null;

    private async void DodajDostawceFrm_Shown( object sender, EventArgs e )
    {
      if (!trybNowy)
      {
        dostPrzedEdycja = await Dostawcy.DajObiektNazwa( idDostawcy );
        SymbolTxt.Text = dostPrzedEdycja.IdDostawcy;
        txtNazwa.Text = dostPrzedEdycja.Nazwa;
        txtAdres.Text = dostPrzedEdycja.Adres;
        txtNIP.Text = dostPrzedEdycja.NIP;
      }
    }

    private async Task Zapisz()
    {
      string symbol = SymbolTxt.Text.Trim();
      if (string.IsNullOrWhiteSpace( symbol ))
      {
        MessageBox.Show( "Podaj symbol dostawcy", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
        return;
      }
      // Symbole zarezerwowane dla dostawców wirtualnych (brak dostawcy, inwentaryzacja).
      if (symbol == "0BRAK" || symbol == "INWENT(0)" || symbol == "INWENT+")
      {
        MessageBox.Show( "Niepoprawny symbol dostawcy, podaj inny!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
        SymbolTxt.Focus();
        return;
      }
      // The lookup runs only for a new supplier or a changed symbol, because an unchanged symbol
      // would find the edited supplier itself.
      if ((trybNowy || dostPrzedEdycja.IdDostawcy != symbol) && await Dostawcy.DajObiektNazwa( symbol ) != null)
      {
        MessageBox.Show( "Dostawca o podanym symbolu jest już dopisany", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
        return;
      }
      try
      {
        // Editing writes into the loaded object, so any fields the form does not show keep their
        // loaded values.
        DostawcyDto dost = trybNowy ? new DostawcyDto { Podmiot = Module1.podmiot, Oper = "" } : dostPrzedEdycja;
        dost.IdDostawcy = symbol;
        dost.Nazwa = txtNazwa.Text;
        dost.Adres = txtAdres.Text;
        dost.NIP = txtNIP.Text;
        dost.DataCzas = DateTime.Now;
        if (trybNowy)
          await Dostawcy.Dopisz( dost );
        else
          await Dostawcy.Modyfikuj( dost );
        // This is set only after the service call returns; on an exception the form still closes
        // and idDostawcy keeps its earlier value.
        idDostawcy = symbol;
      }
      catch (Exception ex)
      {
        MessageBox.Show( "Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
      }
      Close();
    }

    private async void ZapiszBtn_Click( object sender, EventArgs e )
    {
      await Zapisz();
    }

    private void ZamknijBtn_Click( object sender, EventArgs e )
    {
      // The empty value tells the caller that nothing was saved.
      idDostawcy = "";
      Close();
    }
  }
}
