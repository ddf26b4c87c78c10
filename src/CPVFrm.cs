/*
 * Shows CPV categories and their products in a tree, with turnover for a date range. It also lets
 * the user add, edit and delete categories and assign products to them or remove them. Node names
 * carry the node's kind: names starting with "k" are categories, and any other name is a product
 * whose id follows the first character. The Shown handler sets the date range, has the controller
 * fill the tree, and then refreshes turnover. Most edit actions and every change of the netto box
 * or the dates call ZaktualizujObrotyCPV again with the current filter values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ObiadekKlasyDto;
using Narzedzia;
using Infralib;
using System.Threading.Tasks;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
	public class CPVFrm  :Form
	{
		public bool Zmodyfikowano;
		/// <summary>
		/// Controller passed in by the constructor, used both to load the tree and to recalculate
		/// turnover on it.
		/// </summary>
		private ProduktyCntrl cntrl;
		
		internal CPVFrm(ProduktyCntrl pCntrl)
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			cntrl = pCntrl;
		}
		
		private async void CPVFrm_Shown(System.Object eventSender, System.EventArgs eventArgs)
		{
			// The default range runs from the first of January of the current year to today; on 15
			// March it becomes 1 January to 15 March.
			datOD.Value = new DateTime(DateTime.Today.Year, 1, 1);
			datDO.Value = DateTime.Today;
			// Loading must finish before the turnover update, because the update works on the
			// nodes this call puts into treeCPV.
			await cntrl.PobierzDaneCPV(prgLaduj, treeCPV);
			await cntrl.ZaktualizujObrotyCPV(treeCPV, chNetto.Checked, datOD.Value.Date, datDO.Value.Date);
		}

		#region Kod generowany przez Projektanta formularzy systemu Windows 

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		//Wymagane przez Projektanta formularzy systemu Windows
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.CheckBox chNetto;
		private System.Windows.Forms.DateTimePicker datDO;
		private System.Windows.Forms.DateTimePicker datOD;
		public System.Windows.Forms.GroupBox Frame2;
		public System.Windows.Forms.Button btnPrzydziel;
		private System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.Button btnUsunPrzydzial;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button btnZamknij;
		public System.Windows.Forms.GroupBox Frame1;
		public System.Windows.Forms.Button btnZmien;
		public System.Windows.Forms.Button btnDodaj;
		public System.Windows.Forms.Button btnUsun;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.ImageList ImageList1;
		public System.Windows.Forms.ProgressBar prgLaduj;
		public System.Windows.Forms.TreeView treeCPV;
		//UWAGA: następująca procedura jest wymagana przez Projektanta formularzy systemu Windows
		//Może być modyfikowana przy użyciu Projektanta formularzy systemu Windows. 
		//Nie należy modyfikować przy użyciu edytora kodu.
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPVFrm));
			this.chNetto = new System.Windows.Forms.CheckBox();
			this.datDO = new System.Windows.Forms.DateTimePicker();
			this.datOD = new System.Windows.Forms.DateTimePicker();
			this.Frame2 = new System.Windows.Forms.GroupBox();
			this.btnPrzydziel = new System.Windows.Forms.Button();
			this.btnUsunPrzydzial = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnZamknij = new System.Windows.Forms.Button();
			this.Frame1 = new System.Windows.Forms.GroupBox();
			this.btnZmien = new System.Windows.Forms.Button();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.btnUsun = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.prgLaduj = new System.Windows.Forms.ProgressBar();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.treeCPV = new System.Windows.Forms.TreeView();
			this.Frame2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.Frame1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chNetto
			// 
			this.chNetto.AutoSize = true;
			this.chNetto.BackColor = System.Drawing.SystemColors.Control;
			this.chNetto.Checked = true;
			this.chNetto.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.chNetto.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chNetto.Location = new System.Drawing.Point(108, 24);
			this.chNetto.Name = "chNetto";
			this.chNetto.Size = new System.Drawing.Size(109, 22);
			this.chNetto.TabIndex = 14;
			this.chNetto.Text = "Obroty netto";
			this.chNetto.UseVisualStyleBackColor = false;
			this.chNetto.CheckedChanged += new System.EventHandler(this.chNetto_CheckedChanged);
			// 
			// datDO
			// 
			this.datDO.Location = new System.Drawing.Point(299, 59);
			this.datDO.Margin = new System.Windows.Forms.Padding(4);
			this.datDO.Name = "datDO";
			this.datDO.Size = new System.Drawing.Size(184, 24);
			this.datDO.TabIndex = 25;
			this.datDO.ValueChanged += new System.EventHandler(this.datDO_ValueChanged);
			// 
			// datOD
			// 
			this.datOD.Location = new System.Drawing.Point(300, 23);
			this.datOD.Margin = new System.Windows.Forms.Padding(4);
			this.datOD.Name = "datOD";
			this.datOD.Size = new System.Drawing.Size(184, 24);
			this.datOD.TabIndex = 24;
			this.datOD.ValueChanged += new System.EventHandler(this.datOD_ValueChanged);
			// 
			// Frame2
			// 
			this.Frame2.BackColor = System.Drawing.Color.LightCyan;
			this.Frame2.Controls.Add(this.btnPrzydziel);
			this.Frame2.Controls.Add(this.btnUsunPrzydzial);
			this.Frame2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame2.Location = new System.Drawing.Point(511, 3);
			this.Frame2.Name = "Frame2";
			this.Frame2.Size = new System.Drawing.Size(216, 90);
			this.Frame2.TabIndex = 23;
			this.Frame2.TabStop = false;
			this.Frame2.Text = "Przydział do kategorii";
			// 
			// btnPrzydziel
			// 
			this.btnPrzydziel.BackColor = System.Drawing.SystemColors.Control;
			this.btnPrzydziel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.btnPrzydziel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnPrzydziel.Image = (System.Drawing.Image)resources.GetObject("btnPrzydziel.Image");
			this.btnPrzydziel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrzydziel.Location = new System.Drawing.Point(43, 19);
			this.btnPrzydziel.Name = "btnPrzydziel";
			this.btnPrzydziel.Size = new System.Drawing.Size(156, 30);
			this.btnPrzydziel.TabIndex = 13;
			this.btnPrzydziel.Text = "Przydziel        ";
			this.btnPrzydziel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnPrzydziel, "Przydziel do kategorii");
			this.btnPrzydziel.UseVisualStyleBackColor = false;
			this.btnPrzydziel.Click += new System.EventHandler(this.btnPrzydziel_Click);
			// 
			// btnUsunPrzydzial
			// 
			this.btnUsunPrzydzial.BackColor = System.Drawing.SystemColors.Control;
			this.btnUsunPrzydzial.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.btnUsunPrzydzial.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUsunPrzydzial.Image = (System.Drawing.Image)resources.GetObject("btnUsunPrzydzial.Image");
			this.btnUsunPrzydzial.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUsunPrzydzial.Location = new System.Drawing.Point(43, 55);
			this.btnUsunPrzydzial.Name = "btnUsunPrzydzial";
			this.btnUsunPrzydzial.Size = new System.Drawing.Size(156, 30);
			this.btnUsunPrzydzial.TabIndex = 12;
			this.btnUsunPrzydzial.Text = "Usuń przydział";
			this.btnUsunPrzydzial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnUsunPrzydzial, "Usnuń wybrane przydziały");
			this.btnUsunPrzydzial.UseVisualStyleBackColor = false;
			this.btnUsunPrzydzial.Click += new System.EventHandler(this.btnUsunPrzydzial_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LightCyan;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.datDO);
			this.panel1.Controls.Add(this.datOD);
			this.panel1.Controls.Add(this.Frame2);
			this.panel1.Controls.Add(this.btnZamknij);
			this.panel1.Controls.Add(this.Frame1);
			this.panel1.Controls.Add(this.Label1);
			this.panel1.Controls.Add(this.Label2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 559);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(863, 100);
			this.panel1.TabIndex = 24;
			// 
			// btnZamknij
			// 
			this.btnZamknij.BackColor = System.Drawing.SystemColors.Control;
			this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnZamknij.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.btnZamknij.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnZamknij.Image = (System.Drawing.Image)resources.GetObject("btnZamknij.Image");
			this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnZamknij.Location = new System.Drawing.Point(750, 58);
			this.btnZamknij.Name = "btnZamknij";
			this.btnZamknij.Size = new System.Drawing.Size(100, 30);
			this.btnZamknij.TabIndex = 14;
			this.btnZamknij.Text = "Zamknij";
			this.btnZamknij.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnZamknij, "Zamknij okno");
			this.btnZamknij.UseVisualStyleBackColor = false;
			this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
			// 
			// Frame1
			// 
			this.Frame1.BackColor = System.Drawing.Color.LightCyan;
			this.Frame1.Controls.Add(this.chNetto);
			this.Frame1.Controls.Add(this.btnZmien);
			this.Frame1.Controls.Add(this.btnDodaj);
			this.Frame1.Controls.Add(this.btnUsun);
			this.Frame1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame1.Location = new System.Drawing.Point(4, 3);
			this.Frame1.Name = "Frame1";
			this.Frame1.Size = new System.Drawing.Size(234, 90);
			this.Frame1.TabIndex = 20;
			this.Frame1.TabStop = false;
			this.Frame1.Text = "Kategorie CPV";
			// 
			// btnZmien
			// 
			this.btnZmien.BackColor = System.Drawing.SystemColors.Control;
			this.btnZmien.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.btnZmien.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnZmien.Image = (System.Drawing.Image)resources.GetObject("btnZmien.Image");
			this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnZmien.Location = new System.Drawing.Point(107, 55);
			this.btnZmien.Name = "btnZmien";
			this.btnZmien.Size = new System.Drawing.Size(106, 31);
			this.btnZmien.TabIndex = 10;
			this.btnZmien.Text = "Edytuj";
			this.btnZmien.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnZmien, "Zmień kategorię");
			this.btnZmien.UseVisualStyleBackColor = false;
			this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
			// 
			// btnDodaj
			// 
			this.btnDodaj.BackColor = System.Drawing.SystemColors.Control;
			this.btnDodaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.btnDodaj.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDodaj.Image = (System.Drawing.Image)resources.GetObject("btnDodaj.Image");
			this.btnDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDodaj.Location = new System.Drawing.Point(20, 19);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(81, 30);
			this.btnDodaj.TabIndex = 9;
			this.btnDodaj.Text = "Dodaj";
			this.btnDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnDodaj, "Dodaj kategorię");
			this.btnDodaj.UseVisualStyleBackColor = false;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			// 
			// btnUsun
			// 
			this.btnUsun.BackColor = System.Drawing.SystemColors.Control;
			this.btnUsun.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.btnUsun.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUsun.Image = (System.Drawing.Image)resources.GetObject("btnUsun.Image");
			this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUsun.Location = new System.Drawing.Point(20, 55);
			this.btnUsun.Name = "btnUsun";
			this.btnUsun.Size = new System.Drawing.Size(81, 31);
			this.btnUsun.TabIndex = 8;
			this.btnUsun.Text = "Usuń";
			this.btnUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnUsun, "Usuń kategorię");
			this.btnUsun.UseVisualStyleBackColor = false;
			this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(260, 28);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(32, 18);
			this.Label1.TabIndex = 18;
			this.Label1.Text = "Od:";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(260, 64);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(32, 18);
			this.Label2.TabIndex = 17;
			this.Label2.Text = "Do:";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ImageList1
			// 
			this.ImageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
			this.ImageList1.TransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
			this.ImageList1.Images.SetKeyName(0, "PustaIcona");
			this.ImageList1.Images.SetKeyName(1, "chck");
			// 
			// prgLaduj
			// 
			this.prgLaduj.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.prgLaduj.Location = new System.Drawing.Point(0, 549);
			this.prgLaduj.Name = "prgLaduj";
			this.prgLaduj.Size = new System.Drawing.Size(863, 10);
			this.prgLaduj.TabIndex = 23;
			this.prgLaduj.Visible = false;
			// 
			// treeCPV
			// 
			this.treeCPV.BackColor = System.Drawing.SystemColors.Window;
			this.treeCPV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeCPV.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.treeCPV.ForeColor = System.Drawing.SystemColors.WindowText;
			this.treeCPV.FullRowSelect = true;
			this.treeCPV.HideSelection = false;
			this.treeCPV.HotTracking = true;
			this.treeCPV.ImageIndex = 0;
			this.treeCPV.ImageList = this.ImageList1;
			this.treeCPV.Location = new System.Drawing.Point(0, 0);
			this.treeCPV.Name = "treeCPV";
			this.treeCPV.SelectedImageIndex = 0;
			this.treeCPV.Size = new System.Drawing.Size(863, 549);
			this.treeCPV.TabIndex = 22;
			this.treeCPV.DoubleClick += new System.EventHandler(this.treeCPV_DoubleClick);
			// 
			// CPVFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnZamknij;
			this.ClientSize = new System.Drawing.Size(863, 659);
			this.Controls.Add(this.treeCPV);
			this.Controls.Add(this.prgLaduj);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(238)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CPVFrm";
			this.Text = "Kategorie CPV";
			this.Shown += new System.EventHandler(this.CPVFrm_Shown);
			this.Frame2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.Frame1.ResumeLayout(false);
			this.Frame1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// btnZamknij is also the form's CancelButton, so Escape closes the window through the same
		/// path.
		/// </summary>
		private void btnZamknij_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.Close();
		}
		
		/// <summary>
		/// Double-click toggles a product's mark; UsunPrzydzial later collects the marked products
		/// for unassignment.
		/// </summary>
		private void treeCPV_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
		{
			string k = "";
			TreeNode n = new TreeNode();
			
			if (treeCPV.GetNodeCount(true) == 0)
				return ;
			
			n = treeCPV.SelectedNode;
			// The first character of the node name tells categories ("k") from products, and only
			// products can be marked.
			k = n.Name.Substring(0, 1);
			if (k != "k")
			{
				// Image 1 is the "chck" mark and 0 the empty icon. Both ImageIndex and
				// SelectedImageIndex are set so the mark stays visible while the node is selected.
				if (n.ImageIndex > 0)
				{
					n.ImageIndex = 0;
					n.SelectedImageIndex = 0;
				}
				else
				{
					n.ImageIndex = 1;
					n.SelectedImageIndex = 1;
				}
			}
		}
		
		/// <summary>
		/// The netto box and both date pickers share this refresh, always passing the whole current
		/// filter rather than only the value that changed.
		/// </summary>
		private async void chNetto_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			await cntrl.ZaktualizujObrotyCPV(treeCPV, chNetto.Checked, datOD.Value.Date, datDO.Value.Date);
		}
		
		private async void btnDodaj_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			await DodajKategorie();
		}
		
		private async Task DodajKategorie()
		{
			string k = "";
			
			if (treeCPV.SelectedNode != null)
			{
				k = treeCPV.SelectedNode.Name;
			}
			else
			{
				k = "";
			}
			// If a product is selected, the selection moves to its parent category before the
			// dialog opens, so CPVKatFrm sees a category as the selected node.
			if (!string.IsNullOrWhiteSpace(k) && k.Substring(0, Math.Min(1, k.Length)) != "k")
			{
				treeCPV.SelectedNode = treeCPV.SelectedNode.Parent;
			}
			// Adding passes true to CPVKatFrm and editing passes false. ShowDialog blocks until
			// the dialog closes, and then turnover is refreshed.
			using (var frm = new CPVKatFrm(true, treeCPV))
			{
				frm.ShowDialog();
			}
			await cntrl.ZaktualizujObrotyCPV(treeCPV, chNetto.Checked, datOD.Value.Date, datDO.Value.Date);
		}
		
		private async void btnUsun_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			await UsunKategorie();
		}
		
		private async Task UsunKategorie()
		{
			string k = "";
			
			if (treeCPV.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;				
			}
			
			k = treeCPV.SelectedNode.Name;
			
			if (k.Substring(0, 1) != "k")
			{
				MessageBox.Show("Proszę wybrać kategorię", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;
			}
			
			if (MessageBox.Show("Usunięcie katagorii spowoduje usunięcie wszystkich przydziałów do tej kategorii. Czy na pewno usunąć wybraną kategorię?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return ;
			
			// Strips the leading "k" to get the category code, so "k1234" gives "1234"; Math.Max
			// keeps the length from going negative.
			k = k.Substring(1, Math.Max(k.Length - 1, 0));
			// Product assignments to the code are cleared first, then the category record is
			// fetched and deleted, and only then is its node removed from the tree.
			await Produkty.UsunCPV(k);

			KategorieCPVDto dto = await KategorieCPV.DajObiekt(k);
			await KategorieCPV.Usun(dto);

			treeCPV.Nodes.Remove(treeCPV.SelectedNode);
		}
		
		private async void btnZmien_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			await ZmienKategorie();
		}
		
		private async Task ZmienKategorie()
		{
			string k = "";
			
			if (treeCPV.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;
			}
			
			k = treeCPV.SelectedNode.Name;
			
			if (k.Substring(0, 1) != "k")
			{
				MessageBox.Show("Wybierz kategorię!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;
			}
			
			using (var frm = new CPVKatFrm(false, treeCPV))
			{
				frm.ShowDialog();
			}
			await cntrl.ZaktualizujObrotyCPV(treeCPV, chNetto.Checked, datOD.Value.Date, datDO.Value.Date);
		}
		
		private async void btnUsunPrzydzial_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			await UsunPrzydzial();
		}
		
		private async Task UsunPrzydzial()
		{			
			if (treeCPV.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;
			}
			
			int l = 0;
			
			// Counting looks only two levels deep, at top-level categories and their direct child
			// products.
			foreach (TreeNode kategoria in treeCPV.Nodes)
			{
				foreach (TreeNode ll in kategoria.Nodes)
				{
					if (ll.ImageIndex > 0)
						l++;
				}
			}
			
			if (l == 0)
			{
				MessageBox.Show("Zaznacz (poprzez podwójne kliknięcie) produkty które mają być usunięte z kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;
			}
			
			if (MessageBox.Show("Na pewno usunąć " + l.ToString() + " produktów z kategorii?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return ;
			
			int s = treeCPV.Nodes.Count;
			int ii = -1;
			
			// Both loops run backwards so that removing a node does not shift the indexes still to
			// be visited. s is reused for each category's child count.
			for (ii = s - 1; ii >= 0; ii--)
			{
				TreeNode kategoria = treeCPV.Nodes[ii];			
				s = kategoria.Nodes.Count;
				int i = -1;
				
				for (i = s - 1; i >= 0; i--)
				{
					TreeNode n = kategoria.Nodes[i];
					if (n.ImageIndex > 0)
					{
						// The product id is the node name without its first character. The
						// product's NrCpv is cleared and saved before its node is removed.
						ProduktyDto produkt = await Produkty.DajObiekt(System.Int32.Parse(n.Name.Substring(1)));
						produkt.NrCpv = null;
						await Produkty.Modyfikuj(produkt);
						
						// The category's icon and colour are reset, and its text is cut to its
						// first 62 characters.
						kategoria.ImageIndex = 0;
						kategoria.ForeColor = System.Drawing.Color.Black;
						kategoria.Text = n.Parent.Text.Substring(0, 62);
						
						kategoria.Nodes.Remove(n);
					}
				}
			}
			
			await cntrl.ZaktualizujObrotyCPV(treeCPV, chNetto.Checked, datOD.Value.Date, datDO.Value.Date);
		}
		
		private async void datOD_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			await cntrl.ZaktualizujObrotyCPV(treeCPV, chNetto.Checked, datOD.Value.Date, datDO.Value.Date);
		}
		
		private async void datDO_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			await cntrl.ZaktualizujObrotyCPV(treeCPV, chNetto.Checked, datOD.Value.Date, datDO.Value.Date);
		}
		
		private async void btnPrzydziel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			await PrzydzielProdukty();
		}
		
		private async Task PrzydzielProdukty()
		{
			string k = "";
			
			if (treeCPV.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;
			}
			
			k = treeCPV.SelectedNode.Name.Substring(0, 1);
			
			if (k != "k")
			{
				MessageBox.Show("Wybierz kategorię!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;
			}
			
			// The character at index 4 of the name decides the level: for "k12300000" it is "0",
			// so the assignment is refused as a three-character category.
			if (treeCPV.SelectedNode.Name.Substring(4, 1) == "0")
			{
				MessageBox.Show("Przydział do kategorii 3 znakowej jest zabroniony", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;
			}
			
			// CPVProduktyFrm receives the tree with the chosen category selected, and turnover is
			// refreshed after it closes.
			using (var frm = new CPVProduktyFrm(treeCPV))
			{
				frm.ShowDialog();
			}
			await cntrl.ZaktualizujObrotyCPV(treeCPV, chNetto.Checked, datOD.Value.Date, datDO.Value.Date);
		}
	}
}
