namespace Obiadek43
{
    partial class BazaProduktowFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BazaProduktowFrm));
            this.tree = new System.Windows.Forms.TreeView();
            this.imgDrzewo = new System.Windows.Forms.ImageList(this.components);
            this.grpKategoria = new System.Windows.Forms.GroupBox();
            this.lblNr = new System.Windows.Forms.Label();
            this.numNr = new Infra.Formy.InfraNumericEdit();
            this.lblKatNazwa = new System.Windows.Forms.Label();
            this.txtKatNazwa = new System.Windows.Forms.TextBox();
            this.lblNorma = new System.Windows.Forms.Label();
            this.numNorma = new Infra.Formy.InfraNumericEdit();
            this.lblProcentNormy = new System.Windows.Forms.Label();
            this.numProcentNormy = new Infra.Formy.InfraNumericEdit();
            this.grpProdukt = new System.Windows.Forms.GroupBox();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblJedn = new System.Windows.Forms.Label();
            this.txtJedn = new System.Windows.Forms.TextBox();
            this.lblPrzelicz = new System.Windows.Forms.Label();
            this.numPrzelicz = new Infra.Formy.InfraNumericEdit();
            this.lblVat = new System.Windows.Forms.Label();
            this.cbxVat = new System.Windows.Forms.ComboBox();
            this.chkZlozony = new System.Windows.Forms.CheckBox();
            this.lblIdCpvwzz = new System.Windows.Forms.Label();
            this.txtIdCpvwzz = new System.Windows.Forms.TextBox();
            this.chkPomijac = new System.Windows.Forms.CheckBox();
            this.lblPomijacOd = new System.Windows.Forms.Label();
            this.datPomijacOd = new System.Windows.Forms.DateTimePicker();
            this.lblPomijacDo = new System.Windows.Forms.Label();
            this.datPomijacDo = new System.Windows.Forms.DateTimePicker();
            this.gridUdzialy = new Infra.Formy.InfraFlexGrid();
            this.gridSkladniki = new Infra.Formy.InfraFlexGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNowaKategoria = new System.Windows.Forms.Button();
            this.btnNowyProdukt = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridUdzialy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSkladniki)).BeginInit();
            this.grpKategoria.SuspendLayout();
            this.grpProdukt.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.tree.Dock = System.Windows.Forms.DockStyle.Left;
            this.tree.HideSelection = false;
            this.tree.ImageIndex = 0;
            this.tree.ImageList = this.imgDrzewo;
            this.tree.Name = "tree";
            this.tree.SelectedImageIndex = 0;
            this.tree.Size = new System.Drawing.Size(340, 560);
            this.tree.TabIndex = 0;
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // imgDrzewo
            // 
            this.imgDrzewo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDrzewo.ImageStream")));
            this.imgDrzewo.TransparentColor = System.Drawing.Color.Transparent;
            this.imgDrzewo.Images.SetKeyName(0, "pusty");
            this.imgDrzewo.Images.SetKeyName(1, "zlozony");
            // 
            // grpKategoria
            // 
            this.grpKategoria.Location = new System.Drawing.Point(350, 5);
            this.grpKategoria.Name = "grpKategoria";
            this.grpKategoria.Size = new System.Drawing.Size(620, 150);
            this.grpKategoria.Text = "Kategoria";
            this.grpKategoria.Visible = false;
            this.grpKategoria.Controls.Add(this.lblNr);
            this.grpKategoria.Controls.Add(this.numNr);
            this.grpKategoria.Controls.Add(this.lblKatNazwa);
            this.grpKategoria.Controls.Add(this.txtKatNazwa);
            this.grpKategoria.Controls.Add(this.lblNorma);
            this.grpKategoria.Controls.Add(this.numNorma);
            this.grpKategoria.Controls.Add(this.lblProcentNormy);
            this.grpKategoria.Controls.Add(this.numProcentNormy);
            // 
            // lblNr
            // 
            this.lblNr.AutoSize = true;
            this.lblNr.Location = new System.Drawing.Point(10, 28);
            this.lblNr.Name = "lblNr";
            this.lblNr.Text = "Numer:";
            // 
            // numNr
            // 
            this.numNr.Location = new System.Drawing.Point(130, 25);
            this.numNr.Name = "numNr";
            this.numNr.Size = new System.Drawing.Size(60, 20);
            this.numNr.TabIndex = 1;
            this.numNr._CyfrPoPrzecinku = 0;
            // 
            // lblKatNazwa
            // 
            this.lblKatNazwa.AutoSize = true;
            this.lblKatNazwa.Location = new System.Drawing.Point(10, 58);
            this.lblKatNazwa.Name = "lblKatNazwa";
            this.lblKatNazwa.Text = "Nazwa:";
            // 
            // txtKatNazwa
            // 
            this.txtKatNazwa.Location = new System.Drawing.Point(130, 55);
            this.txtKatNazwa.Name = "txtKatNazwa";
            this.txtKatNazwa.Size = new System.Drawing.Size(330, 20);
            this.txtKatNazwa.TabIndex = 2;
            // 
            // lblNorma
            // 
            this.lblNorma.AutoSize = true;
            this.lblNorma.Location = new System.Drawing.Point(10, 88);
            this.lblNorma.Name = "lblNorma";
            this.lblNorma.Text = "Norma [g/os.]:";
            // 
            // numNorma
            // 
            this.numNorma.Location = new System.Drawing.Point(130, 85);
            this.numNorma.Name = "numNorma";
            this.numNorma.Size = new System.Drawing.Size(80, 20);
            this.numNorma.TabIndex = 3;
            // 
            // lblProcentNormy
            // 
            this.lblProcentNormy.AutoSize = true;
            this.lblProcentNormy.Location = new System.Drawing.Point(10, 118);
            this.lblProcentNormy.Name = "lblProcentNormy";
            this.lblProcentNormy.Text = "Procent normy:";
            // 
            // numProcentNormy
            // 
            this.numProcentNormy.Location = new System.Drawing.Point(130, 115);
            this.numProcentNormy.Name = "numProcentNormy";
            this.numProcentNormy.Size = new System.Drawing.Size(80, 20);
            this.numProcentNormy.TabIndex = 4;
            // 
            // grpProdukt
            // 
            this.grpProdukt.Location = new System.Drawing.Point(350, 5);
            this.grpProdukt.Name = "grpProdukt";
            this.grpProdukt.Size = new System.Drawing.Size(620, 545);
            this.grpProdukt.Text = "Produkt";
            this.grpProdukt.Visible = false;
            this.grpProdukt.Controls.Add(this.lblNazwa);
            this.grpProdukt.Controls.Add(this.txtNazwa);
            this.grpProdukt.Controls.Add(this.lblJedn);
            this.grpProdukt.Controls.Add(this.txtJedn);
            this.grpProdukt.Controls.Add(this.lblPrzelicz);
            this.grpProdukt.Controls.Add(this.numPrzelicz);
            this.grpProdukt.Controls.Add(this.lblVat);
            this.grpProdukt.Controls.Add(this.cbxVat);
            this.grpProdukt.Controls.Add(this.chkZlozony);
            this.grpProdukt.Controls.Add(this.lblIdCpvwzz);
            this.grpProdukt.Controls.Add(this.txtIdCpvwzz);
            this.grpProdukt.Controls.Add(this.chkPomijac);
            this.grpProdukt.Controls.Add(this.lblPomijacOd);
            this.grpProdukt.Controls.Add(this.datPomijacOd);
            this.grpProdukt.Controls.Add(this.lblPomijacDo);
            this.grpProdukt.Controls.Add(this.datPomijacDo);
            this.grpProdukt.Controls.Add(this.gridUdzialy);
            this.grpProdukt.Controls.Add(this.gridSkladniki);
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(10, 28);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Text = "Nazwa:";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(110, 25);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(490, 20);
            this.txtNazwa.TabIndex = 1;
            // 
            // lblJedn
            // 
            this.lblJedn.AutoSize = true;
            this.lblJedn.Location = new System.Drawing.Point(10, 58);
            this.lblJedn.Name = "lblJedn";
            this.lblJedn.Text = "Jednostka:";
            // 
            // txtJedn
            // 
            this.txtJedn.Location = new System.Drawing.Point(110, 55);
            this.txtJedn.Name = "txtJedn";
            this.txtJedn.Size = new System.Drawing.Size(60, 20);
            this.txtJedn.TabIndex = 2;
            // 
            // lblPrzelicz
            // 
            this.lblPrzelicz.AutoSize = true;
            this.lblPrzelicz.Location = new System.Drawing.Point(190, 58);
            this.lblPrzelicz.Name = "lblPrzelicz";
            this.lblPrzelicz.Text = "Przelicznik:";
            // 
            // numPrzelicz
            // 
            this.numPrzelicz.Location = new System.Drawing.Point(270, 55);
            this.numPrzelicz.Name = "numPrzelicz";
            this.numPrzelicz.Size = new System.Drawing.Size(80, 20);
            this.numPrzelicz.TabIndex = 3;
            this.numPrzelicz._CyfrPoPrzecinku = 4;
            // 
            // lblVat
            // 
            this.lblVat.AutoSize = true;
            this.lblVat.Location = new System.Drawing.Point(380, 58);
            this.lblVat.Name = "lblVat";
            this.lblVat.Text = "VAT:";
            // 
            // cbxVat
            // 
            this.cbxVat.Location = new System.Drawing.Point(420, 55);
            this.cbxVat.Name = "cbxVat";
            this.cbxVat.Size = new System.Drawing.Size(70, 20);
            this.cbxVat.TabIndex = 4;
            this.cbxVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chkZlozony
            // 
            this.chkZlozony.AutoSize = true;
            this.chkZlozony.Location = new System.Drawing.Point(110, 85);
            this.chkZlozony.Name = "chkZlozony";
            this.chkZlozony.TabIndex = 5;
            this.chkZlozony.Text = "Produkt złożony";
            // 
            // lblIdCpvwzz
            // 
            this.lblIdCpvwzz.AutoSize = true;
            this.lblIdCpvwzz.Location = new System.Drawing.Point(270, 88);
            this.lblIdCpvwzz.Name = "lblIdCpvwzz";
            this.lblIdCpvwzz.Text = "Kod CPV-WZZ:";
            // 
            // txtIdCpvwzz
            // 
            this.txtIdCpvwzz.Location = new System.Drawing.Point(370, 85);
            this.txtIdCpvwzz.Name = "txtIdCpvwzz";
            this.txtIdCpvwzz.Size = new System.Drawing.Size(120, 20);
            this.txtIdCpvwzz.TabIndex = 6;
            // 
            // chkPomijac
            // 
            this.chkPomijac.AutoSize = true;
            this.chkPomijac.Location = new System.Drawing.Point(110, 115);
            this.chkPomijac.Name = "chkPomijac";
            this.chkPomijac.TabIndex = 7;
            this.chkPomijac.Text = "Pomijać na dostawach";
            // 
            // lblPomijacOd
            // 
            this.lblPomijacOd.AutoSize = true;
            this.lblPomijacOd.Location = new System.Drawing.Point(270, 118);
            this.lblPomijacOd.Name = "lblPomijacOd";
            this.lblPomijacOd.Text = "od:";
            // 
            // datPomijacOd
            // 
            this.datPomijacOd.Location = new System.Drawing.Point(300, 115);
            this.datPomijacOd.Name = "datPomijacOd";
            this.datPomijacOd.Size = new System.Drawing.Size(130, 20);
            this.datPomijacOd.TabIndex = 8;
            this.datPomijacOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datPomijacOd.ShowCheckBox = true;
            // 
            // lblPomijacDo
            // 
            this.lblPomijacDo.AutoSize = true;
            this.lblPomijacDo.Location = new System.Drawing.Point(440, 118);
            this.lblPomijacDo.Name = "lblPomijacDo";
            this.lblPomijacDo.Text = "do:";
            // 
            // datPomijacDo
            // 
            this.datPomijacDo.Location = new System.Drawing.Point(470, 115);
            this.datPomijacDo.Name = "datPomijacDo";
            this.datPomijacDo.Size = new System.Drawing.Size(130, 20);
            this.datPomijacDo.TabIndex = 9;
            this.datPomijacDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datPomijacDo.ShowCheckBox = true;
            // 
            // gridUdzialy
            // 
            this.gridUdzialy.AllowEditing = true;
            this.gridUdzialy.ColumnInfo = "Nazwa|Kategoria|150;Udzial|Udział %|80";
            this.gridUdzialy.Location = new System.Drawing.Point(10, 150);
            this.gridUdzialy.Name = "gridUdzialy";
            this.gridUdzialy.Size = new System.Drawing.Size(270, 385);
            this.gridUdzialy.TabIndex = 10;
            // 
            // gridSkladniki
            // 
            this.gridSkladniki.AllowEditing = true;
            this.gridSkladniki.ColumnInfo = "Skladnik|Składnik (na 1 kg)|175;Wartosc|Wartość|80";
            this.gridSkladniki.Location = new System.Drawing.Point(290, 150);
            this.gridSkladniki.Name = "gridSkladniki";
            this.gridSkladniki.Size = new System.Drawing.Size(320, 385);
            this.gridSkladniki.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 44);
            this.panel1.Controls.Add(this.btnNowaKategoria);
            this.panel1.Controls.Add(this.btnNowyProdukt);
            this.panel1.Controls.Add(this.btnZapisz);
            this.panel1.Controls.Add(this.btnUsun);
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Controls.Add(this.btnZamknij);
            // 
            // btnNowaKategoria
            // 
            this.btnNowaKategoria.Location = new System.Drawing.Point(10, 9);
            this.btnNowaKategoria.Name = "btnNowaKategoria";
            this.btnNowaKategoria.Size = new System.Drawing.Size(110, 27);
            this.btnNowaKategoria.TabIndex = 20;
            this.btnNowaKategoria.Text = "Nowa kategoria";
            this.btnNowaKategoria.Click += new System.EventHandler(this.btnNowaKategoria_Click);
            // 
            // btnNowyProdukt
            // 
            this.btnNowyProdukt.Location = new System.Drawing.Point(126, 9);
            this.btnNowyProdukt.Name = "btnNowyProdukt";
            this.btnNowyProdukt.Size = new System.Drawing.Size(110, 27);
            this.btnNowyProdukt.TabIndex = 21;
            this.btnNowyProdukt.Text = "Nowy produkt";
            this.btnNowyProdukt.Click += new System.EventHandler(this.btnNowyProdukt_Click);
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(350, 9);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(90, 27);
            this.btnZapisz.TabIndex = 22;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Location = new System.Drawing.Point(446, 9);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(90, 27);
            this.btnUsun.TabIndex = 23;
            this.btnUsun.Text = "Usuń";
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(660, 9);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(140, 27);
            this.btnImport.TabIndex = 24;
            this.btnImport.Text = "Import z bazy IŻŻ";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(880, 9);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(90, 27);
            this.btnZamknij.TabIndex = 25;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // BazaProduktowFrm
            // 
            this.AcceptButton = this.btnZapisz;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(980, 604);
            this.Controls.Add(this.grpKategoria);
            this.Controls.Add(this.grpProdukt);
            this.Controls.Add(this.tree);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "BazaProduktowFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Baza produktów";
            this.Shown += new System.EventHandler(this.BazaProduktowFrm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridUdzialy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSkladniki)).EndInit();
            this.grpKategoria.ResumeLayout(false);
            this.grpKategoria.PerformLayout();
            this.grpProdukt.ResumeLayout(false);
            this.grpProdukt.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TreeView tree;
        private System.Windows.Forms.ImageList imgDrzewo;
        private System.Windows.Forms.GroupBox grpKategoria;
        private System.Windows.Forms.Label lblNr;
        private Infra.Formy.InfraNumericEdit numNr;
        private System.Windows.Forms.Label lblKatNazwa;
        private System.Windows.Forms.TextBox txtKatNazwa;
        private System.Windows.Forms.Label lblNorma;
        private Infra.Formy.InfraNumericEdit numNorma;
        private System.Windows.Forms.Label lblProcentNormy;
        private Infra.Formy.InfraNumericEdit numProcentNormy;
        private System.Windows.Forms.GroupBox grpProdukt;
        private System.Windows.Forms.Label lblNazwa;
        private System.Windows.Forms.TextBox txtNazwa;
        private System.Windows.Forms.Label lblJedn;
        private System.Windows.Forms.TextBox txtJedn;
        private System.Windows.Forms.Label lblPrzelicz;
        private Infra.Formy.InfraNumericEdit numPrzelicz;
        private System.Windows.Forms.Label lblVat;
        private System.Windows.Forms.ComboBox cbxVat;
        private System.Windows.Forms.CheckBox chkZlozony;
        private System.Windows.Forms.Label lblIdCpvwzz;
        private System.Windows.Forms.TextBox txtIdCpvwzz;
        private System.Windows.Forms.CheckBox chkPomijac;
        private System.Windows.Forms.Label lblPomijacOd;
        private System.Windows.Forms.DateTimePicker datPomijacOd;
        private System.Windows.Forms.Label lblPomijacDo;
        private System.Windows.Forms.DateTimePicker datPomijacDo;
        private Infra.Formy.InfraFlexGrid gridUdzialy;
        private Infra.Formy.InfraFlexGrid gridSkladniki;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNowaKategoria;
        private System.Windows.Forms.Button btnNowyProdukt;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnZamknij;
    }
}
