namespace Obiadek43
{
  partial class PozycjeFakturFrm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.lblFaktura = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelPrawy = new System.Windows.Forms.Panel();
      this.gridPozycje = new Infra.Formy.InfraFlexGrid();
      this.gridKorekty = new Infra.Formy.InfraFlexGrid();
      this.lblKorekty = new System.Windows.Forms.Label();
      this.gridSumyVat = new Infra.Formy.InfraFlexGrid();
      this.lblSumyVat = new System.Windows.Forms.Label();
      this.Label1 = new System.Windows.Forms.Label();
      this.Label2 = new System.Windows.Forms.Label();
      this.Label3 = new System.Windows.Forms.Label();
      this.Label4 = new System.Windows.Forms.Label();
      this.cbxProdukt = new System.Windows.Forms.ComboBox();
      this.txtIlosc = new Infra.Formy.InfraNumericEdit();
      this.txtNetto = new Infra.Formy.InfraNumericEdit();
      this.cbxVAT = new System.Windows.Forms.ComboBox();
      this.DodajBtn = new System.Windows.Forms.Button();
      this.ZmienBtn = new System.Windows.Forms.Button();
      this.UsunBtn = new System.Windows.Forms.Button();
      this.cbxKorekta = new System.Windows.Forms.CheckBox();
      this.nudNrKorekty = new System.Windows.Forms.NumericUpDown();
      this.Label5 = new System.Windows.Forms.Label();
      this.txtOpisKorekty = new System.Windows.Forms.TextBox();
      this.ZamknijBtn = new System.Windows.Forms.Button();
      this.panel1.SuspendLayout();
      this.panelPrawy.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridPozycje)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridKorekty)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridSumyVat)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNetto)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNrKorekty)).BeginInit();
      this.SuspendLayout();
      // 
      // lblFaktura
      // 
      this.lblFaktura.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblFaktura.Location = new System.Drawing.Point( 0, 0 );
      this.lblFaktura.Name = "lblFaktura";
      this.lblFaktura.Size = new System.Drawing.Size( 1000, 50 );
      this.lblFaktura.TabIndex = 3;
      // 
      // panel1
      // 
      this.panel1.Controls.Add( this.Label1 );
      this.panel1.Controls.Add( this.Label2 );
      this.panel1.Controls.Add( this.Label3 );
      this.panel1.Controls.Add( this.Label4 );
      this.panel1.Controls.Add( this.cbxProdukt );
      this.panel1.Controls.Add( this.txtIlosc );
      this.panel1.Controls.Add( this.txtNetto );
      this.panel1.Controls.Add( this.cbxVAT );
      this.panel1.Controls.Add( this.DodajBtn );
      this.panel1.Controls.Add( this.ZmienBtn );
      this.panel1.Controls.Add( this.UsunBtn );
      this.panel1.Controls.Add( this.cbxKorekta );
      this.panel1.Controls.Add( this.nudNrKorekty );
      this.panel1.Controls.Add( this.Label5 );
      this.panel1.Controls.Add( this.txtOpisKorekty );
      this.panel1.Controls.Add( this.ZamknijBtn );
      this.panel1.BackColor = System.Drawing.Color.LightCyan;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point( 0, 500 );
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size( 1000, 100 );
      this.panel1.TabIndex = 20;
      // 
      // panelPrawy
      // 
      this.panelPrawy.Controls.Add( this.gridKorekty );
      this.panelPrawy.Controls.Add( this.lblKorekty );
      this.panelPrawy.Controls.Add( this.gridSumyVat );
      this.panelPrawy.Controls.Add( this.lblSumyVat );
      this.panelPrawy.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelPrawy.Location = new System.Drawing.Point( 640, 50 );
      this.panelPrawy.Name = "panelPrawy";
      this.panelPrawy.Size = new System.Drawing.Size( 360, 450 );
      this.panelPrawy.TabIndex = 1;
      // 
      // gridPozycje
      // 
      this.gridPozycje.ColumnInfo = "LpFaktury|Lp|40;Nazwa|Produkt|220;Jedn|J.m.|50;Ilosc|Ilość|80;CenaJedn|Cena brutto|100;WartoscNetto|Netto|90;VatNazwa|VAT|50;WartoscVat|Kwota VAT|90;Wartosc|Brutto|90";
      this.gridPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridPozycje.Location = new System.Drawing.Point( 0, 50 );
      this.gridPozycje.Name = "gridPozycje";
      this.gridPozycje.Size = new System.Drawing.Size( 640, 450 );
      this.gridPozycje.TabIndex = 0;
      this.gridPozycje.RowColChange += new System.EventHandler( this.gridPozycje_RowColChange );
      // 
      // gridKorekty
      // 
      this.gridKorekty.ColumnInfo = "NrKorekty|Nr|40;DataKorekty|Data|100;WartoscNetto|Netto|80;WartoscVat|VAT|70;Wartosc|Brutto|80;Opis|Opis|100";
      this.gridKorekty.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridKorekty.Location = new System.Drawing.Point( 0, 240 );
      this.gridKorekty.Name = "gridKorekty";
      this.gridKorekty.Size = new System.Drawing.Size( 360, 210 );
      this.gridKorekty.TabIndex = 0;
      // 
      // lblKorekty
      // 
      this.lblKorekty.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblKorekty.Location = new System.Drawing.Point( 0, 210 );
      this.lblKorekty.Name = "lblKorekty";
      this.lblKorekty.Size = new System.Drawing.Size( 360, 30 );
      this.lblKorekty.TabIndex = 2;
      this.lblKorekty.Text = "Korekty faktury";
      this.lblKorekty.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // gridSumyVat
      // 
      this.gridSumyVat.ColumnInfo = "VatNazwa|Stawka|60;WartoscNetto|Netto|85;WartoscVat|VAT|75;Wartosc|Brutto|85";
      this.gridSumyVat.Dock = System.Windows.Forms.DockStyle.Top;
      this.gridSumyVat.Location = new System.Drawing.Point( 0, 24 );
      this.gridSumyVat.Name = "gridSumyVat";
      this.gridSumyVat.Size = new System.Drawing.Size( 360, 186 );
      this.gridSumyVat.TabIndex = 0;
      // 
      // lblSumyVat
      // 
      this.lblSumyVat.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblSumyVat.Location = new System.Drawing.Point( 0, 0 );
      this.lblSumyVat.Name = "lblSumyVat";
      this.lblSumyVat.Size = new System.Drawing.Size( 360, 24 );
      this.lblSumyVat.TabIndex = 3;
      this.lblSumyVat.Text = "Sumy VAT wg stawek";
      // 
      // Label1
      // 
      this.Label1.AutoSize = true;
      this.Label1.Location = new System.Drawing.Point( 10, 11 );
      this.Label1.Name = "Label1";
      this.Label1.TabIndex = 40;
      this.Label1.Text = "Produkt:";
      // 
      // Label2
      // 
      this.Label2.AutoSize = true;
      this.Label2.Location = new System.Drawing.Point( 395, 11 );
      this.Label2.Name = "Label2";
      this.Label2.TabIndex = 40;
      this.Label2.Text = "Ilość:";
      // 
      // Label3
      // 
      this.Label3.AutoSize = true;
      this.Label3.Location = new System.Drawing.Point( 550, 11 );
      this.Label3.Name = "Label3";
      this.Label3.TabIndex = 40;
      this.Label3.Text = "Netto:";
      // 
      // Label4
      // 
      this.Label4.AutoSize = true;
      this.Label4.Location = new System.Drawing.Point( 730, 11 );
      this.Label4.Name = "Label4";
      this.Label4.TabIndex = 40;
      this.Label4.Text = "VAT:";
      // 
      // cbxProdukt
      // 
      this.cbxProdukt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxProdukt.Location = new System.Drawing.Point( 80, 8 );
      this.cbxProdukt.Name = "cbxProdukt";
      this.cbxProdukt.Size = new System.Drawing.Size( 300, 26 );
      this.cbxProdukt.TabIndex = 1;
      // 
      // txtIlosc
      // 
      this.txtIlosc.Location = new System.Drawing.Point( 445, 8 );
      this.txtIlosc.Name = "txtIlosc";
      this.txtIlosc.Size = new System.Drawing.Size( 90, 24 );
      this.txtIlosc.TabIndex = 2;
      this.txtIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtIlosc.Value = 0m;
      // 
      // txtNetto
      // 
      this.txtNetto.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
      this.txtNetto.Location = new System.Drawing.Point( 605, 8 );
      this.txtNetto.Name = "txtNetto";
      this.txtNetto.Size = new System.Drawing.Size( 110, 24 );
      this.txtNetto.TabIndex = 3;
      this.txtNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtNetto.Value = 0m;
      // 
      // cbxVAT
      // 
      this.cbxVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxVAT.Location = new System.Drawing.Point( 775, 8 );
      this.cbxVAT.Name = "cbxVAT";
      this.cbxVAT.Size = new System.Drawing.Size( 70, 26 );
      this.cbxVAT.TabIndex = 4;
      // 
      // DodajBtn
      // 
      this.DodajBtn.Location = new System.Drawing.Point( 10, 50 );
      this.DodajBtn.Name = "DodajBtn";
      this.DodajBtn.Size = new System.Drawing.Size( 85, 30 );
      this.DodajBtn.TabIndex = 5;
      this.DodajBtn.Text = "Dopisz";
      this.DodajBtn.UseVisualStyleBackColor = true;
      this.DodajBtn.Click += new System.EventHandler( this.DodajBtn_Click );
      // 
      // ZmienBtn
      // 
      this.ZmienBtn.Location = new System.Drawing.Point( 100, 50 );
      this.ZmienBtn.Name = "ZmienBtn";
      this.ZmienBtn.Size = new System.Drawing.Size( 85, 30 );
      this.ZmienBtn.TabIndex = 6;
      this.ZmienBtn.Text = "Zmień";
      this.ZmienBtn.UseVisualStyleBackColor = true;
      this.ZmienBtn.Click += new System.EventHandler( this.ZmienBtn_Click );
      // 
      // UsunBtn
      // 
      this.UsunBtn.Location = new System.Drawing.Point( 190, 50 );
      this.UsunBtn.Name = "UsunBtn";
      this.UsunBtn.Size = new System.Drawing.Size( 85, 30 );
      this.UsunBtn.TabIndex = 7;
      this.UsunBtn.Text = "Usuń";
      this.UsunBtn.UseVisualStyleBackColor = true;
      this.UsunBtn.Click += new System.EventHandler( this.UsunBtn_Click );
      // 
      // cbxKorekta
      // 
      this.cbxKorekta.AutoSize = true;
      this.cbxKorekta.Location = new System.Drawing.Point( 300, 54 );
      this.cbxKorekta.Name = "cbxKorekta";
      this.cbxKorekta.TabIndex = 8;
      this.cbxKorekta.Text = "Zmiana jako korekta nr";
      this.cbxKorekta.UseVisualStyleBackColor = true;
      // 
      // nudNrKorekty
      // 
      this.nudNrKorekty.Location = new System.Drawing.Point( 500, 52 );
      this.nudNrKorekty.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
      this.nudNrKorekty.Name = "nudNrKorekty";
      this.nudNrKorekty.Size = new System.Drawing.Size( 60, 24 );
      this.nudNrKorekty.TabIndex = 9;
      this.nudNrKorekty.Value = new decimal( new int[] { 1, 0, 0, 0 } );
      // 
      // Label5
      // 
      this.Label5.AutoSize = true;
      this.Label5.Location = new System.Drawing.Point( 575, 55 );
      this.Label5.Name = "Label5";
      this.Label5.TabIndex = 41;
      this.Label5.Text = "Opis:";
      // 
      // txtOpisKorekty
      // 
      this.txtOpisKorekty.Location = new System.Drawing.Point( 620, 52 );
      this.txtOpisKorekty.MaxLength = 200;
      this.txtOpisKorekty.Name = "txtOpisKorekty";
      this.txtOpisKorekty.Size = new System.Drawing.Size( 220, 24 );
      this.txtOpisKorekty.TabIndex = 10;
      // 
      // ZamknijBtn
      // 
      this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ZamknijBtn.Location = new System.Drawing.Point( 890, 50 );
      this.ZamknijBtn.Name = "ZamknijBtn";
      this.ZamknijBtn.Size = new System.Drawing.Size( 95, 30 );
      this.ZamknijBtn.TabIndex = 11;
      this.ZamknijBtn.Text = "Zamknij";
      this.ZamknijBtn.UseVisualStyleBackColor = true;
      this.ZamknijBtn.Click += new System.EventHandler( this.ZamknijBtn_Click );
      // 
      // PozycjeFakturFrm
      // 
      this.CancelButton = this.ZamknijBtn;
      this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size( 1000, 600 );
      this.Controls.Add( this.gridPozycje );
      this.Controls.Add( this.panelPrawy );
      this.Controls.Add( this.panel1 );
      this.Controls.Add( this.lblFaktura );
      this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
                  this.Name = "PozycjeFakturFrm";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Pozycje faktury";
      this.Shown += new System.EventHandler( this.PozycjeFakturFrm_Shown );
      this.panel1.ResumeLayout( false );
      this.panelPrawy.ResumeLayout( false );
      ((System.ComponentModel.ISupportInitialize)(this.gridPozycje)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridKorekty)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridSumyVat)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNetto)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNrKorekty)).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    private System.Windows.Forms.Label lblFaktura;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panelPrawy;
    private Infra.Formy.InfraFlexGrid gridPozycje;
    private Infra.Formy.InfraFlexGrid gridKorekty;
    private System.Windows.Forms.Label lblKorekty;
    private Infra.Formy.InfraFlexGrid gridSumyVat;
    private System.Windows.Forms.Label lblSumyVat;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Label Label3;
    private System.Windows.Forms.Label Label4;
    private System.Windows.Forms.ComboBox cbxProdukt;
    private Infra.Formy.InfraNumericEdit txtIlosc;
    private Infra.Formy.InfraNumericEdit txtNetto;
    private System.Windows.Forms.ComboBox cbxVAT;
    public System.Windows.Forms.Button DodajBtn;
    public System.Windows.Forms.Button ZmienBtn;
    public System.Windows.Forms.Button UsunBtn;
    private System.Windows.Forms.CheckBox cbxKorekta;
    private System.Windows.Forms.NumericUpDown nudNrKorekty;
    private System.Windows.Forms.Label Label5;
    private System.Windows.Forms.TextBox txtOpisKorekty;
    public System.Windows.Forms.Button ZamknijBtn;
  }
}
