using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Obiadek43
{
    /// <summary>
    /// Obroty dostawców wg faktur: faktury zbiorcze okresu (lub wszystkie) z błędem i różnicą
    /// sum ich faktur, faktury wybranej faktury zbiorczej; zapis jako arkusz (SpreadsheetML,
    /// otwierany przez Excel) pod nazwą wydruku.
    /// </summary>
    public partial class FrmObrotyDostawcyFakturyExcel : Form
    {
        private const string SS = "urn:schemas-microsoft-com:office:spreadsheet";
        private readonly CtrlRaporty ctrl;

        public FrmObrotyDostawcyFakturyExcel(CtrlRaporty pCtrl)
        {
            InitializeComponent();
            ctrl = pCtrl;
            DateTime data = Module1.BIEZACA_DATA > dtpDataOd.MinDate ? Module1.BIEZACA_DATA : DateTime.Today;
            dtpDataOd.Value = new DateTime(data.Year, data.Month, 1);
            dtpDataDo.Value = data;
        }

        private void cbxBezOkresu_CheckedChanged(object sender, EventArgs e)
        {
            dtpDataOd.Enabled = dtpDataDo.Enabled = !cbxBezOkresu.Checked;
        }

        private async void btnPokaz_Click(object sender, EventArgs e)
        {
            btnPokaz.Enabled = false;
            try
            {
                await ctrl.DajFakturyZbiorczeZaOkres(Module1.podmiot, dtpDataOd.Value.Date, dtpDataDo.Value.Date, cbxBezOkresu.Checked, dsDostawcyFaktury);
                btnZapisz.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Błąd: {ex.Message}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnPokaz.Enabled = true;
            }
        }

        private async void btnZapisz_Click(object sender, EventArgs e)
        {
            ctrl.vDataOd = dtpDataOd.Value.Date;
            ctrl.vData = ctrl.vDataDo = dtpDataDo.Value.Date;
            string plik = await ctrl.DajNazwePlikuWydruku() + ".xml";
            try
            {
                using (XmlWriter w = XmlWriter.Create(plik, new XmlWriterSettings { Indent = true }))
                {
                    w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                    w.WriteStartElement("", "Workbook", SS);
                    w.WriteAttributeString("xmlns", "ss", null, SS);
                    Arkusz(w, "Faktury zbiorcze", dsDostawcyFaktury.FakturyZbiorcze, gridFakturyZbiorcze.ColumnInfo);
                    Arkusz(w, "Faktury", dsDostawcyFaktury.Faktury, gridFaktury.ColumnInfo);
                    w.WriteEndElement();
                }
                MessageBox.Show("Zapisano arkusz " + plik, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Błąd: {ex.Message}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Arkusz z kolumnami siatki (pola i nagłówki z ColumnInfo) i wierszami tabeli.
        /// </summary>
        private static void Arkusz(XmlWriter w, string nazwa, DataTable t, string kolumny)
        {
            string[][] k = kolumny.Split(';').Select(x => x.Split('|')).ToArray();
            w.WriteStartElement("", "Worksheet", SS);
            w.WriteAttributeString("ss", "Name", SS, nazwa);
            w.WriteStartElement("", "Table", SS);
            Wiersz(w, k.Select(x => (object)x[1]));
            foreach (DataRow r in t.Rows)
                Wiersz(w, k.Select(x => r[x[0]]));
            w.WriteEndElement();
            w.WriteEndElement();
        }

        private static void Wiersz(XmlWriter w, IEnumerable<object> wartosci)
        {
            w.WriteStartElement("", "Row", SS);
            foreach (object o in wartosci)
            {
                w.WriteStartElement("", "Cell", SS);
                w.WriteStartElement("", "Data", SS);
                w.WriteAttributeString("ss", "Type", SS, o is decimal ? "Number" : "String");
                w.WriteString(o is decimal d ? d.ToString(CultureInfo.InvariantCulture) : o is DateTime dt ? dt.ToString("yyyy-MM-dd") : Convert.ToString(o));
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
