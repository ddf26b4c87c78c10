/*
 * Shows suppliers with their turnover and delivery documents or, for one chosen supplier, its
 * collective invoices with documents grouped under them, using one typed dataset bound to three
 * grids. PobierzDostawcowFakturyZbiorcze fetches suppliers, collective-invoice sums and invoices,
 * refills the dataset, totals turnover per supplier, gives each unassigned document a group and
 * sums positions per group. DostawcyFakturyZbiorcze switches the view by rebinding bdsFaktury to a
 * relation of bdsDostawcy or bdsFakturyZbiorcze and setting filters. vIdDostawcyFZ carries the
 * chosen supplier across refreshes and view switches. Each action opens a dialog or calls a
 * service, then reloads everything and restores the grid row.
 */
using System;
using Infra;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Controller;
using System.Windows.Forms;
using Infra.Db;
using System.Data;
using Infra.Formy;
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq;
using System.Drawing;
using C1.Win.C1Report;
using Obiadek43;
using C1.Win.C1FlexGrid;
using ObiadekKlasyDto.Klient;
using System.Threading.Tasks;

namespace Obiadek43
{
	public partial class DostawcyFrm : System.Windows.Forms.Form
	{
		#region Zmienne
		/// <summary>
		/// Controller handed in by the caller; in this form it is read only to pass its glownaCntrl
		/// to the PZ report.
		/// </summary>
		private DostawcyCntrl cntrl;
		/// <summary>
		/// Raised only around a programmatic uncheck of cbxPokazDatyNull, so its CheckedChanged
		/// handler returns at once instead of starting another full reload and view pass.
		/// </summary>
		private bool przerwaniaWylaczone;
		#endregion
		
		#region Metody
		internal DostawcyFrm(DostawcyCntrl pDostawcyCntrl)
		{
			// Must run before the controller is stored or any control is touched, because it
			// creates the grids, binding sources and dataset used by every handler.
			InitializeComponent();
			cntrl = pDostawcyCntrl;
		}
		private void DostawcyFrm_Load(object sender, EventArgs e)
		{
			// No supplier is remembered at start, so the first reload leaves both binding sources
			// unfiltered.
			vIdDostawcyFZ = "";
			// Start of the period is 1 January of the current year. Assigning it raises
			// datOD_ValueChanged, which starts the first reload and keeps its task in pobieranie
			// for the Shown handler.
			datOD.Value = new DateTime(DateTime.Today.Year, 1, 1);
		}
		private async void DostawcyFrm_Shown(object sender, EventArgs e)
		{
			// At 32 the bottom-anchored radio buttons stay in view while the total labels anchored
			// with them are moved out above; the collective view sets 106 to show them.
			panel6.Height = 32;
			// Sortowanie faktur dostawcy (bdsFaktury) da się ustawić dopiero na pobranych danych.
			await pobieranie;
			// Runs only after the first reload has filled the dataset, so the relation behind
			// bdsFaktury exists when the view sets its sort and filter.
			DostawcyFakturyZbiorcze();
		}
		#endregion
		
		#region Zdarzenia
		/// <summary>
		/// rbnFakturyZbiorcze has no handler of its own; checking it unchecks rbnDostawcy in the
		/// same panel, so this method handles both directions of the switch.
		/// </summary>
		private void rbnDostawcy_CheckedChanged(object sender, EventArgs e)
		{
			if (rbnDostawcy.Checked == false)
			{
				// Leaving the supplier view: the supplier under the cursor is remembered first,
				// because the collective view filters both binding sources by vIdDostawcyFZ.
				vIdDostawcyFZ = gridDostawcy._BiezacyRekord["IdDostawcy"].ToString();
			}
			DostawcyFakturyZbiorcze();
			if (rbnDostawcy.Checked == true)
			{
				// Cleared only after the view pass, which has already used the value to reselect
				// the supplier row in gridDostawcy.
				vIdDostawcyFZ = "";
			}
		}
		
		/// <summary>
		/// Styles are rebuilt on every reload: the plain names belong to gridDostawcy, the F ones
		/// to gridFaktury and the Z ones to gridFakturyZbiorcze. Each B variant is bold on light
		/// gray and marks the current row; the others have a white background.
		/// </summary>
		public CellStyle stylCzerwony;
		public CellStyle stylNiebieski;
		public CellStyle stylZielony;
		public CellStyle stylPogrubiony;
		public CellStyle stylCzerwonyF;
		public CellStyle stylNiebieskiF;
		public CellStyle stylZielonyF;
		public CellStyle stylCzerwonyFB;
		public CellStyle stylNiebieskiFB;
		public CellStyle stylZielonyFB;
		public CellStyle stylCzerwonyZ;
		public CellStyle stylNiebieskiZ;
		public CellStyle stylZielonyZ;
		public CellStyle stylCzerwonyZB;
		public CellStyle stylNiebieskiZB;
		public CellStyle stylZielonyZB;
		/// <summary>
		/// The current data row is drawn bold. Any other row turns red when the supplier's share of
		/// the CPV amount exceeds Module1.ProcentCPV, using the net or gross share as chNetto
		/// selects. For example ProcentNetto 12.5 against ProcentCPV 10 gives red.
		/// </summary>
		private void gridDostawcy_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			if (e.Row == gridDostawcy.Row && e.Row >= gridDostawcy.Rows.Fixed)
			{
				e.Style = stylPogrubiony;
			}
			else if (e.Row != gridDostawcy.Row && e.Row >= gridDostawcy.Rows.Fixed)
			{
				// A cell that does not parse as a decimal, such as an empty one, leaves the row in
				// its default style instead of breaking the paint.
				try
				{
					if (chNetto.Checked == true)
					{
						if (decimal.Parse(gridDostawcy[e.Row, "ProcentNetto"].ToString()) > Module1.ProcentCPV)
						{
							e.Style = stylCzerwony;
						}
					}
					else
					{
						if (decimal.Parse(gridDostawcy[e.Row, "ProcentBrutto"].ToString()) > Module1.ProcentCPV)
						{
							e.Style = stylCzerwony;
						}
					}
				}
				catch
				{
					;
				}
			}
		}
		/// <summary>
		/// Header totals of an invoice are compared with the sums of its positions in a fixed
		/// order: gross first (red), then net (blue), then VAT (green), so only the first mismatch
		/// shows. For example Wartosc 123.00 with BruttoPoz 120.00 paints red whatever the net
		/// values are.
		/// </summary>
		private void gridFaktury_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			if (e.Row == gridFaktury.Row && e.Row >= gridFaktury.Rows.Fixed)
			{
				if (decimal.Parse(gridFaktury[e.Row, "Wartosc"].ToString()) != decimal.Parse(gridFaktury[e.Row, "BruttoPoz"].ToString()))
				{
					e.Style = stylCzerwonyFB;
				}
				else if (decimal.Parse(gridFaktury[e.Row, "WartoscNetto"].ToString()) != decimal.Parse(gridFaktury[e.Row, "NettoPoz"].ToString()))
				{
					e.Style = stylNiebieskiFB;
				}
				else if (decimal.Parse(gridFaktury[e.Row, "WartoscVAT"].ToString()) != decimal.Parse(gridFaktury[e.Row, "VatPoz"].ToString()))
				{
					e.Style = stylZielonyFB;
				}
				else
				{
					// The current row with all three totals matching is still drawn bold so the
					// cursor stays visible.
					e.Style = stylPogrubiony;
				}
			}
			// Non-current rows whose totals all match keep the grid's normal style.
			if (e.Row != gridFaktury.Row && e.Row >= gridFaktury.Rows.Fixed)
			{
				if (decimal.Parse(gridFaktury[e.Row, "Wartosc"].ToString()) != decimal.Parse(gridFaktury[e.Row, "BruttoPoz"].ToString()))
				{
					e.Style = stylCzerwonyF;
				}
				else if (decimal.Parse(gridFaktury[e.Row, "WartoscNetto"].ToString()) != decimal.Parse(gridFaktury[e.Row, "NettoPoz"].ToString()))
				{
					e.Style = stylNiebieskiF;
				}
				else if (decimal.Parse(gridFaktury[e.Row, "WartoscVAT"].ToString()) != decimal.Parse(gridFaktury[e.Row, "VatPoz"].ToString()))
				{
					e.Style = stylZielonyF;
				}
			}
		}
		/// <summary>
		/// Same colour order as the invoice grid. Here the expected VAT is the gross position sum
		/// minus the net position sum, for example 123 - 100 = 23. Only the fixed rows are skipped.
		/// </summary>
		private void gridFakturyZbiorcze_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			// The two fixed header rows hold captions, not numbers, so nothing below may parse
			// them.
			if (e.Row < gridFakturyZbiorcze.Rows.Fixed)
			{
				return;
			}
			// These position sums are built during each reload from the BruttoPoz and NettoPoz of
			// the documents assigned to the group.
			decimal wartosc = decimal.Parse(gridFakturyZbiorcze[e.Row, "WartoscPoz"].ToString());
			decimal wartoscNetto = decimal.Parse(gridFakturyZbiorcze[e.Row, "WartoscNettoPoz"].ToString());
			if (e.Row == gridFakturyZbiorcze.Row)
			{
				if (decimal.Parse(gridFakturyZbiorcze[e.Row, "Wartosc"].ToString()) != wartosc)
				{
					e.Style = stylCzerwonyZB;
					return;
				}
				else if (decimal.Parse(gridFakturyZbiorcze[e.Row, "WartoscNetto"].ToString()) != wartoscNetto)
				{
					e.Style = stylNiebieskiZB;
					return;
				}
				else if (decimal.Parse(gridFakturyZbiorcze[e.Row, "WartoscVAT"].ToString()) != (wartosc - wartoscNetto))
				{
					e.Style = stylZielonyZB;
					return;
				}
				else
				{
					e.Style = stylPogrubiony;
					return;
				}
			}
			if (e.Row != gridFakturyZbiorcze.Row)
			{
				if (decimal.Parse(gridFakturyZbiorcze[e.Row, "Wartosc"].ToString()) != wartosc)
				{
					e.Style = stylCzerwonyZ;
					return;
				}
				else if (decimal.Parse(gridFakturyZbiorcze[e.Row, "WartoscNetto"].ToString()) != wartoscNetto)
				{
					e.Style = stylNiebieskiZ;
					return;
				}
				else if (decimal.Parse(gridFakturyZbiorcze[e.Row, "WartoscVAT"].ToString()) != (wartosc - wartoscNetto))
				{
					e.Style = stylZielonyZ;
					return;
				}
			}
		}
		
		/// <summary>
		/// Header text names the supplier id and appends the name only when it is non-blank and
		/// differs from the id: id ABC with name Abc gives "Faktury dostawcy: ABC - Abc", with name
		/// ABC just "Faktury dostawcy: ABC".
		/// </summary>
		private void bdsDostawcy_CurrentChanged(object sender, EventArgs e)
		{
			// Happens when the list is empty, for example after a filter leaves no supplier.
			if (bdsDostawcy.Current == null)
			{
				lblNazwa.Text = "";
				return;
			}
			
			try
			{
				DSDostawcyFaktury.DostawcyRow viewRow = (DSDostawcyFaktury.DostawcyRow)((DataRowView)bdsDostawcy.Current).Row;
				if (rbnDostawcy.Checked)
				{
					lblNazwa.Text = "Faktury dostawcy: " + viewRow.IdDostawcy + (viewRow.Nazwa != viewRow.IdDostawcy && !string.IsNullOrWhiteSpace(viewRow.Nazwa) ? (" - " + viewRow.Nazwa) : "");
				}
				else
				{
					lblNazwa.Text = "Faktury zbiorcze dostawcy: " + viewRow.IdDostawcy + (viewRow.Nazwa != viewRow.IdDostawcy && !string.IsNullOrWhiteSpace(viewRow.Nazwa) ? (" - " + viewRow.Nazwa) : "");
				}
			}
			catch
			{
				// A current item that is not a supplier row clears the header instead of throwing
				// from a binding event.
				lblNazwa.Text = "";
			}
		}
		private async void UsunDostBtn_Click(object sender, EventArgs e)
		{
			// The buttons in Frame1 act on suppliers in the supplier view and on collective
			// invoices in the collective view; DostawcyFakturyZbiorcze retitles the frame to
			// match.
			if (rbnDostawcy.Checked)
			{
				await UsunDostawce();
			}
			else
			{
				await UsunFaktureZbiorcza();
			}
			
		}
		private async void UsunFaktBtn_Click(object sender, EventArgs e)
		{
			await UsunFakture();
			
		}
		private async void DodajDostBtn_Click(object sender, EventArgs e)
		{
			if (rbnDostawcy.Checked)
			{
				// The row index is taken before the dialog because the reload rebuilds the tables
				// and may move the cursor.
				int wiersz = gridDostawcy.Row;
				// Dialogi są zwalniane (using): pod Mono finalizator niezwolnionego okna sięga do
				// zamkniętego już okna-właściciela i wywraca program.
				using (DodajDostawceFrm frm = new DodajDostawceFrm(true, ""))
				{
					frm.ShowDialog(this);
					// The list is reloaded whatever the dialog returned, since its result is not
					// checked.
					await PobierzDostawcowFakturyZbiorcze();
					gridDostawcy.Select(); // Dostawcy
					try
					{
						if (!string.IsNullOrWhiteSpace(frm.SymbolTxt.Text))
						{
							// A symbol typed in the dialog selects the new supplier; if that
							// lookup throws, the old row index is tried, then the last row.
							gridDostawcy._UstawNaWierszu("IdDostawcy", frm.SymbolTxt.Text);
						}
						else
						{
							gridDostawcy.Row = wiersz;
						}
					}
					catch
					{
						try
						{
							gridDostawcy.Row = wiersz;
						}
						catch
						{
							gridDostawcy.Row = gridDostawcy.Rows.Count - 1;
						}
					}
				}
			}
			else
			{
				int wiersz = gridFakturyZbiorcze.Row;
				// A new collective invoice is created for the supplier remembered in
				// vIdDostawcyFZ; the last constructor argument is true in both collective-invoice
				// dialogs and false for an ordinary document.
				using (FakturaFrm frm = new FakturaFrm(true, IdentDostawcy(dsDostawcyFaktury.Dostawcy.FindByPodmiotIdDostawcy(Module1.podmiot, vIdDostawcyFZ)), "", true))
				{
					frm.ShowDialog(this);
					await PobierzDostawcowFakturyZbiorcze();
					gridFakturyZbiorcze.Select(); // FakturyZbiorcze
					try
					{
						if (!string.IsNullOrWhiteSpace(frm.txtNazwa.Text))
						{
							gridFakturyZbiorcze._UstawNaWierszu("FakturaZbiorcza", frm.txtNazwa.Text);
						}
						else
						{
							gridFakturyZbiorcze.Row = wiersz;
						}
					}
					catch
					{
						try
						{
							gridFakturyZbiorcze.Row = wiersz;
						}
						catch
						{
							gridFakturyZbiorcze.Row = gridFakturyZbiorcze.Rows.Count - 1;
						}
					}
				}
			}
		}
		private async void ZmienDostBtn_Click(object sender, EventArgs e)
		{
			if (rbnDostawcy.Checked)
			{
				// Editing needs a current row; without one the method stops before opening a
				// dialog.
				if (gridDostawcy._BiezacyRekord == null)
				{
					MessageBox.Show("Wybierz dostawcę.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				int wiersz = gridDostawcy.Row;
				string dostawca = gridDostawcy._BiezacyRekord["IdDostawcy"].ToString();
				using (DodajDostawceFrm frm = new DodajDostawceFrm(false, dostawca))
				{
					frm.ShowDialog();
					await PobierzDostawcowFakturyZbiorcze();
					// The dialog may return a changed supplier id; the new id, or the old one when
					// it is blank, becomes vIdDostawcyFZ so the edited supplier is reselected
					// after the reload.
					if (!string.IsNullOrWhiteSpace(frm.idDostawcy))
					{
						vIdDostawcyFZ = frm.idDostawcy;
					}
					else
					{
						vIdDostawcyFZ = dostawca;
					}
				}
				try
				{
					gridDostawcy._UstawNaWierszu("IdDostawcy", vIdDostawcyFZ); // Dostawcy
				}
				catch
				{
					try
					{
						gridDostawcy.Row = wiersz;
					}
					catch
					{
						gridDostawcy.Row = gridDostawcy.Rows.Count - 1;
					}
				}
			}
			else
			{
				if (gridFakturyZbiorcze._BiezacyRekord == null)
				{
					MessageBox.Show("Wybierz fakturę.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// A regular invoice with the same number means this row is a plain invoice shown
				// as its own group, not a real collective invoice, so editing it here is refused.
				if (await Faktury.CzyIstnieje(IdentDostawcy(gridFakturyZbiorcze._BiezacyRekord), gridFakturyZbiorcze._BiezacyRekord["FakturaZbiorcza"].ToString()))
				{
					MessageBox.Show("To nie jest faktura zbiorcza do kilku dokumentów dostawy.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				
				int wiersz = gridFakturyZbiorcze.Row;
				using (FakturaFrm frm = new FakturaFrm(false, IdentDostawcy(gridFakturyZbiorcze._BiezacyRekord), gridFakturyZbiorcze._BiezacyRekord["FakturaZbiorcza"].ToString(), true))
				{
					frm.ShowDialog(this);
					await PobierzDostawcowFakturyZbiorcze();
					gridFakturyZbiorcze.Select(); // FakturyZbiorcze
					try
					{
						if (!string.IsNullOrWhiteSpace(frm.txtNazwa.Text))
						{
							gridFakturyZbiorcze._UstawNaWierszu("FakturaZbiorcza", frm.txtNazwa.Text);
						}
						else
						{
							gridFakturyZbiorcze.Row = wiersz;
						}
					}
					catch
					{
						try
						{
							gridFakturyZbiorcze.Row = wiersz;
						}
						catch
						{
							gridFakturyZbiorcze.Row = gridFakturyZbiorcze.Rows.Count - 1;
						}
					}
				}
				
			}
		}
		
		private async void chNetto_CheckedChanged(object sender, EventArgs e)
		{
			// A full reload swaps the net and gross columns and recomputes the turnover shares
			// used for the red marking.
			await PobierzDostawcowFakturyZbiorcze();
		}
		private async void datOD_ValueChanged(object sender, EventArgs e)
		{
			// The running task is stored so the Shown handler can wait for the first load started
			// from Load.
			await (pobieranie = PobierzDostawcowFakturyZbiorcze());
		}
		private async void datDO_ValueChanged(object sender, EventArgs e)
		{
			// Only the invoice query uses the end date; collective-invoice sums are always fetched
			// from datOD onwards without an upper limit.
			await PobierzDostawcowFakturyZbiorcze();
		}
		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private async void DodajFaktBtn_Click(object sender, EventArgs e)
		{
			await DodajZmienFakture(true);
		}
		private async void ZmienFaktBtn_Click(object sender, EventArgs e)
		{
			await DodajZmienFakture(false);
		}
		private async void gridFaktury_DoubleClick(object sender, EventArgs e)
		{
			await SzczegolyFaktury();
		}
		private async void btnSzczegoly_Click(object sender, EventArgs e)
		{
			await SzczegolyFaktury();
		}
		private async void btnDrukPZ_Click(object sender, EventArgs e)
		{
			await DrukPZ();
		}
		#endregion
		
		#region Metody pobierania danych
		// Pobiera wszystkich dostawców i faktury
		private async Task PobierzDostawcowFakturyZbiorcze()
		{
			// Dane pobierane przed czyszczeniem tabel: dalej nic nie czeka, więc nakładające się
			// odświeżenia nie mieszają wierszy.
			DostawcyDto[] dostawcy = await Dostawcy.DajWszystko();
			FakturyZbiorczeSumyDto[] zbiorcze = await FakturyZbiorcze.FakturyZbiorczeSumy_WystawioneOdDo(datOD.Value, DateTime.MaxValue, false);
			FakturySumyDto[] faktury = await Faktury.WszystkoISumy(datOD.Value, datDO.Value, !cbxPokazDatyNull.Checked);
			// The current supplier is remembered before the tables are cleared so the same
			// supplier can be reselected afterwards.
			if (rbnDostawcy.Checked && gridDostawcy._BiezacyRekord != null)
			{
				vIdDostawcyFZ = gridDostawcy._BiezacyRekord["IdDostawcy"].ToString();
			}
			// The Faktury table is cleared later, inside PobierzFaktury, after the parent tables
			// are refilled.
			dsDostawcyFaktury.Dostawcy.Clear();
			dsDostawcyFaktury.FakturyZbiorcze.Clear();
			// Pobierz z bazy wszystkie zdefiniowane rekordy Dostawcy - umieść w dataset'cie
			Pomoc.ConvertToDataSet(dostawcy, dsDostawcyFaktury, "Dostawcy");
			// Sumy pozycji grup liczy niżej program z pozycji faktur (BruttoPoz, NettoPoz).
			foreach (FakturyZbiorczeSumyDto z in zbiorcze)
			{
				// Position sums from the service are discarded; they are rebuilt from the loaded
				// documents further down.
				z.WartoscPoz = z.WartoscNettoPoz = 0;
			}
			Pomoc.ConvertToDataSet(zbiorcze, dsDostawcyFaktury, "FakturyZbiorcze");
			// PobierzObroty looks up the supplier row of every document, so documents under
			// "0BRAK" need this row when the service does not return it.
			if (dsDostawcyFaktury.Dostawcy.FindByPodmiotIdDostawcy(Module1.podmiot, "0BRAK") == null) // wirtualnego
			{
				dsDostawcyFaktury.Dostawcy.AddDostawcyRow(Module1.podmiot, "0BRAK", "Brak dostawcy", 0, 0, 0, 0, "", DateTime.Now);
			}
			if (!string.IsNullOrWhiteSpace(vIdDostawcyFZ))
			{
				// Apostrophes are doubled for the filter expression, so a supplier O'Neil becomes
				// 'O''Neil'. The text after IdDostawcy must stay identical to the suffix
				// cbxFiltr_CheckedChanged searches for and re-adds.
				bdsFakturyZbiorcze.Filter = "IdDostawcy='" + vIdDostawcyFZ.Replace("'", "''") + "' and (WskFaktZb=1 or FakturaZbiorcza='0BRAK')";
				bdsDostawcy.Filter = "IdDostawcy='" + vIdDostawcyFZ.Replace("'", "''") + "'";
			}
			if (chNetto.Checked == true)
			{
				gridDostawcy.Cols["WartoscBrutto"].Visible = false;
				gridDostawcy.Cols["WartoscNetto"].Visible = true;
				gridDostawcy.Cols["ProcentBrutto"].Visible = false;
				gridDostawcy.Cols["ProcentNetto"].Visible = true;
			}
			else
			{
				gridDostawcy.Cols["WartoscBrutto"].Visible = true;
				gridDostawcy.Cols["WartoscNetto"].Visible = false;
				gridDostawcy.Cols["ProcentBrutto"].Visible = true;
				gridDostawcy.Cols["ProcentNetto"].Visible = false;
			}
			// Order matters: PobierzObroty loads the documents and supplier totals,
			// Dopisz0BRAKDoFakturZbiorczych then gives unassigned documents a group, and only then
			// can the loop below add every document to a group's position sums.
			PobierzObroty(faktury);
			Dopisz0BRAKDoFakturZbiorczych();
			
			foreach (DSDostawcyFaktury.FakturyRow item in dsDostawcyFaktury.Faktury)
			{
				if (!item.IsFakturaZbiorczaNull())
				{
					DSDostawcyFaktury.FakturyZbiorczeRow row4dodania = dsDostawcyFaktury.FakturyZbiorcze.FindByPodmiotIdDostawcyFakturaZbiorcza(Module1.podmiot, item.IdDostawcy, item.FakturaZbiorcza);
					// Each document's position totals are added to its group, for example
					// documents of 100 and 50 gross give WartoscPoz 150, which the owner-draw
					// compares with the group's Wartosc.
					row4dodania.WartoscPoz = row4dodania.WartoscPoz + item.BruttoPoz;
					row4dodania.WartoscNettoPoz = row4dodania.WartoscNettoPoz + item.NettoPoz;
				}
			}
			if (rbnDostawcy.Checked)
			{
				gridDostawcy._WidocznyWierszFiltra = true;
			}
			if (rbnDostawcy.Checked)
			{
				if (!string.IsNullOrWhiteSpace(vIdDostawcyFZ))
				{
					// The remembered supplier is reselected after the tables were rebuilt.
					gridDostawcy._UstawNaWierszu("idDostawcy", vIdDostawcyFZ);
				}
			}
			else
			{
				gridDostawcy._UstawNaWierszu(0, true);
			}
			gridDostawcy.Focus(); // Dostawcy
		}
		
		private void PobierzObroty(FakturySumyDto[] faktury)
		{
			// stylPogrubiony must exist before PobierzFaktury runs, since the bold styles there
			// copy its font name.
			stylCzerwony = gridDostawcy.Styles.Add("stylCzerwony", gridDostawcy.Styles.Normal);
			stylCzerwony.ForeColor = Color.Red;
			stylNiebieski = gridDostawcy.Styles.Add("stylNiebieski", gridDostawcy.Styles.Normal);
			stylNiebieski.ForeColor = Color.Blue;
			stylZielony = gridDostawcy.Styles.Add("stylZielony", gridDostawcy.Styles.Normal);
			stylZielony.ForeColor = Color.Green;
			stylPogrubiony = gridDostawcy.Styles.Add("stylPogrubiony", gridDostawcy.Styles.Normal);
			stylPogrubiony.Font = new Font(stylPogrubiony.Font.Name, stylPogrubiony.Font.Size, FontStyle.Bold);
			
			PobierzFaktury(faktury);
			
			// Totals are added onto the values each supplier row was loaded with, and the share is
			// recomputed per document, so the last pass holds the full sum: net 25,000 against
			// KwotaCPV 100,000 gives ProcentNetto 25.
			foreach (DSDostawcyFaktury.FakturyRow item in dsDostawcyFaktury.Faktury)
			{
				DSDostawcyFaktury.DostawcyRow row4dodania = dsDostawcyFaktury.Dostawcy.FindByPodmiotIdDostawcy(Module1.podmiot, item.IdDostawcy);
				row4dodania.WartoscBrutto = row4dodania.WartoscBrutto + item.Wartosc;
				row4dodania.WartoscNetto = row4dodania.WartoscNetto + item.WartoscNetto;
				row4dodania.ProcentBrutto = (row4dodania.WartoscBrutto * 100) / Module1.KwotaCPV;
				row4dodania.ProcentNetto = (row4dodania.WartoscNetto * 100) / Module1.KwotaCPV;
			}
			gridFaktury._WidocznyWierszFiltra = true;
			// The first data row is selected only when the grid has rows beyond its two fixed
			// ones.
			if (gridFaktury.Rows.Count > gridFaktury.Rows.Fixed)
			{
				gridFaktury._BiezacyRekordIndeks = gridFaktury.Rows.Fixed; // Faktury
			}
			
		}
		
		private void Dopisz0BRAKDoFakturZbiorczych()
		{
			// Every document without a collective invoice gets one, so each appears under some
			// group in the collective view.
			foreach (DSDostawcyFaktury.FakturyRow item in dsDostawcyFaktury.Faktury)
			{
				if (item.IsFakturaZbiorczaNull())
				{
					// A zero-valued "0BRAK" placeholder document is left without a group.
					if (item.Faktura == "0BRAK" && item.Wartosc == 0)
					{
						;
					}
					else if (item.DokWZ == false) // W obiegu dokumentów wszystkie zwykłe faktury nie będą zbiorcze. Ale nie zawsze to prawda :)
					{
						// A plain invoice becomes its own group keyed by its number, with
						// WskFaktZb false so the default collective filter hides it. The document
						// is pointed at it only when the group is new; if a group with that number
						// already exists, the document stays unassigned.
						DSDostawcyFaktury.FakturyZbiorczeRow row4dodania = dsDostawcyFaktury.FakturyZbiorcze.FindByPodmiotIdDostawcyFakturaZbiorcza(Module1.podmiot, item.IdDostawcy, item.Faktura);
						if (row4dodania == null)
						{
							row4dodania = dsDostawcyFaktury.FakturyZbiorcze.NewFakturyZbiorczeRow();
							row4dodania.Podmiot = Module1.podmiot;
							row4dodania.IdentDostawcy = item.IdentDostawcy;
							row4dodania.IdDostawcy = item.IdDostawcy;
							row4dodania.FakturaZbiorcza = item.Faktura;
							if (item.IsDataWystawieniaNull())
							{
								row4dodania.SetDataWystawieniaNull();
							}
							else
							{
								row4dodania.DataWystawienia = item.DataWystawienia;
							}
							if (item.IsDataDostawyNull())
							{
								row4dodania.SetDataDostawyNull();
							}
							else
							{
								row4dodania.DataDostawy = item.DataDostawy;
							}
							row4dodania.Wartosc = item.Wartosc;
							row4dodania.WartoscNetto = item.WartoscNetto;
							row4dodania.WartoscVAT = item.WartoscVAT;
							row4dodania.Oper = "";
							row4dodania.WartoscNettoPoz = 0;
							row4dodania.WartoscPoz = 0;
							row4dodania.DataCzas = DateTime.Now;
							row4dodania.WskFaktZb = false;
							dsDostawcyFaktury.FakturyZbiorcze.AddFakturyZbiorczeRow(row4dodania);
							item.FakturaZbiorcza = item.Faktura;
						}
					}
					else // Dodajemy faktury wirtualne dla dostaw i wstawimy do tabeli FakturyZbiorcze, a dla faktur do "0BRAK"
					{
						// Delivery documents are pooled per supplier in a "0BRAK" group dated
						// datDO. The first document creates it with its own values; later ones add
						// theirs, so WZ documents of 100 and 50 make a pool of 150.
						DSDostawcyFaktury.FakturyZbiorczeRow row4dodania = dsDostawcyFaktury.FakturyZbiorcze.FindByPodmiotIdDostawcyFakturaZbiorcza(Module1.podmiot, item.IdDostawcy, "0BRAK");
						if (row4dodania == null)
						{
							dsDostawcyFaktury.FakturyZbiorcze.AddFakturyZbiorczeRow(Module1.podmiot, item.IdDostawcy, "0BRAK", datDO.Value.Date, datDO.Value.Date, item.Wartosc, item.WartoscNetto, item.WartoscVAT, "", DateTime.Today, 0, 0, false, 0, "", 0);
							item.FakturaZbiorcza = "0BRAK";
						}
						else
						{
							row4dodania.Wartosc += item.Wartosc;
							row4dodania.WartoscNetto += item.WartoscNetto;
							row4dodania.WartoscVAT += item.WartoscVAT;
							item.FakturaZbiorcza = "0BRAK";
						}
					}
				}
			}
			
		}
		
		private void PobierzFaktury(FakturySumyDto[] faktury)
		{
			// Styles are created on this refresh, F for gridFaktury and Z for gridFakturyZbiorcze,
			// matching what the owner-draw handlers of those grids pick.
			stylCzerwonyF = gridFaktury.Styles.Add("stylCzerwony", gridFaktury.Styles.Normal);
			stylCzerwonyF.ForeColor = Color.Red;
			stylCzerwonyF.BackColor = Color.White;
			stylCzerwonyFB = gridFaktury.Styles.Add("stylCzerwonyB", gridFaktury.Styles.Normal);
			stylCzerwonyFB.Font = new Font(stylPogrubiony.Font.Name, stylCzerwonyFB.Font.Size, FontStyle.Bold);
			stylCzerwonyFB.ForeColor = Color.Red;
			stylCzerwonyFB.BackColor = Color.LightGray;
			
			stylNiebieskiF = gridFaktury.Styles.Add("stylNiebieski", gridFaktury.Styles.Normal);
			stylNiebieskiF.ForeColor = Color.Blue;
			stylNiebieskiF.BackColor = Color.White;
			stylNiebieskiFB = gridFaktury.Styles.Add("stylNiebieskiB", gridFaktury.Styles.Normal);
			stylNiebieskiFB.Font = new Font(stylPogrubiony.Font.Name, stylNiebieskiFB.Font.Size, FontStyle.Bold);
			stylNiebieskiFB.ForeColor = Color.Blue;
			stylNiebieskiFB.BackColor = Color.LightGray;
			
			stylZielonyF = gridFaktury.Styles.Add("stylZielony", gridFaktury.Styles.Normal);
			stylZielonyF.ForeColor = Color.Green;
			stylZielonyF.BackColor = Color.White;
			stylZielonyFB = gridFaktury.Styles.Add("stylZielonyB", gridFaktury.Styles.Normal);
			stylZielonyFB.Font = new Font(stylPogrubiony.Font.Name, stylZielonyFB.Font.Size, FontStyle.Bold);
			stylZielonyFB.ForeColor = Color.Green;
			stylZielonyFB.BackColor = Color.LightGray;
			
			stylCzerwonyZ = gridFakturyZbiorcze.Styles.Add("stylCzerwony", gridFakturyZbiorcze.Styles.Normal);
			stylCzerwonyZ.ForeColor = Color.Red;
			stylCzerwonyZ.BackColor = Color.White;
			stylCzerwonyZB = gridFakturyZbiorcze.Styles.Add("stylCzerwonyB", gridFakturyZbiorcze.Styles.Normal);
			stylCzerwonyZB.Font = new Font(stylPogrubiony.Font.Name, stylCzerwonyZB.Font.Size, FontStyle.Bold);
			stylCzerwonyZB.ForeColor = Color.Red;
			stylCzerwonyZB.BackColor = Color.LightGray;
			
			stylNiebieskiZ = gridFakturyZbiorcze.Styles.Add("stylNiebieski", gridFakturyZbiorcze.Styles.Normal);
			stylNiebieskiZ.ForeColor = Color.Blue;
			stylNiebieskiZ.BackColor = Color.White;
			stylNiebieskiZB = gridFakturyZbiorcze.Styles.Add("stylNiebieskiB", gridFakturyZbiorcze.Styles.Normal);
			stylNiebieskiZB.Font = new Font(stylPogrubiony.Font.Name, stylNiebieskiZB.Font.Size, FontStyle.Bold);
			stylNiebieskiZB.ForeColor = Color.Blue;
			stylNiebieskiZB.BackColor = Color.LightGray;
			
			stylZielonyZ = gridFakturyZbiorcze.Styles.Add("stylZielony", gridFakturyZbiorcze.Styles.Normal);
			stylZielonyZ.ForeColor = Color.Green;
			stylZielonyZ.BackColor = Color.White;
			stylZielonyZB = gridFakturyZbiorcze.Styles.Add("stylZielonyB", gridFakturyZbiorcze.Styles.Normal);
			stylZielonyZB.Font = new Font(stylPogrubiony.Font.Name, stylZielonyZB.Font.Size, FontStyle.Bold);
			stylZielonyZB.ForeColor = Color.Green;
			stylZielonyZB.BackColor = Color.LightGray;
			
			// Faktury is refilled only here, after both parent tables were reloaded by the caller.
			dsDostawcyFaktury.Faktury.Clear();
			Pomoc.ConvertToDataSet(faktury, dsDostawcyFaktury, "Faktury");
			
			prgLoad.Visible = false;
		}
		#endregion
		#region Usuwanie
		private async Task UsunDostawce()
		{
			// Index -1 means no supplier row is selected.
			if (gridDostawcy._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono dostawcy", "Uwaga!");
				return;
			}
			var pIdDostawcy = gridDostawcy._BiezacyRekord["IdDostawcy"].ToString();
			// The virtual "0BRAK" and the INWENT entries are not real suppliers and can never be
			// deleted here.
			if (pIdDostawcy == "0BRAK" || pIdDostawcy == "INWENT(0)" || pIdDostawcy == "INWENT+")
			{
				OknaDialogowe.AsteriskSzablon("To nie jest dostawca!", "Uwaga!");
				return;
			}
			// A supplier with deliveries is refused before the user is even asked.
			if (await Dostawy.CzyIstniejeDlaDostawcy(IdentDostawcy(gridDostawcy._BiezacyRekord)) == true)
			{
				MessageBox.Show("Nie można usunąć dostawcy ponieważ przypisano dostawy temu dostawcy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (MessageBox.Show("Usunięcie dostawcy spowoduje usunięcie wszystkich faktur dla tego dostawcy. Na pewno usunąć dostawcę " + pIdDostawcy, "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			
			try
			{
				// The supplier is fetched by its id to get the object the delete call expects.
				DostawcyDto biezacy = await Dostawcy.DajObiektNazwa(pIdDostawcy);
				int wiersz = gridDostawcy.Row;
				await Dostawcy.Usun(biezacy);
				await PobierzDostawcowFakturyZbiorcze();
				try
				{
					// The old index may be past the end after the delete; the last row is then
					// selected.
					gridDostawcy.Row = wiersz;
				}
				catch
				{
					gridDostawcy.Row = gridDostawcy.Rows.Count - 1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Usunięcie nie powiodło się." + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private async Task UsunFaktureZbiorcza()
		{
			if (gridFakturyZbiorcze._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono dostawcy", "Uwaga!");
				return;
			}
			string pIdDostawcy = gridFakturyZbiorcze._BiezacyRekord["IdDostawcy"].ToString();
			int pIdentDostawcy = IdentDostawcy(gridFakturyZbiorcze._BiezacyRekord);
			string pFakturaZbiorcza = gridFakturyZbiorcze._BiezacyRekord["FakturaZbiorcza"].ToString();
			// Virtual suppliers and the "0BRAK" pool are not collective invoices and cannot be
			// removed.
			if (pIdDostawcy == "0BRAK" || pIdDostawcy == "INWENT(0)" || pIdDostawcy == "INWENT+" || pFakturaZbiorcza == "0BRAK")
			{
				OknaDialogowe.AsteriskSzablon("To nie jest faktura zbiorcza!", "Uwaga!");
				return;
			}
			
			// A regular invoice with this number means the row is a plain invoice acting as its
			// own group.
			if (await Faktury.CzyIstnieje(pIdentDostawcy, pFakturaZbiorcza))
			{
				MessageBox.Show("To nie jest faktura zbiorcza do kilku dokumentów dostawy.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			if (MessageBox.Show("Usunąć fakturę zbiorczą?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			
			FakturyDto[] fakturyDoUsuniecia = await Faktury.DoFakturyZbiorczej(pIdentDostawcy, pFakturaZbiorcza);
			int wiersz = gridFakturyZbiorcze.Row;
			// The invoices are detached first, then the group row is removed (the service has no
			// transaction across the calls).
			try
			{
				foreach (FakturyDto biezaca in fakturyDoUsuniecia)
				{
					// Each assigned document is detached and saved before the group row is
					// deleted, so no document points at a removed collective invoice.
					biezaca.FakturaZbiorcza = null;
					await Faktury.Modyfikuj(biezaca);
				}
				FakturyZbiorczeDto zb = await FakturyZbiorcze.DajObiekt(pIdentDostawcy, pFakturaZbiorcza);
				await FakturyZbiorcze.Usun(zb);
				await PobierzDostawcowFakturyZbiorcze();
				try
				{
					gridFakturyZbiorcze.Row = wiersz;
				}
				catch
				{
					gridFakturyZbiorcze.Row = gridFakturyZbiorcze.Rows.Count - 1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Usunięcie nie powiodło się." + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private async Task UsunFakture()
		{
			// The supplier comes from gridDostawcy and the document from gridFaktury, which lists
			// the documents of that supplier in the supplier view.
			string pIdDostawcy = gridDostawcy._BiezacyRekord["IdDostawcy"].ToString();
			string pIdFaktura = gridFaktury._BiezacyRekord["Faktura"].ToString();
			
			if (pIdDostawcy == "0BRAK" || pIdDostawcy == "INWENT(0)" || pIdDostawcy == "INWENT+")
			{
				MessageBox.Show("To nie jest dostawca", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (pIdFaktura == "0BRAK" || pIdFaktura == "INWENT(0)" || pIdFaktura == "INWENT+")
			{
				MessageBox.Show("To nie jest faktura", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// A document with deliveries attached is refused before confirmation.
			if (await Dostawy.CzyIstniejeDlaFaktury(pIdFaktura) == true)
			{
				MessageBox.Show("Nie można usunąć faktury ponieważ przypisano do niej dostawy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			if (MessageBox.Show("Na pewno usunąć fakturę " + pIdDostawcy + ": " + pIdFaktura, "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			
			try
			{
				// The document is looked up by the supplier key of its own row and its number.
				FakturyDto biezacy = await Faktury.DajObiekt(IdentDostawcy(gridFaktury._BiezacyRekord), pIdFaktura);
				int wiersz = gridDostawcy.Row;
				int wiersz2 = gridFaktury.Row;
				await Faktury.Usun(biezacy);
				await PobierzDostawcowFakturyZbiorcze();
				try
				{
					gridDostawcy.Row = wiersz;
				}
				catch
				{
					gridDostawcy.Row = gridDostawcy.Rows.Count - 1;
				}
				try
				{
					gridFaktury.Row = wiersz2;
				}
				catch
				{
					gridFaktury.Row = gridFaktury.Rows.Count - 1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Usunięcie nie powiodło się." + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		#region Dodawanie i edycja
		private async Task DodajZmienFakture(bool pNowaFaktura)
		{
			// The supplier under the cursor owns the new or edited document.
			string pIdDostawcy = gridDostawcy._BiezacyRekord["IdDostawcy"].ToString();
			string pFaktura = "";
			
			if (pIdDostawcy == "0BRAK" || pIdDostawcy == "INWENT(0)" || pIdDostawcy == "INWENT+")
			{
				MessageBox.Show("Wybierz dostawcę!", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (pNowaFaktura == false)
			{
				// Only editing reads the current document; for a new one pFaktura stays empty and
				// passes the check below.
				pFaktura = gridFaktury._BiezacyRekord["Faktura"].ToString();
			}
			
			// Placeholder numbers cannot be edited as documents.
			if (pFaktura == "0BRAK" || pFaktura == "INWENT(0)" || pFaktura == "INWENT+")
			{
				MessageBox.Show("To nie jest faktura", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			try
			{
				int wiersz = gridDostawcy.Row;
				int wiersz2 = gridFaktury.Row;
				using (FakturaFrm frm = new FakturaFrm(pNowaFaktura, IdentDostawcy(gridDostawcy._BiezacyRekord), pFaktura, false))
				{
					// The dialog result is not checked, so the data is reloaded and both grid rows
					// are restored even after a cancel.
					frm.ShowDialog();
					await PobierzDostawcowFakturyZbiorcze();
					try
					{
						gridDostawcy.Row = wiersz;
					}
					catch
					{
						gridDostawcy.Row = gridDostawcy.Rows.Count - 1;
					}
					try
					{
						gridFaktury.Row = wiersz2;
					}
					catch
					{
						gridFaktury.Row = gridFaktury.Rows.Count - 1;
					}
				}
			}
			catch (Exception ex)
			{
				OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
			}
		}
		#endregion
		#region Szczegóły
		private async Task SzczegolyFaktury()
		{
			string pIdDostawcy = gridDostawcy._BiezacyRekord["IdDostawcy"].ToString();
			string pFaktura = gridFaktury._BiezacyRekord["Faktura"].ToString();
			try
			{
				int wiersz = gridDostawcy.Row;
				int wiersz2 = gridFaktury.Row;
				// The positions dialog is opened for the supplier id and document number; a reload
				// follows because positions feed the totals compared in the owner-draw.
				using (PozycjeFakturFrm frm = new PozycjeFakturFrm(pIdDostawcy, pFaktura))
				{
					frm.ShowDialog();
					await PobierzDostawcowFakturyZbiorcze();
					try
					{
						gridDostawcy.Row = wiersz;
					}
					catch
					{
						gridDostawcy.Row = gridDostawcy.Rows.Count - 1;
					}
					try
					{
						gridFaktury.Row = wiersz2;
					}
					catch
					{
						gridFaktury.Row = gridFaktury.Rows.Count - 1;
					}
				}
			}
			catch (Exception ex)
			{
				OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
			}
		}
		#endregion
		#region Wydruki
		private async Task DrukPZ()
		{
			// Without a current document there is nothing to print.
			DataRow faktura = gridFaktury._BiezacyRekord;
			if (faktura == null)
			{
				MessageBox.Show("Wybierz fakturę.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// A PZ document is printed for the supplier key and number of the current document,
			// with this form as owner.
			await new CtrlRaporty(CtrlRaporty.DOKUMENT_PZ, IdentDostawcy(faktura), faktura["Faktura"].ToString(), cntrl.glownaCntrl).Drukuj(this);
		}
		#endregion
		#region Nowe faktury zbiorcze
		private void DostawcyFakturyZbiorcze()
		{
			// The two radio buttons form one pair, so FakturyZbiorcze checked means the collective
			// view and unchecked the supplier view.
			bool pFZ = rbnFakturyZbiorcze.Checked;
			gridFakturyZbiorcze.Visible = pFZ;
			gridDostawcy.Visible = !pFZ;
			btnDrukPZ.Visible = !pFZ;
			Frame2.Visible = !pFZ;
			datOD.Enabled = !pFZ;
			datDO.Enabled = !pFZ;
			chNetto.Visible = !pFZ;
			btnPrzydzialDoFaktZbiorczej.Visible = pFZ;
			// Filter and sort are cleared before bdsFaktury is rebound, so neither is applied to a
			// list from the other relation.
			bdsFaktury.Filter = "";
			bdsFaktury.Sort = "";
			
			if (rbnDostawcy.Checked)
			{
				Frame1.Text = "Dostawcy";
				bdsFaktury.DataSource = bdsDostawcy;
				bdsFaktury.DataMember = "Dostawcy_Faktury";
				panel6.Height = 32;
				// Sorting is set only when the current list supports it, which needs data under
				// the relation.
				if (bdsFaktury.SupportsSorting)
				{
					bdsFaktury.Sort = "DataWystawienia desc";
				}
				bdsDostawcy.Filter = "";
				bdsFakturyZbiorcze.Filter = "";
				if (!string.IsNullOrWhiteSpace(vIdDostawcyFZ))
				{
					gridDostawcy._UstawNaWierszu("idDostawcy", vIdDostawcyFZ);
				}
				cbxFiltr.Checked = false;
				cbxFiltr.Visible = false;
				// Documents without a delivery date are hidden unless cbxPokazDatyNull is ticked.
				bdsFaktury.Filter = cbxPokazDatyNull.Checked ? "" : "DataDostawy is not null";
			}
			else
			{
				// Unchecking here is not covered by przerwaniaWylaczone, so if the box was ticked
				// its handler starts another reload and view pass.
				cbxPokazDatyNull.Checked = false;
				Frame1.Text = "Faktury zbiorcze";
				// The collective view is limited to the supplier remembered in vIdDostawcyFZ. It
				// shows only real collective invoices plus the "0BRAK" pool.
				// cbxFiltr_CheckedChanged removes or restores the second condition.
				// Mono przenosi filtr bdsFaktury na jej nowe źródło, dopóki DataMember wskazuje
				// relację poprzedniego: podpięcie przed filtrami faktur zbiorczych.
				bdsFaktury.DataSource = bdsFakturyZbiorcze;
				bdsFaktury.DataMember = "FakturyZbiorcze_Faktury";
				// Both lists are narrowed to the remembered supplier; the quote doubling matches
				// the reload.
				bdsDostawcy.Filter = "IdDostawcy='" + vIdDostawcyFZ.Replace("'", "''") + "'";
				bdsFakturyZbiorcze.Filter = "IdDostawcy='" + vIdDostawcyFZ.Replace("'", "''") + "' and (WskFaktZb=1 or FakturaZbiorcza='0BRAK')";
				bdsFakturyZbiorcze.Sort = "DataWystawienia desc";
				// Mono nie odświeża faktur, gdy filtr nie zostawi żadnej faktury zbiorczej; bez nich
				// lista faktur jest pusta i nie da się jej sortować.
				bdsFakturyZbiorcze.ResetBindings(true);
				if (bdsFaktury.SupportsSorting)
				{
					bdsFaktury.Sort = "DataWystawienia desc";
				}
				gridFakturyZbiorcze.OriginalFilter = bdsFakturyZbiorcze.Filter;
				panel6.Height = 106;
				// Recomputes the total labels for the current group, since the cursor may not move
				// after rebinding.
				gridFakturyZbiorcze_RowColChange(null, null);
				bdsFakturyZbiorcze.Sort = "DataWystawienia desc";
				cbxFiltr.Visible = true;
				// The flag makes the handler ignore this uncheck, so no further reload starts from
				// inside the view pass.
				przerwaniaWylaczone = true;
				cbxPokazDatyNull.Checked = false;
				przerwaniaWylaczone = false;
			}
		}
		/// <summary>
		/// Sums the documents bdsFaktury lists for the current group and shows them in the labels.
		/// Gross turns red and net blue when they differ from the group's own values: Wartosc 500
		/// with documents 300 and 150 shows 450 in red.
		/// </summary>
		private void gridFakturyZbiorcze_RowColChange(object sender, EventArgs e)
		{
			decimal NettoPoz = 0;
			decimal BruttoPoz = 0;
			try
			{
				foreach (DataRowView rekord in bdsFaktury)
				{
					NettoPoz += decimal.Parse(rekord["WartoscNetto"].ToString());
					BruttoPoz += decimal.Parse(rekord["Wartosc"].ToString());
				}
				lblBrutto.Text = BruttoPoz.ToString("n2");
				lblNetto.Text = NettoPoz.ToString("n2");
				if (gridFakturyZbiorcze._BiezacyRekord != null && decimal.Parse(gridFakturyZbiorcze._BiezacyRekord["Wartosc"].ToString()) != BruttoPoz)
				{
					lblBrutto.ForeColor = Color.Red;
				}
				else
				{
					lblBrutto.ForeColor = Color.Black;
				}
				if (gridFakturyZbiorcze._BiezacyRekord != null && decimal.Parse(gridFakturyZbiorcze._BiezacyRekord["WartoscNetto"].ToString()) != NettoPoz)
				{
					lblNetto.ForeColor = Color.Blue;
				}
				else
				{
					lblNetto.ForeColor = Color.Black;
				}
			}
			catch (Exception)
			{
				// A value that does not parse resets both labels to zero; their colours are left
				// as they were.
				lblBrutto.Text = "0,00";
				lblNetto.Text = "0,00";
			}
			// Refresh repaints the labels at once rather than waiting for the next paint.
			lblBrutto.Refresh();
			lblNetto.Refresh();
		}
		/// <summary>
		/// Przydziela wybranej fakturze zbiorczej dokumenty WZ dostawcy z okresu, które nie mają
		/// jeszcze faktury zbiorczej (pula "0BRAK"); pyta, pokazując sumy już przydzielonych i nowych.
		/// </summary>
		private async void btnPrzydzialDoFaktZbiorczej_Click(object sender, EventArgs e)
		{
			DataRow zb = gridFakturyZbiorcze._BiezacyRekord;
			// Only a real collective invoice, with WskFaktZb true, can receive documents.
			if (zb == null || !(bool)zb["WskFaktZb"])
			{
				MessageBox.Show("Wybierz fakturę zbiorczą.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			int pIdentDostawcy = IdentDostawcy(zb);
			string pFakturaZbiorcza = zb["FakturaZbiorcza"].ToString();
			DataRow pula = dsDostawcyFaktury.FakturyZbiorcze.FindByPodmiotIdentDostawcyFakturaZbiorcza(Module1.podmiot, pIdentDostawcy, "0BRAK");
			// Free documents are the children of the supplier's "0BRAK" pool row, so only
			// documents loaded for the current period are offered.
			DataRow[] wolne = pula == null ? new DataRow[0] : pula.GetChildRows("FakturyZbiorcze_Faktury");
			if (wolne.Length == 0)
			{
				MessageBox.Show("Brak dokumentów WZ bez faktury zbiorczej w wybranym okresie.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			FakturyDto[] przydzielone = await Faktury.WZDoFakturyZbiorczej(pIdentDostawcy, pFakturaZbiorcza);
			// The question shows what is assigned already, from the service, and what would be
			// added: a pool of 100, 200 and 50 reads "(3) na 350.00 zł".
			if (MessageBox.Show("Faktura zbiorcza " + pFakturaZbiorcza + ": przydzielone dokumenty WZ " + przydzielone.Length + " na " + przydzielone.Sum(f => f.Wartosc).ToString("n2") + " zł." + Environment.NewLine
				+ "Przydzielić dokumenty WZ bez faktury zbiorczej (" + wolne.Length + ") na " + wolne.Sum(w => (decimal)w["Wartosc"]).ToString("n2") + " zł?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			try
			{
				foreach (DataRow w in wolne)
				{
					// Each document is fetched, pointed at the collective invoice and saved one by
					// one; an error part-way leaves those already saved assigned and reports the
					// message.
					FakturyDto biezaca = await Faktury.DajObiekt(pIdentDostawcy, w["Faktura"].ToString());
					biezaca.FakturaZbiorcza = pFakturaZbiorcza;
					await Faktury.Modyfikuj(biezaca);
				}
				await PobierzDostawcowFakturyZbiorcze();
				// After the reload the same collective invoice is selected again.
				gridFakturyZbiorcze._UstawNaWierszu("FakturaZbiorcza", pFakturaZbiorcza);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Przydział nie powiódł się." + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		private void cbxFiltr_CheckedChanged(object sender, EventArgs e)
		{
			string filtr = bdsFakturyZbiorcze.Filter;
			// The filter always begins with IdDostawcy=, so the suffix is found at a position
			// above zero or not at all.
			int pozycja = filtr.IndexOf(" and (WskFaktZb=1");
			if (cbxFiltr.Checked)
			{
				if (pozycja > 0)
				{
					// Cutting the suffix keeps only the supplier condition, so plain invoices
					// acting as their own group appear too.
					filtr = filtr.Substring(0, pozycja);
				}
			}
			else
			{
				// The suffix is re-added only when absent and a filter exists, so repeated toggles
				// never duplicate it.
				if (pozycja < 0 && filtr.Length > 0)
				{
					filtr = filtr + " and (WskFaktZb=1 or FakturaZbiorcza='0BRAK')";
				}
			}
			bdsFakturyZbiorcze.Filter = filtr;
		}
		/// <summary>
		/// Supplier id shared by both views and by the reload; an empty string means none is chosen
		/// and no filter is applied.
		/// </summary>
		private string vIdDostawcyFZ = "";
		// Pobieranie danych po zmianie datOD (pierwsze w Load).
		private Task pobieranie = Task.CompletedTask;
		// Klucz dostawcy (IdentDostawcy) wiersza; 0 dla wirtualnego "0BRAK" bez klucza.
		private static int IdentDostawcy(DataRow pRekord) => pRekord["IdentDostawcy"] as int? ?? 0;
		private async void cbxPokazDatyNull_CheckedChanged(object sender, EventArgs e)
		{
			// Set during the view pass, which unchecks the box itself.
			if (przerwaniaWylaczone)
			{
				return;
			}
			// Pełne odświeżenie (obroty dostawców, grupy faktur) i filtr faktur bez daty dostawy.
			await PobierzDostawcowFakturyZbiorcze();
			// The view pass reapplies the delivery-date filter on bdsFaktury to match the new
			// state of the box.
			DostawcyFakturyZbiorcze();
		}	
	}
}
