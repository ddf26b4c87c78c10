/*
 * A Windows Forms window that shows UmowyRamoweDto records for a chosen date range as a tree, with
 * one level of child nodes per record, and runs add, edit, delete, assign and unassign actions on
 * them. PobierzDane rebuilds the whole tree from the API. Most actions finish by calling it, so
 * the tree is always reloaded rather than patched. Node names carry a one-letter prefix ("k" for
 * top-level, "p" for child) that the handlers check and strip to get ids. A semaphore queues
 * reloads, and the start flag stops the date pickers from reloading while Shown sets them.
 */
using ObiadekKlasyDto.Klient;
using Narzedzia;
using Obiadek43;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System;
using System.Threading.Tasks;
using System.Drawing;

namespace Obiadek43
{

	public class UmowyRamoweFrm : Form
	{
		/// <summary>
		/// Set by the constructor; after a load and after an edit, ZaktualizujObroty is called on
		/// it with the tree and the date range.
		/// </summary>
		private ProduktyCntrl cntrl;
		/// <summary>
		/// True only while Shown assigns both pickers, so their ValueChanged handlers skip
		/// reloading and a single load follows.
		/// </summary>
		private bool start = false;
		/// <summary>
		/// Lets one PobierzDane run at a time, so reloads for quick date changes do not interleave.
		/// </summary>
		private readonly System.Threading.SemaphoreSlim pobieranie = new System.Threading.SemaphoreSlim(1, 1);

#region "Windows Form Designer generated code "

		internal UmowyRamoweFrm(ProduktyCntrl pCntrl) : base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			cntrl = pCntrl;
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private IContainer components = null;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.TreeView tree;
		public System.Windows.Forms.ImageList ImageList1;
		public System.Windows.Forms.Button btnZamknij;
		public System.Windows.Forms.ProgressBar prgLaduj;
		public System.Windows.Forms.Button btnUsunPrzydzial;
		public System.Windows.Forms.Button btnPrzydziel;
		public System.Windows.Forms.GroupBox Frame2;
		public System.Windows.Forms.Button btnDodaj;
		public System.Windows.Forms.Button btnZmien;
		public System.Windows.Forms.GroupBox Frame1;

		public System.Windows.Forms.Button btnUsun;
		private Panel panel1;
		private DateTimePicker datDO;
		private DateTimePicker datOD;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UmowyRamoweFrm));
			datDO = new DateTimePicker();
			datOD = new DateTimePicker();
			Label1 = new System.Windows.Forms.Label();
			Label2 = new System.Windows.Forms.Label();
			tree = new System.Windows.Forms.TreeView();
			ImageList1 = new System.Windows.Forms.ImageList(components);
			btnZamknij = new System.Windows.Forms.Button();
			prgLaduj = new System.Windows.Forms.ProgressBar();
			btnUsunPrzydzial = new System.Windows.Forms.Button();
			btnPrzydziel = new System.Windows.Forms.Button();
			Frame2 = new System.Windows.Forms.GroupBox();
			btnDodaj = new System.Windows.Forms.Button();
			btnZmien = new System.Windows.Forms.Button();
			panel1 = new Panel();
			Frame1 = new System.Windows.Forms.GroupBox();
			btnUsun = new System.Windows.Forms.Button();
			Frame2.SuspendLayout();
			panel1.SuspendLayout();
			Frame1.SuspendLayout();
			SuspendLayout();
			//
			// datDO
			//
			datDO.Location = new Point(318, 45);
			datDO.Margin = new Padding(4);
			datDO.Name = "datDO";
			datDO.Size = new Size(184, 24);
			datDO.TabIndex = 27;
			datDO.Value = new DateTime(2016, 8, 11, 21, 56, 16, 0);
			datDO.ValueChanged += datDO_ValueChanged;
			//
			// datOD
			//
			datOD.Location = new Point(318, 13);
			datOD.Margin = new Padding(4);
			datOD.Name = "datOD";
			datOD.Size = new Size(184, 24);
			datOD.TabIndex = 26;
			datOD.ValueChanged += datOD_ValueChanged;
			//
			// Label1
			//
			Label1.AutoSize = true;
			Label1.BackColor = SystemColors.Control;
			Label1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			Label1.ForeColor = SystemColors.ControlText;
			Label1.Location = new Point(283, 18);
			Label1.Name = "Label1";
			Label1.Size = new Size(28, 18);
			Label1.TabIndex = 21;
			Label1.Text = "Od";
			//
			// Label2
			//
			Label2.AutoSize = true;
			Label2.BackColor = SystemColors.Control;
			Label2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			Label2.ForeColor = SystemColors.ControlText;
			Label2.Location = new Point(283, 50);
			Label2.Name = "Label2";
			Label2.Size = new Size(28, 18);
			Label2.TabIndex = 22;
			Label2.Text = "Do";
			//
			// tree
			//
			tree.BackColor = SystemColors.Window;
			tree.Dock = DockStyle.Fill;
			tree.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			tree.ForeColor = SystemColors.WindowText;
			tree.FullRowSelect = true;
			tree.HideSelection = false;
			tree.HotTracking = true;
			tree.ImageIndex = 0;
			tree.ImageList = ImageList1;
			tree.Location = new Point(0, 0);
			tree.Name = "tree";
			tree.SelectedImageIndex = 0;
			tree.Size = new Size(925, 441);
			tree.TabIndex = 25;
			tree.DoubleClick += tree_DoubleClick;
			//
			// ImageList1
			//
			ImageList1.ImageStream = (ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
			ImageList1.TransparentColor = Color.FromArgb(192, 192, 192);
			ImageList1.Images.SetKeyName(0, "PustaIcona.bmp");
			ImageList1.Images.SetKeyName(1, "chck");
			ImageList1.Images.SetKeyName(2, "");
			//
			// btnZamknij
			//
			btnZamknij.BackColor = SystemColors.Control;
			btnZamknij.DialogResult = DialogResult.Cancel;
			btnZamknij.ForeColor = SystemColors.ControlText;
			btnZamknij.Image = (Image)resources.GetObject("btnZamknij.Image");
			btnZamknij.ImageAlign = ContentAlignment.MiddleLeft;
			btnZamknij.Location = new Point(817, 29);
			btnZamknij.Name = "btnZamknij";
			btnZamknij.Size = new Size(92, 31);
			btnZamknij.TabIndex = 16;
			btnZamknij.Text = "Zamknij";
			btnZamknij.TextAlign = ContentAlignment.MiddleRight;
			btnZamknij.UseVisualStyleBackColor = false;
			btnZamknij.Click += btnZamknij_Click;
			//
			// prgLaduj
			//
			prgLaduj.Dock = DockStyle.Bottom;
			prgLaduj.Location = new Point(0, 441);
			prgLaduj.Name = "prgLaduj";
			prgLaduj.Size = new Size(925, 9);
			prgLaduj.TabIndex = 24;
			prgLaduj.Visible = false;
			//
			// btnUsunPrzydzial
			//
			btnUsunPrzydzial.BackColor = SystemColors.Control;
			btnUsunPrzydzial.ForeColor = SystemColors.ControlText;
			btnUsunPrzydzial.Image = (Image)resources.GetObject("btnUsunPrzydzial.Image");
			btnUsunPrzydzial.ImageAlign = ContentAlignment.MiddleLeft;
			btnUsunPrzydzial.Location = new Point(119, 26);
			btnUsunPrzydzial.Name = "btnUsunPrzydzial";
			btnUsunPrzydzial.Size = new Size(130, 30);
			btnUsunPrzydzial.TabIndex = 2;
			btnUsunPrzydzial.Text = "Usuń przydział";
			btnUsunPrzydzial.TextAlign = ContentAlignment.MiddleRight;
			btnUsunPrzydzial.UseVisualStyleBackColor = false;
			btnUsunPrzydzial.Click += btnUsunPrzydzial_Click;
			//
			// btnPrzydziel
			//
			btnPrzydziel.BackColor = SystemColors.Control;
			btnPrzydziel.ForeColor = SystemColors.ControlText;
			btnPrzydziel.Image = (Image)resources.GetObject("btnPrzydziel.Image");
			btnPrzydziel.ImageAlign = ContentAlignment.MiddleLeft;
			btnPrzydziel.Location = new Point(17, 26);
			btnPrzydziel.Name = "btnPrzydziel";
			btnPrzydziel.Size = new Size(96, 30);
			btnPrzydziel.TabIndex = 1;
			btnPrzydziel.Text = "Przydziel";
			btnPrzydziel.TextAlign = ContentAlignment.MiddleRight;
			btnPrzydziel.UseVisualStyleBackColor = false;
			btnPrzydziel.Click += btnPrzydziel_Click;
			//
			// Frame2
			//
			Frame2.BackColor = Color.LightCyan;
			Frame2.Controls.Add(btnUsunPrzydzial);
			Frame2.Controls.Add(btnPrzydziel);
			Frame2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			Frame2.ForeColor = SystemColors.ControlText;
			Frame2.Location = new Point(529, 3);
			Frame2.Name = "Frame2";
			Frame2.Size = new Size(263, 66);
			Frame2.TabIndex = 14;
			Frame2.TabStop = false;
			Frame2.Text = "Przydział do umowy";
			//
			// btnDodaj
			//
			btnDodaj.BackColor = SystemColors.Control;
			btnDodaj.ForeColor = SystemColors.ControlText;
			btnDodaj.Image = (Image)resources.GetObject("btnDodaj.Image");
			btnDodaj.ImageAlign = ContentAlignment.MiddleLeft;
			btnDodaj.Location = new Point(17, 26);
			btnDodaj.Name = "btnDodaj";
			btnDodaj.Size = new Size(73, 30);
			btnDodaj.TabIndex = 5;
			btnDodaj.Text = "Dodaj";
			btnDodaj.TextAlign = ContentAlignment.MiddleRight;
			btnDodaj.UseVisualStyleBackColor = false;
			btnDodaj.Click += btnDodaj_Click;
			//
			// btnZmien
			//
			btnZmien.BackColor = SystemColors.Control;
			btnZmien.ForeColor = SystemColors.ControlText;
			btnZmien.Image = (Image)resources.GetObject("btnZmien.Image");
			btnZmien.ImageAlign = ContentAlignment.MiddleLeft;
			btnZmien.Location = new Point(171, 26);
			btnZmien.Name = "btnZmien";
			btnZmien.Size = new Size(75, 30);
			btnZmien.TabIndex = 4;
			btnZmien.Text = "Edytuj";
			btnZmien.TextAlign = ContentAlignment.MiddleRight;
			btnZmien.UseVisualStyleBackColor = false;
			btnZmien.Click += btnZmien_Click;
			//
			// panel1
			//
			panel1.BackColor = Color.LightCyan;
			panel1.BorderStyle = BorderStyle.Fixed3D;
			panel1.Controls.Add(datDO);
			panel1.Controls.Add(btnZamknij);
			panel1.Controls.Add(datOD);
			panel1.Controls.Add(Frame2);
			panel1.Controls.Add(Frame1);
			panel1.Controls.Add(Label1);
			panel1.Controls.Add(Label2);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 450);
			panel1.Name = "panel1";
			panel1.Size = new Size(925, 83);
			panel1.TabIndex = 26;
			//
			// Frame1
			//
			Frame1.BackColor = Color.LightCyan;
			Frame1.Controls.Add(btnUsun);
			Frame1.Controls.Add(btnDodaj);
			Frame1.Controls.Add(btnZmien);
			Frame1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			Frame1.ForeColor = SystemColors.ControlText;
			Frame1.Location = new Point(10, 3);
			Frame1.Name = "Frame1";
			Frame1.Size = new Size(252, 66);
			Frame1.TabIndex = 15;
			Frame1.TabStop = false;
			Frame1.Text = "Umowy ramowe";
			//
			// btnUsun
			//
			btnUsun.BackColor = SystemColors.Control;
			btnUsun.ForeColor = SystemColors.ControlText;
			btnUsun.Image = (Image)resources.GetObject("btnUsun.Image");
			btnUsun.ImageAlign = ContentAlignment.MiddleLeft;
			btnUsun.Location = new Point(96, 26);
			btnUsun.Name = "btnUsun";
			btnUsun.Size = new Size(69, 30);
			btnUsun.TabIndex = 6;
			btnUsun.Text = "Usuń";
			btnUsun.TextAlign = ContentAlignment.MiddleRight;
			btnUsun.UseVisualStyleBackColor = false;
			btnUsun.Click += btnUsun_Click;
			//
			// UmowyRamoweFrm
			//
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(925, 533);
			Controls.Add(tree);
			Controls.Add(prgLaduj);
			Controls.Add(panel1);
			Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "UmowyRamoweFrm";
			ShowIcon = false;
			Text = "Umowy ramowe";
			Shown += UmowyRamoweFrm_Shown;
			Frame2.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			Frame1.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The range defaults to 1 January of the current year through today; both ValueChanged
		/// events fire under the start flag, then one load runs.
		/// </summary>
		private async void UmowyRamoweFrm_Shown(object sender, EventArgs e)
		{
			start = true;
			datOD.Value = new System.DateTime(DateTime.Today.Year, 1, 1);
			datDO.Value = DateTime.Today;
			start = false;
			await PobierzDane();
		}

		private async void btnDodaj_Click(object sender, EventArgs e)
		{
			await DodajUmowe();
		}

		private async void btnUsun_Click(object sender, EventArgs e)
		{
			await UsunUmowe();
		}

		private async void btnZmien_Click(object sender, EventArgs e)
		{
			await ZmienUmowe();
		}

		private async void btnPrzydziel_Click(object sender, EventArgs e)
		{
			await PrzydzielProdukty();
		}

		private async void btnUsunPrzydzial_Click(object sender, EventArgs e)
		{
			await UsunPrzydzial();
		}

		private void btnZamknij_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each date change starts a reload; overlapping reloads wait on the semaphore and run one
		/// after another.
		/// </summary>
		private async void datOD_ValueChanged(object sender, EventArgs e)
		{
			if (start == false)
				await PobierzDane();
		}

		private async void datDO_ValueChanged(object sender, EventArgs e)
		{
			if (start == false)
				await PobierzDane();
		}

		/// <summary>
		/// Toggles the mark on a child node: ImageIndex 0 or below becomes 1, anything else becomes
		/// 0. UsunPrzydzial acts on nodes with ImageIndex &gt; 0. Nodes named with "k" are never
		/// toggled.
		/// </summary>
		private void tree_DoubleClick(object sender, EventArgs e)
		{
			string k = "";
			TreeNode n = new TreeNode();

			if (tree.GetNodeCount(true) == 0)
				return;

			n = tree.SelectedNode;
			// The first character of the node name tells its level: "k" for nodes built from
			// UmowyRamoweDto, "p" for nodes built from UmowyCPVWZZ rows.
			k = n.Name.Substring(0, 1);
			if (k != "k")
			{
				if (n.ImageIndex <= 0)
				{
					n.ImageIndex = 1;
					n.SelectedImageIndex = 1;
				}
				else
				{

					n.ImageIndex = 0;
					n.SelectedImageIndex = 0;
				}
			}
		}

		/// <summary>
		/// Opens the dialog in add mode with no record, then reloads whatever the dialog result.
		/// </summary>
		private async Task DodajUmowe()
		{
			using (var frm = new UmowyRamoweDMFrm(true, null, tree))
			{
				frm.ShowDialog(this);
			}
			await PobierzDane();
		}

		/// <summary>
		/// Counts marked child nodes under all top-level nodes and asks once for confirmation. It
		/// then deletes each marked node through UmowyCPVWZZ, using the parent and child names
		/// without their prefixes.
		/// </summary>
		private async Task UsunPrzydzial()
		{
			TreeNode n = new TreeNode();

			if (tree.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak umowy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			int lz = 0;
			foreach (TreeNode u in tree.Nodes)
			{
				foreach (TreeNode x in u.Nodes)
				{
					if (x.ImageIndex > 0)
						lz += 1;
				}
			}
			if (lz == 0)
			{
				MessageBox.Show("Zaznacz (poprzez podwójne kliknięcie) produkty które mają być usunięte z umowy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (MessageBox.Show("Na pewno usunąć " + lz.ToString() + " kodów CPV z umowy?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			int ll = tree.Nodes.Count;
			// Both loops run backwards so that Remove does not shift nodes that are still to be
			// visited. For example, with children 0 to 2, removing child 1 leaves child 0 at index
			// 0.
			for (int ii = ll - 1; ii >= 0; ii += -1)
			{
				var umowa = tree.Nodes[ii];
				var l = umowa.Nodes.Count;
				for (int i = l - 1; i >= 0; i += -1)
				{
					n = umowa.Nodes[i];
					if (n.ImageIndex > 0)
					{
						var uc = await UmowyCPVWZZ.DajObiekt(umowa.Name.Substring(1), n.Name.Substring(1));
						await UmowyCPVWZZ.Usun(uc);
						// Resets the parent's look right away; the reload at the end rebuilds
						// every node in any case.
						umowa.ImageIndex = 0;
						umowa.ForeColor = Color.Black;
						umowa.Nodes.Remove(n);
					}
				}
			}
			await PobierzDane();
		}

		/// <summary>
		/// Needs a "k" node to be selected. The dialog gets the whole tree and the current date
		/// range, and the tree is reloaded afterwards.
		/// </summary>
		private async Task PrzydzielProdukty()
		{
			string k = "";

			if (tree.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak umowy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			k = tree.SelectedNode.Name.Substring(0, 1);
			if (k != "k")
			{
				MessageBox.Show("Wybierz umowę!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			using (var frm = new UmowyRamoweProduktyFrm(tree, datOD.Value, datDO.Value))
			{
				frm.ShowDialog(this);
			}
			await PobierzDane();
		}

		private async Task ZmienUmowe()
		{
			string k = "";

			if (tree.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak umowy!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			k = tree.SelectedNode.Name;
			if (k.Substring(0, 1) != "k")
			{
				MessageBox.Show("Wybierz umowe!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The id is the node name without "k"; a null result means no record came back for it.
			var rec = await CallObiadekApi.UmowyRamoweDajObiekt(k.Substring(1));
			if (rec == null)
			{
				MessageBox.Show("Brak umowy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			using (var frm = new UmowyRamoweDMFrm(false, rec, tree))
			{
				frm.ShowDialog(this);
			}

			// Unlike the other actions, this one does no full reload; only the date parts of both
			// pickers are passed to ZaktualizujObroty.
			await cntrl.ZaktualizujObroty(tree, datOD.Value.Date, datDO.Value.Date);

		}

		private async Task UsunUmowe()
		{
			string k = "";

			if (tree.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak umowy!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			k = tree.SelectedNode.Name;
			if (k.Substring(0, 1) != "k")
			{
				MessageBox.Show("Proszę wybrać umowę", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (MessageBox.Show("Usunięcie umowy spowoduje usunięcie wszystkich przydziałów do tej umowy. Czy na pewno usunąć wybraną umowę?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			k = k.Substring(1);
			DataSet ds = new DataSet();
			var umowyCPVWZZDtos = await UmowyCPVWZZ.DajDlaUmowy(k);
			umowyCPVWZZDtos.ConvertToDataSet(ds, "Umowy_CPVWZZ");
			try
			{
				// If the API call throws, the message is shown and the tree is left unchanged.
				await CallObiadekApi.UmowyRamoweUsun(k);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Błąd usuwania - " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Removes the node right away, then rebuilds the tree from the API.
			tree.Nodes.Remove(tree.SelectedNode);
			await PobierzDane();

		}

		/// <summary>
		/// Rebuilds the tree: one bold top-level node per record in the date range, then one child
		/// per UmowyCPVWZZ row, with text that lists the names of that row's products. Any
		/// exception is shown in a message box, and the semaphore is released in finally on every
		/// path.
		/// </summary>
		public async Task PobierzDane()
		{
			await pobieranie.WaitAsync();
			try
			{
				string s = "";
				prgLaduj.Visible = true;
				var dOd = datOD.Value;
				var dDo = datDO.Value;
				DataSet ds = new DataSet();
				var umowyRamoweDtos = await CallObiadekApi.UmowyRamoweDajWszystkoDlaPrzedzialuDat(dOd, dDo);
				// An empty result clears the tree and returns; finally still releases the
				// semaphore.
				if (umowyRamoweDtos.Length == 0)
				{
					tree.Nodes.Clear();
					prgLaduj.Visible = false;
					return;
				}

				umowyRamoweDtos.ConvertToDataSet(ds, "UmowyRamowe");

				// The bar advances one step per record, and the guard below keeps Value from
				// passing Maximum.
				prgLaduj.Maximum = ds.Tables[0].Rows.Count;
				prgLaduj.Value = 0;

				tree.Nodes.Clear();
				string vNazwa = "";
				foreach (System.Data.DataRow w in ds.Tables[0].Rows)
				{
					// Each column is parsed back from its string form; a malformed value throws
					// into the catch and leaves the tree partly built.
					UmowyRamoweDto recU = new UmowyRamoweDto()
					{
						DataCzas = DateTime.Parse(w["DataCzas"].ToString()),
						DataDo = DateTime.Parse(w["DataDo"].ToString()),
						DataOd = DateTime.Parse(w["DataOd"].ToString()),
						IdUmowy = w["IdUmowy"].ToString(),
						LiczbaDniZywienia = Int16.Parse(w["LiczbaDniZywienia"].ToString()),
						NazwaSkr = w["NazwaSkr"].ToString(),
						Oper = w["Oper"].ToString(),
						Opis = w["Opis"].ToString(),
						Podmiot = int.Parse(w["Podmiot"].ToString()),
						WartBrutto = decimal.Parse(w["WartBrutto"].ToString())
					};

					s = "k" + recU.IdUmowy.ToString();
					// The key is "k"+IdUmowy; the text reads "(IdUmowy) NAZWASKR   yyyy-MM-dd -
					// yyyy-MM-dd".
					TreeNode tn1 = tree.Nodes.Add(s, "(" + recU.IdUmowy + ") " + recU.NazwaSkr.ToUpper() + "   " + recU.DataOd.Value.ToString("yyyy-MM-dd") + " - " + recU.DataDo.Value.ToString("yyyy-MM-dd"));
					tn1.NodeFont = new Font(tree.Font, FontStyle.Bold);


					DataSet ds1 = new DataSet();
					var umowyCPVWZZDtos = await UmowyCPVWZZ.DajDlaUmowy(recU.IdUmowy);
					umowyCPVWZZDtos.ConvertToDataSet(ds1, "Umowy_CPVWZZ");
					if (umowyCPVWZZDtos.Length > 0)
					{
						foreach (System.Data.DataRow w1 in ds1.Tables[0].Rows)
						{
							UmowyCPVWZZDto recUP = UmowyCPVWZZ.DataRow2UmowyCPVWZZDto(w1);
							DataSet ds2 = new DataSet();
							var produktyDtos = await Produkty.CPVWZZ(recUP.IdCpvwzz);
							produktyDtos.ConvertToDataSet(ds2, "Produkty");


							// Reset for each row. For example, two products "A" and "B" with
							// IdCpvwzz X give "X:A, B"; a row with no products gets empty text.
							vNazwa = "";
							foreach (System.Data.DataRow w2 in ds2.Tables[0].Rows)
							{
								ProduktyDto rec = Produkty.DataRow2ProduktyDto(w2);

								if (vNazwa == "")
								{
									vNazwa = rec.IdCpvwzz + ":";
								}
								else
								{
									vNazwa = vNazwa + ", ";
								}
								vNazwa = vNazwa + rec.Nazwa;
							}
							// The parent is found again by its "k" key, and the child key is
							// "p"+IdCpvwzz.
							TreeNode node = tree.Nodes[s].Nodes.Add("p" + recUP.IdCpvwzz, vNazwa);
						}
					}
					if (prgLaduj.Maximum > prgLaduj.Value)
						prgLaduj.Value = prgLaduj.Value + 1;
				}
				// Sorting is switched on only after all nodes are added, so nodes are ordered by
				// their text.
				tree.Sorted = true;

				await cntrl.ZaktualizujObroty(tree, datOD.Value.Date, datDO.Value.Date);

				prgLaduj.Visible = false;
				// Selects the first node, so that actions that read SelectedNode have a node to
				// work on.
				if (tree.GetNodeCount(true) > 0)
					tree.SelectedNode = tree.Nodes[0];
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				pobieranie.Release();
			}
		}
	}
}
