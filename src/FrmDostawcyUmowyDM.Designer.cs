namespace Obiadek43
{
  partial class FrmDostawcyUmowyDM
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
      this.panel1 = new System.Windows.Forms.Panel();
      this.ZapiszBtn = new System.Windows.Forms.Button();
      this.ZamknijBtn = new System.Windows.Forms.Button();
      this.Label1 = new System.Windows.Forms.Label();
      this.txtIdUmowy = new System.Windows.Forms.TextBox();
      this.Label2 = new System.Windows.Forms.Label();
      this.cbxDostawca = new System.Windows.Forms.ComboBox();
      this.Label3 = new System.Windows.Forms.Label();
      this.txtNazwaSkr = new System.Windows.Forms.TextBox();
      this.Label4 = new System.Windows.Forms.Label();
      this.txtOpis = new System.Windows.Forms.TextBox();
      this.Label5 = new System.Windows.Forms.Label();
      this.datOd = new System.Windows.Forms.DateTimePicker();
      this.Label6 = new System.Windows.Forms.Label();
      this.datDo = new System.Windows.Forms.DateTimePicker();
      this.Label7 = new System.Windows.Forms.Label();
      this.txtWartBrutto = new Infra.Formy.InfraNumericEdit();
      this.Label8 = new System.Windows.Forms.Label();
      this.nudLiczbaDni = new System.Windows.Forms.NumericUpDown();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtWartBrutto)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudLiczbaDni)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add( this.ZapiszBtn );
      this.panel1.Controls.Add( this.ZamknijBtn );
      this.panel1.BackColor = System.Drawing.Color.LightCyan;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point( 0, 330 );
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size( 600, 60 );
      this.panel1.TabIndex = 20;
      // 
      // ZapiszBtn
      // 
      this.ZapiszBtn.Location = new System.Drawing.Point( 400, 14 );
      this.ZapiszBtn.Name = "ZapiszBtn";
      this.ZapiszBtn.Size = new System.Drawing.Size( 85, 30 );
      this.ZapiszBtn.TabIndex = 20;
      this.ZapiszBtn.Text = "Zapisz";
      this.ZapiszBtn.UseVisualStyleBackColor = true;
      this.ZapiszBtn.Click += new System.EventHandler( this.ZapiszBtn_Click );
      // 
      // ZamknijBtn
      // 
      this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ZamknijBtn.Location = new System.Drawing.Point( 491, 14 );
      this.ZamknijBtn.Name = "ZamknijBtn";
      this.ZamknijBtn.Size = new System.Drawing.Size( 85, 30 );
      this.ZamknijBtn.TabIndex = 21;
      this.ZamknijBtn.Text = "Zamknij";
      this.ZamknijBtn.UseVisualStyleBackColor = true;
      this.ZamknijBtn.Click += new System.EventHandler( this.ZamknijBtn_Click );
      // 
      // Label1
      // 
      this.Label1.AutoSize = true;
      this.Label1.Location = new System.Drawing.Point( 20, 19 );
      this.Label1.Name = "Label1";
      this.Label1.TabIndex = 30;
      this.Label1.Text = "Nr umowy:";
      // 
      // txtIdUmowy
      // 
      this.txtIdUmowy.Location = new System.Drawing.Point( 180, 16 );
      this.txtIdUmowy.MaxLength = 20;
      this.txtIdUmowy.Name = "txtIdUmowy";
      this.txtIdUmowy.Size = new System.Drawing.Size( 200, 24 );
      this.txtIdUmowy.TabIndex = 0;
      // 
      // Label2
      // 
      this.Label2.AutoSize = true;
      this.Label2.Location = new System.Drawing.Point( 20, 57 );
      this.Label2.Name = "Label2";
      this.Label2.TabIndex = 31;
      this.Label2.Text = "Dostawca:";
      // 
      // cbxDostawca
      // 
      this.cbxDostawca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxDostawca.Location = new System.Drawing.Point( 180, 54 );
      this.cbxDostawca.Name = "cbxDostawca";
      this.cbxDostawca.Size = new System.Drawing.Size( 300, 26 );
      this.cbxDostawca.TabIndex = 1;
      // 
      // Label3
      // 
      this.Label3.AutoSize = true;
      this.Label3.Location = new System.Drawing.Point( 20, 95 );
      this.Label3.Name = "Label3";
      this.Label3.TabIndex = 32;
      this.Label3.Text = "Nazwa skrócona:";
      // 
      // txtNazwaSkr
      // 
      this.txtNazwaSkr.Location = new System.Drawing.Point( 180, 92 );
      this.txtNazwaSkr.MaxLength = 50;
      this.txtNazwaSkr.Name = "txtNazwaSkr";
      this.txtNazwaSkr.Size = new System.Drawing.Size( 400, 24 );
      this.txtNazwaSkr.TabIndex = 2;
      // 
      // Label4
      // 
      this.Label4.AutoSize = true;
      this.Label4.Location = new System.Drawing.Point( 20, 133 );
      this.Label4.Name = "Label4";
      this.Label4.TabIndex = 33;
      this.Label4.Text = "Opis:";
      // 
      // txtOpis
      // 
      this.txtOpis.Location = new System.Drawing.Point( 180, 130 );
      this.txtOpis.MaxLength = 200;
      this.txtOpis.Name = "txtOpis";
      this.txtOpis.Size = new System.Drawing.Size( 400, 24 );
      this.txtOpis.TabIndex = 3;
      // 
      // Label5
      // 
      this.Label5.AutoSize = true;
      this.Label5.Location = new System.Drawing.Point( 20, 171 );
      this.Label5.Name = "Label5";
      this.Label5.TabIndex = 34;
      this.Label5.Text = "Obowiązuje od:";
      // 
      // datOd
      // 
      this.datOd.CustomFormat = " yyyy-MM-dd ddd";
      this.datOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.datOd.Location = new System.Drawing.Point( 180, 168 );
      this.datOd.Name = "datOd";
      this.datOd.Size = new System.Drawing.Size( 200, 24 );
      this.datOd.TabIndex = 4;
      // 
      // Label6
      // 
      this.Label6.AutoSize = true;
      this.Label6.Location = new System.Drawing.Point( 20, 209 );
      this.Label6.Name = "Label6";
      this.Label6.TabIndex = 35;
      this.Label6.Text = "Obowiązuje do:";
      // 
      // datDo
      // 
      this.datDo.CustomFormat = " yyyy-MM-dd ddd";
      this.datDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.datDo.Location = new System.Drawing.Point( 180, 206 );
      this.datDo.Name = "datDo";
      this.datDo.Size = new System.Drawing.Size( 200, 24 );
      this.datDo.TabIndex = 5;
      // 
      // Label7
      // 
      this.Label7.AutoSize = true;
      this.Label7.Location = new System.Drawing.Point( 20, 247 );
      this.Label7.Name = "Label7";
      this.Label7.TabIndex = 36;
      this.Label7.Text = "Wartość brutto:";
      // 
      // txtWartBrutto
      // 
      this.txtWartBrutto.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
      this.txtWartBrutto.Location = new System.Drawing.Point( 180, 244 );
      this.txtWartBrutto.Name = "txtWartBrutto";
      this.txtWartBrutto.Size = new System.Drawing.Size( 200, 24 );
      this.txtWartBrutto.TabIndex = 6;
      this.txtWartBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtWartBrutto.Value = 0m;
      // 
      // Label8
      // 
      this.Label8.AutoSize = true;
      this.Label8.Location = new System.Drawing.Point( 20, 285 );
      this.Label8.Name = "Label8";
      this.Label8.TabIndex = 37;
      this.Label8.Text = "Liczba dni żywienia:";
      // 
      // nudLiczbaDni
      // 
      this.nudLiczbaDni.Location = new System.Drawing.Point( 180, 282 );
      this.nudLiczbaDni.Maximum = new decimal( new int[] { 366, 0, 0, 0 } );
      this.nudLiczbaDni.Name = "nudLiczbaDni";
      this.nudLiczbaDni.Size = new System.Drawing.Size( 100, 24 );
      this.nudLiczbaDni.TabIndex = 7;
      // 
      // FrmDostawcyUmowyDM
      // 
      this.AcceptButton = this.ZapiszBtn;
      this.CancelButton = this.ZamknijBtn;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size( 600, 390 );
      this.Controls.Add( this.nudLiczbaDni );
      this.Controls.Add( this.Label8 );
      this.Controls.Add( this.txtWartBrutto );
      this.Controls.Add( this.Label7 );
      this.Controls.Add( this.datDo );
      this.Controls.Add( this.Label6 );
      this.Controls.Add( this.datOd );
      this.Controls.Add( this.Label5 );
      this.Controls.Add( this.txtOpis );
      this.Controls.Add( this.Label4 );
      this.Controls.Add( this.txtNazwaSkr );
      this.Controls.Add( this.Label3 );
      this.Controls.Add( this.cbxDostawca );
      this.Controls.Add( this.Label2 );
      this.Controls.Add( this.txtIdUmowy );
      this.Controls.Add( this.Label1 );
      this.Controls.Add( this.panel1 );
      this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmDostawcyUmowyDM";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Umowa z dostawcą";
      this.Shown += new System.EventHandler( this.FrmDostawcyUmowyDM_Shown );
      this.panel1.ResumeLayout( false );
      ((System.ComponentModel.ISupportInitialize)(this.txtWartBrutto)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudLiczbaDni)).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    private System.Windows.Forms.Panel panel1;
    public System.Windows.Forms.Button ZapiszBtn;
    public System.Windows.Forms.Button ZamknijBtn;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.TextBox txtIdUmowy;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.ComboBox cbxDostawca;
    private System.Windows.Forms.Label Label3;
    private System.Windows.Forms.TextBox txtNazwaSkr;
    private System.Windows.Forms.Label Label4;
    private System.Windows.Forms.TextBox txtOpis;
    private System.Windows.Forms.Label Label5;
    private System.Windows.Forms.DateTimePicker datOd;
    private System.Windows.Forms.Label Label6;
    private System.Windows.Forms.DateTimePicker datDo;
    private System.Windows.Forms.Label Label7;
    private Infra.Formy.InfraNumericEdit txtWartBrutto;
    private System.Windows.Forms.Label Label8;
    private System.Windows.Forms.NumericUpDown nudLiczbaDni;
  }
}
