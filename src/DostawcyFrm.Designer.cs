using System;
using System.Windows.Forms;
using Infra;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Controller;
using Infra.Db;
using System.Data;
using Infra.Formy;
using System.Drawing;
using C1.Win.C1FlexGrid;
namespace Obiadek43
{
	partial class DostawcyFrm : System.Windows.Forms.Form
	{
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DostawcyFrm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.Frame2 = new System.Windows.Forms.GroupBox();
			this.cbxPokazDatyNull = new System.Windows.Forms.CheckBox();
			this.btnSzczegoly = new System.Windows.Forms.Button();
			this.DodajFaktBtn = new System.Windows.Forms.Button();
			this.UsunFaktBtn = new System.Windows.Forms.Button();
			this.ZmienFaktBtn = new System.Windows.Forms.Button();
			this.btnPrzydzialDoFaktZbiorczej = new System.Windows.Forms.Button();
			this.btnDrukPZ = new System.Windows.Forms.Button();
			this.ZamknijBtn = new System.Windows.Forms.Button();
			this.datDO = new System.Windows.Forms.DateTimePicker();
			this.datOD = new System.Windows.Forms.DateTimePicker();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Frame1 = new System.Windows.Forms.GroupBox();
			this.chNetto = new System.Windows.Forms.CheckBox();
			this.DodajDostBtn = new System.Windows.Forms.Button();
			this.UsunDostBtn = new System.Windows.Forms.Button();
			this.ZmienDostBtn = new System.Windows.Forms.Button();
			this.lblNazwa = new System.Windows.Forms.Label();
			this.prgLoad = new System.Windows.Forms.ProgressBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.gridFakturyZbiorcze = new Infra.Formy.InfraFlexGrid();
			this.bdsFakturyZbiorcze = new System.Windows.Forms.BindingSource(this.components);
			this.dsDostawcyFaktury = new Obiadek43.DSDostawcyFaktury();
			this.gridDostawcy = new Infra.Formy.InfraFlexGrid();
			this.bdsDostawcy = new System.Windows.Forms.BindingSource(this.components);
			this.panel6 = new System.Windows.Forms.Panel();
			this.cbxFiltr = new System.Windows.Forms.CheckBox();
			this.lblNetto = new System.Windows.Forms.Label();
			this.lblBrutto = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.rbnFakturyZbiorcze = new System.Windows.Forms.RadioButton();
			this.rbnDostawcy = new System.Windows.Forms.RadioButton();
			this.gridFaktury = new Infra.Formy.InfraFlexGrid();
			this.bdsFaktury = new System.Windows.Forms.BindingSource(this.components);
			this.panel1.SuspendLayout();
			this.Frame2.SuspendLayout();
			this.Frame1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridFakturyZbiorcze).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bdsFakturyZbiorcze).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dsDostawcyFaktury).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridDostawcy).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bdsDostawcy).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridFaktury).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bdsFaktury).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LightCyan;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btnDrukPZ);
			this.panel1.Controls.Add(this.Frame2);
			this.panel1.Controls.Add(this.btnPrzydzialDoFaktZbiorczej);
			this.panel1.Controls.Add(this.ZamknijBtn);
			this.panel1.Controls.Add(this.datDO);
			this.panel1.Controls.Add(this.datOD);
			this.panel1.Controls.Add(this.Label1);
			this.panel1.Controls.Add(this.Label2);
			this.panel1.Controls.Add(this.Frame1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 489);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1234, 122);
			this.panel1.TabIndex = 1;
			// 
			// Frame2
			// 
			this.Frame2.BackColor = System.Drawing.Color.LightCyan;
			this.Frame2.Controls.Add(this.cbxPokazDatyNull);
			this.Frame2.Controls.Add(this.btnSzczegoly);
			this.Frame2.Controls.Add(this.DodajFaktBtn);
			this.Frame2.Controls.Add(this.UsunFaktBtn);
			this.Frame2.Controls.Add(this.ZmienFaktBtn);
			this.Frame2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame2.Location = new System.Drawing.Point(554, 13);
			this.Frame2.Name = "Frame2";
			this.Frame2.Size = new System.Drawing.Size(583, 97);
			this.Frame2.TabIndex = 30;
			this.Frame2.TabStop = false;
			this.Frame2.Text = "Dokumenty dostawy - dane główne";
			// 
			// cbxPokazDatyNull
			// 
			this.cbxPokazDatyNull.AutoSize = true;
			this.cbxPokazDatyNull.Location = new System.Drawing.Point(276, 28);
			this.cbxPokazDatyNull.Name = "cbxPokazDatyNull";
			this.cbxPokazDatyNull.Size = new System.Drawing.Size(310, 22);
			this.cbxPokazDatyNull.TabIndex = 12;
			this.cbxPokazDatyNull.Text = "Pokaż z niewypełnioną datą sprzed. (dost.)";
			this.cbxPokazDatyNull.UseVisualStyleBackColor = true;
			this.cbxPokazDatyNull.CheckedChanged += new System.EventHandler(this.cbxPokazDatyNull_CheckedChanged);
			// 
			// btnSzczegoly
			// 
			this.btnSzczegoly.BackColor = System.Drawing.SystemColors.Control;
			this.btnSzczegoly.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSzczegoly.Image = ((System.Drawing.Image)(resources.GetObject("btnSzczegoly.Image")));
			this.btnSzczegoly.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSzczegoly.Location = new System.Drawing.Point(160, 58);
			this.btnSzczegoly.Name = "btnSzczegoly";
			this.btnSzczegoly.Size = new System.Drawing.Size(108, 30);
			this.btnSzczegoly.TabIndex = 11;
			this.btnSzczegoly.TabStop = false;
			this.btnSzczegoly.Text = "Szczegóły";
			this.btnSzczegoly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSzczegoly.UseVisualStyleBackColor = false;
			this.btnSzczegoly.Click += new System.EventHandler(this.btnSzczegoly_Click);
			// 
			// DodajFaktBtn
			// 
			this.DodajFaktBtn.BackColor = System.Drawing.SystemColors.Control;
			this.DodajFaktBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.DodajFaktBtn.Image = ((System.Drawing.Image)(resources.GetObject("DodajFaktBtn.Image")));
			this.DodajFaktBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DodajFaktBtn.Location = new System.Drawing.Point(40, 22);
			this.DodajFaktBtn.Name = "DodajFaktBtn";
			this.DodajFaktBtn.Size = new System.Drawing.Size(109, 30);
			this.DodajFaktBtn.TabIndex = 10;
			this.DodajFaktBtn.TabStop = false;
			this.DodajFaktBtn.Text = "Dopisz";
			this.DodajFaktBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DodajFaktBtn.UseVisualStyleBackColor = false;
			this.DodajFaktBtn.Click += new System.EventHandler(this.DodajFaktBtn_Click);
			// 
			// UsunFaktBtn
			// 
			this.UsunFaktBtn.BackColor = System.Drawing.SystemColors.Control;
			this.UsunFaktBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.UsunFaktBtn.Image = ((System.Drawing.Image)(resources.GetObject("UsunFaktBtn.Image")));
			this.UsunFaktBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UsunFaktBtn.Location = new System.Drawing.Point(160, 22);
			this.UsunFaktBtn.Name = "UsunFaktBtn";
			this.UsunFaktBtn.Size = new System.Drawing.Size(108, 30);
			this.UsunFaktBtn.TabIndex = 9;
			this.UsunFaktBtn.TabStop = false;
			this.UsunFaktBtn.Text = "Usuń";
			this.UsunFaktBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.UsunFaktBtn.UseVisualStyleBackColor = false;
			this.UsunFaktBtn.Click += new System.EventHandler(this.UsunFaktBtn_Click);
			// 
			// ZmienFaktBtn
			// 
			this.ZmienFaktBtn.BackColor = System.Drawing.SystemColors.Control;
			this.ZmienFaktBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ZmienFaktBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZmienFaktBtn.Image")));
			this.ZmienFaktBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ZmienFaktBtn.Location = new System.Drawing.Point(40, 58);
			this.ZmienFaktBtn.Name = "ZmienFaktBtn";
			this.ZmienFaktBtn.Size = new System.Drawing.Size(109, 30);
			this.ZmienFaktBtn.TabIndex = 8;
			this.ZmienFaktBtn.TabStop = false;
			this.ZmienFaktBtn.Text = "Edycja";
			this.ZmienFaktBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ZmienFaktBtn.UseVisualStyleBackColor = false;
			this.ZmienFaktBtn.Click += new System.EventHandler(this.ZmienFaktBtn_Click);
			// 
			// btnPrzydzialDoFaktZbiorczej
			// 
			this.btnPrzydzialDoFaktZbiorczej.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrzydzialDoFaktZbiorczej.Location = new System.Drawing.Point(706, 35);
			this.btnPrzydzialDoFaktZbiorczej.Name = "btnPrzydzialDoFaktZbiorczej";
			this.btnPrzydzialDoFaktZbiorczej.Size = new System.Drawing.Size(392, 30);
			this.btnPrzydzialDoFaktZbiorczej.TabIndex = 33;
			this.btnPrzydzialDoFaktZbiorczej.Text = "Przydział dokumentów dostawy do faktury zbiorczej";
			this.btnPrzydzialDoFaktZbiorczej.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPrzydzialDoFaktZbiorczej.UseVisualStyleBackColor = true;
			this.btnPrzydzialDoFaktZbiorczej.Visible = false;
			this.btnPrzydzialDoFaktZbiorczej.Click += new System.EventHandler(this.btnPrzydzialDoFaktZbiorczej_Click);
			// 
			// btnDrukPZ
			// 
			this.btnDrukPZ.BackColor = System.Drawing.SystemColors.Control;
			this.btnDrukPZ.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDrukPZ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDrukPZ.Location = new System.Drawing.Point(847, 38);
			this.btnDrukPZ.Name = "btnDrukPZ";
			this.btnDrukPZ.Size = new System.Drawing.Size(90, 25);
			this.btnDrukPZ.TabIndex = 32;
			this.btnDrukPZ.TabStop = false;
			this.btnDrukPZ.Text = " PZ";
			this.btnDrukPZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDrukPZ.UseVisualStyleBackColor = false;
			this.btnDrukPZ.Click += new System.EventHandler(this.btnDrukPZ_Click);
			// 
			// ZamknijBtn
			// 
			this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
			this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ZamknijBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZamknijBtn.Image")));
			this.ZamknijBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ZamknijBtn.Location = new System.Drawing.Point(1137, 85);
			this.ZamknijBtn.Name = "ZamknijBtn";
			this.ZamknijBtn.Size = new System.Drawing.Size(90, 25);
			this.ZamknijBtn.TabIndex = 31;
			this.ZamknijBtn.TabStop = false;
			this.ZamknijBtn.Text = "Zamknij";
			this.ZamknijBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ZamknijBtn.UseVisualStyleBackColor = false;
			this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
			// 
			// datDO
			// 
			this.datDO.CustomFormat = "d.MMMMMM.yyyy";
			this.datDO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datDO.Location = new System.Drawing.Point(326, 72);
			this.datDO.Margin = new System.Windows.Forms.Padding(4);
			this.datDO.Name = "datDO";
			this.datDO.Size = new System.Drawing.Size(184, 24);
			this.datDO.TabIndex = 29;
			this.datDO.ValueChanged += new System.EventHandler(this.datDO_ValueChanged);
			// 
			// datOD
			// 
			this.datOD.CustomFormat = "d.MMMMM.yyyy";
			this.datOD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datOD.Location = new System.Drawing.Point(327, 36);
			this.datOD.Margin = new System.Windows.Forms.Padding(4);
			this.datOD.Name = "datOD";
			this.datOD.Size = new System.Drawing.Size(184, 24);
			this.datOD.TabIndex = 28;
			this.datOD.ValueChanged += new System.EventHandler(this.datOD_ValueChanged);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.Color.LightCyan;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(287, 41);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(32, 18);
			this.Label1.TabIndex = 27;
			this.Label1.Text = "Od:";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.Color.LightCyan;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(287, 77);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(32, 18);
			this.Label2.TabIndex = 26;
			this.Label2.Text = "Do:";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Frame1
			// 
			this.Frame1.BackColor = System.Drawing.Color.LightCyan;
			this.Frame1.Controls.Add(this.chNetto);
			this.Frame1.Controls.Add(this.DodajDostBtn);
			this.Frame1.Controls.Add(this.UsunDostBtn);
			this.Frame1.Controls.Add(this.ZmienDostBtn);
			this.Frame1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame1.Location = new System.Drawing.Point(10, 13);
			this.Frame1.Name = "Frame1";
			this.Frame1.Size = new System.Drawing.Size(258, 97);
			this.Frame1.TabIndex = 4;
			this.Frame1.TabStop = false;
			this.Frame1.Text = "Dostawcy";
			// 
			// chNetto
			// 
			this.chNetto.AutoSize = true;
			this.chNetto.BackColor = System.Drawing.SystemColors.Control;
			this.chNetto.Checked = true;
			this.chNetto.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chNetto.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chNetto.Location = new System.Drawing.Point(140, 63);
			this.chNetto.Name = "chNetto";
			this.chNetto.Size = new System.Drawing.Size(109, 22);
			this.chNetto.TabIndex = 18;
			this.chNetto.Text = "Obroty netto";
			this.chNetto.UseVisualStyleBackColor = false;
			this.chNetto.CheckedChanged += new System.EventHandler(this.chNetto_CheckedChanged);
			// 
			// DodajDostBtn
			// 
			this.DodajDostBtn.BackColor = System.Drawing.SystemColors.Control;
			this.DodajDostBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.DodajDostBtn.Image = ((System.Drawing.Image)(resources.GetObject("DodajDostBtn.Image")));
			this.DodajDostBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DodajDostBtn.Location = new System.Drawing.Point(36, 22);
			this.DodajDostBtn.Name = "DodajDostBtn";
			this.DodajDostBtn.Size = new System.Drawing.Size(98, 30);
			this.DodajDostBtn.TabIndex = 6;
			this.DodajDostBtn.TabStop = false;
			this.DodajDostBtn.Text = "Dopisz";
			this.DodajDostBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DodajDostBtn.UseVisualStyleBackColor = false;
			this.DodajDostBtn.Click += new System.EventHandler(this.DodajDostBtn_Click);
			// 
			// UsunDostBtn
			// 
			this.UsunDostBtn.BackColor = System.Drawing.SystemColors.Control;
			this.UsunDostBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.UsunDostBtn.Image = ((System.Drawing.Image)(resources.GetObject("UsunDostBtn.Image")));
			this.UsunDostBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UsunDostBtn.Location = new System.Drawing.Point(140, 22);
			this.UsunDostBtn.Name = "UsunDostBtn";
			this.UsunDostBtn.Size = new System.Drawing.Size(109, 30);
			this.UsunDostBtn.TabIndex = 5;
			this.UsunDostBtn.TabStop = false;
			this.UsunDostBtn.Text = "Usuń";
			this.UsunDostBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.UsunDostBtn.UseVisualStyleBackColor = false;
			this.UsunDostBtn.Click += new System.EventHandler(this.UsunDostBtn_Click);
			// 
			// ZmienDostBtn
			// 
			this.ZmienDostBtn.BackColor = System.Drawing.SystemColors.Control;
			this.ZmienDostBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ZmienDostBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZmienDostBtn.Image")));
			this.ZmienDostBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ZmienDostBtn.Location = new System.Drawing.Point(36, 58);
			this.ZmienDostBtn.Name = "ZmienDostBtn";
			this.ZmienDostBtn.Size = new System.Drawing.Size(98, 30);
			this.ZmienDostBtn.TabIndex = 4;
			this.ZmienDostBtn.TabStop = false;
			this.ZmienDostBtn.Text = "Edycja";
			this.ZmienDostBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ZmienDostBtn.UseVisualStyleBackColor = false;
			this.ZmienDostBtn.Click += new System.EventHandler(this.ZmienDostBtn_Click);
			// 
			// lblNazwa
			// 
			this.lblNazwa.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblNazwa.Location = new System.Drawing.Point(0, 9);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(1234, 22);
			this.lblNazwa.TabIndex = 16;
			// 
			// prgLoad
			// 
			this.prgLoad.Dock = System.Windows.Forms.DockStyle.Top;
			this.prgLoad.Location = new System.Drawing.Point(0, 0);
			this.prgLoad.Name = "prgLoad";
			this.prgLoad.Size = new System.Drawing.Size(1234, 9);
			this.prgLoad.TabIndex = 15;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 31);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1234, 458);
			this.panel2.TabIndex = 17;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel3);
			this.panel4.Controls.Add(this.gridFaktury);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(1234, 458);
			this.panel4.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.panel6);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(582, 458);
			this.panel3.TabIndex = 16;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.gridFakturyZbiorcze);
			this.panel5.Controls.Add(this.gridDostawcy);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(582, 352);
			this.panel5.TabIndex = 3;
			// 
			// gridFakturyZbiorcze
			// 
			this.gridFakturyZbiorcze.AutoSearchDelay = 5D;
			this.gridFakturyZbiorcze.ColumnInfo = resources.GetString("gridFakturyZbiorcze.ColumnInfo");
			this.gridFakturyZbiorcze.DataSource = this.bdsFakturyZbiorcze;
			this.gridFakturyZbiorcze.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridFakturyZbiorcze.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.gridFakturyZbiorcze.ExtendLastCol = false;
			this.gridFakturyZbiorcze.FiltrIgnorujKolumne = null;
			this.gridFakturyZbiorcze.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gridFakturyZbiorcze.Location = new System.Drawing.Point(0, 0);
			this.gridFakturyZbiorcze.Name = "gridFakturyZbiorcze";
			this.gridFakturyZbiorcze.OriginalFilter = null;
			this.gridFakturyZbiorcze.Rows.Count = 2;
			this.gridFakturyZbiorcze.Rows.DefaultSize = 19;
			this.gridFakturyZbiorcze.Rows.Fixed = 2;
			this.gridFakturyZbiorcze.Size = new System.Drawing.Size(582, 352);
			this.gridFakturyZbiorcze.StyleInfo = resources.GetString("gridFakturyZbiorcze.StyleInfo");
			this.gridFakturyZbiorcze.TabIndex = 3;
			this.gridFakturyZbiorcze.Visible = false;
			this.gridFakturyZbiorcze.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.gridFakturyZbiorcze_OwnerDrawCell);
			this.gridFakturyZbiorcze.RowColChange += new System.EventHandler(this.gridFakturyZbiorcze_RowColChange);
			// 
			// bdsFakturyZbiorcze
			// 
			this.bdsFakturyZbiorcze.DataMember = "FakturyZbiorcze";
			this.bdsFakturyZbiorcze.DataSource = this.dsDostawcyFaktury;
			this.bdsFakturyZbiorcze.Sort = "DataWystawienia desc";
			// 
			// dsDostawcyFaktury
			// 
			this.dsDostawcyFaktury.DataSetName = "DSDostawcyFaktury";
			this.dsDostawcyFaktury.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// gridDostawcy
			// 
			this.gridDostawcy.AutoSearchDelay = 5D;
			this.gridDostawcy.ColumnInfo = resources.GetString("gridDostawcy.ColumnInfo");
			this.gridDostawcy.DataSource = this.bdsDostawcy;
			this.gridDostawcy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridDostawcy.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.gridDostawcy.ExtendLastCol = false;
			this.gridDostawcy.FiltrIgnorujKolumne = null;
			this.gridDostawcy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gridDostawcy.Location = new System.Drawing.Point(0, 0);
			this.gridDostawcy.Name = "gridDostawcy";
			this.gridDostawcy.OriginalFilter = null;
			this.gridDostawcy.Rows.Count = 2;
			this.gridDostawcy.Rows.DefaultSize = 19;
			this.gridDostawcy.Rows.Fixed = 2;
			this.gridDostawcy.Size = new System.Drawing.Size(582, 352);
			this.gridDostawcy.StyleInfo = resources.GetString("gridDostawcy.StyleInfo");
			this.gridDostawcy.TabIndex = 1;
			this.gridDostawcy.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.gridDostawcy_OwnerDrawCell);
			// 
			// bdsDostawcy
			// 
			this.bdsDostawcy.DataMember = "Dostawcy";
			this.bdsDostawcy.DataSource = this.dsDostawcyFaktury;
			this.bdsDostawcy.CurrentChanged += new System.EventHandler(this.bdsDostawcy_CurrentChanged);
			// 
			// panel6
			// 
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel6.Controls.Add(this.cbxFiltr);
			this.panel6.Controls.Add(this.lblNetto);
			this.panel6.Controls.Add(this.lblBrutto);
			this.panel6.Controls.Add(this.label4);
			this.panel6.Controls.Add(this.label3);
			this.panel6.Controls.Add(this.rbnFakturyZbiorcze);
			this.panel6.Controls.Add(this.rbnDostawcy);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(0, 352);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(582, 106);
			this.panel6.TabIndex = 2;
			// 
			// cbxFiltr
			// 
			this.cbxFiltr.AutoSize = true;
			this.cbxFiltr.Location = new System.Drawing.Point(327, 75);
			this.cbxFiltr.Name = "cbxFiltr";
			this.cbxFiltr.Size = new System.Drawing.Size(207, 22);
			this.cbxFiltr.TabIndex = 7;
			this.cbxFiltr.Text = "Pokaż także faktury zwykłe";
			this.cbxFiltr.UseVisualStyleBackColor = true;
			this.cbxFiltr.Visible = false;
			this.cbxFiltr.CheckedChanged += new System.EventHandler(this.cbxFiltr_CheckedChanged);
			// 
			// lblNetto
			// 
			this.lblNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblNetto.Location = new System.Drawing.Point(211, 39);
			this.lblNetto.Name = "lblNetto";
			this.lblNetto.Size = new System.Drawing.Size(124, 18);
			this.lblNetto.TabIndex = 6;
			this.lblNetto.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblBrutto
			// 
			this.lblBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblBrutto.Location = new System.Drawing.Point(211, 10);
			this.lblBrutto.Name = "lblBrutto";
			this.lblBrutto.Size = new System.Drawing.Size(124, 18);
			this.lblBrutto.TabIndex = 5;
			this.lblBrutto.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(19, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(180, 18);
			this.label4.TabIndex = 4;
			this.label4.Text = "Dokumenty dostawy netto";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.Location = new System.Drawing.Point(14, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(185, 18);
			this.label3.TabIndex = 2;
			this.label3.Text = "Dokumenty dostawy brutto";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// rbnFakturyZbiorcze
			// 
			this.rbnFakturyZbiorcze.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbnFakturyZbiorcze.AutoSize = true;
			this.rbnFakturyZbiorcze.Location = new System.Drawing.Point(181, 75);
			this.rbnFakturyZbiorcze.Name = "rbnFakturyZbiorcze";
			this.rbnFakturyZbiorcze.Size = new System.Drawing.Size(136, 22);
			this.rbnFakturyZbiorcze.TabIndex = 1;
			this.rbnFakturyZbiorcze.Text = "Faktury zbiorcze";
			this.rbnFakturyZbiorcze.UseVisualStyleBackColor = true;
			// 
			// rbnDostawcy
			// 
			this.rbnDostawcy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbnDostawcy.AutoSize = true;
			this.rbnDostawcy.Checked = true;
			this.rbnDostawcy.Location = new System.Drawing.Point(42, 75);
			this.rbnDostawcy.Name = "rbnDostawcy";
			this.rbnDostawcy.Size = new System.Drawing.Size(92, 22);
			this.rbnDostawcy.TabIndex = 0;
			this.rbnDostawcy.TabStop = true;
			this.rbnDostawcy.Text = "Dostawcy";
			this.rbnDostawcy.UseVisualStyleBackColor = true;
			this.rbnDostawcy.CheckedChanged += new System.EventHandler(this.rbnDostawcy_CheckedChanged);
			// 
			// gridFaktury
			// 
			this.gridFaktury.AutoSearchDelay = 5D;
			this.gridFaktury.ColumnInfo = resources.GetString("gridFaktury.ColumnInfo");
			this.gridFaktury.DataSource = this.bdsFaktury;
			this.gridFaktury.Dock = System.Windows.Forms.DockStyle.Right;
			this.gridFaktury.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.gridFaktury.FiltrIgnorujKolumne = null;
			this.gridFaktury.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gridFaktury.Location = new System.Drawing.Point(582, 0);
			this.gridFaktury.Name = "gridFaktury";
			this.gridFaktury.OriginalFilter = null;
			this.gridFaktury.Rows.Count = 2;
			this.gridFaktury.Rows.DefaultSize = 19;
			this.gridFaktury.Rows.Fixed = 2;
			this.gridFaktury.Size = new System.Drawing.Size(652, 458);
			this.gridFaktury.StyleInfo = resources.GetString("gridFaktury.StyleInfo");
			this.gridFaktury.TabIndex = 3;
			this.gridFaktury.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.gridFaktury_OwnerDrawCell);
			this.gridFaktury.DoubleClick += new System.EventHandler(this.gridFaktury_DoubleClick);
			// 
			// bdsFaktury
			// 
			this.bdsFaktury.DataMember = "Dostawcy_Faktury";
			this.bdsFaktury.DataSource = this.bdsDostawcy;
			// 
			// DostawcyFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.ZamknijBtn;
			this.ClientSize = new System.Drawing.Size(1234, 611);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.lblNazwa);
			this.Controls.Add(this.prgLoad);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DostawcyFrm";
			this.ShowIcon = false;
			this.Text = "DostawcyFrm";
			this.Load += new System.EventHandler(this.DostawcyFrm_Load);
			this.Shown += new System.EventHandler(this.DostawcyFrm_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.Frame2.ResumeLayout(false);
			this.Frame2.PerformLayout();
			this.Frame1.ResumeLayout(false);
			this.Frame1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridFakturyZbiorcze).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bdsFakturyZbiorcze).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dsDostawcyFaktury).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridDostawcy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bdsDostawcy).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.gridFaktury).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bdsFaktury).EndInit();
			this.ResumeLayout(false);

		}
		
		private DSDostawcyFaktury dsDostawcyFaktury;
		private System.Windows.Forms.BindingSource bdsDostawcy;
		private System.Windows.Forms.BindingSource bdsFaktury;
		private System.Windows.Forms.BindingSource bdsFakturyZbiorcze;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.GroupBox Frame2;
		public System.Windows.Forms.Button btnSzczegoly;
		public System.Windows.Forms.Button DodajFaktBtn;
		public System.Windows.Forms.Button UsunFaktBtn;
		public System.Windows.Forms.Button ZmienFaktBtn;
		private System.Windows.Forms.Button btnPrzydzialDoFaktZbiorczej;
		public System.Windows.Forms.Button btnDrukPZ;
		public System.Windows.Forms.Button ZamknijBtn;
		private System.Windows.Forms.DateTimePicker datDO;
		private System.Windows.Forms.DateTimePicker datOD;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.GroupBox Frame1;
		public System.Windows.Forms.CheckBox chNetto;
		public System.Windows.Forms.Button DodajDostBtn;
		public System.Windows.Forms.Button UsunDostBtn;
		public System.Windows.Forms.Button ZmienDostBtn;
		private System.Windows.Forms.Label lblNazwa;
		public System.Windows.Forms.ProgressBar prgLoad;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private Infra.Formy.InfraFlexGrid gridFakturyZbiorcze;
		private Infra.Formy.InfraFlexGrid gridDostawcy;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label lblNetto;
		private System.Windows.Forms.Label lblBrutto;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rbnFakturyZbiorcze;
		private System.Windows.Forms.RadioButton rbnDostawcy;
		private Infra.Formy.InfraFlexGrid gridFaktury;
		private System.Windows.Forms.CheckBox cbxFiltr;
		private System.Windows.Forms.CheckBox cbxPokazDatyNull;
	}
}
