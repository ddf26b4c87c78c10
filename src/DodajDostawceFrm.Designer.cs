namespace Obiadek43
{
  partial class DodajDostawceFrm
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
      this.SymbolTxt = new System.Windows.Forms.TextBox();
      this.Label1 = new System.Windows.Forms.Label();
      this.txtNazwa = new System.Windows.Forms.TextBox();
      this.Label2 = new System.Windows.Forms.Label();
      this.txtAdres = new System.Windows.Forms.TextBox();
      this.Label3 = new System.Windows.Forms.Label();
      this.txtNIP = new System.Windows.Forms.TextBox();
      this.Label4 = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.LightCyan;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add( this.ZapiszBtn );
      this.panel1.Controls.Add( this.ZamknijBtn );
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point( 0, 190 );
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size( 560, 60 );
      this.panel1.TabIndex = 8;
      // 
      // ZapiszBtn
      // 
      this.ZapiszBtn.Location = new System.Drawing.Point( 360, 16 );
      this.ZapiszBtn.Name = "ZapiszBtn";
      this.ZapiszBtn.Size = new System.Drawing.Size( 85, 30 );
      this.ZapiszBtn.TabIndex = 6;
      this.ZapiszBtn.Text = "Zapisz";
      this.ZapiszBtn.UseVisualStyleBackColor = true;
      this.ZapiszBtn.Click += new System.EventHandler( this.ZapiszBtn_Click );
      // 
      // ZamknijBtn
      // 
      this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ZamknijBtn.Location = new System.Drawing.Point( 451, 16 );
      this.ZamknijBtn.Name = "ZamknijBtn";
      this.ZamknijBtn.Size = new System.Drawing.Size( 85, 30 );
      this.ZamknijBtn.TabIndex = 7;
      this.ZamknijBtn.Text = "Zamknij";
      this.ZamknijBtn.UseVisualStyleBackColor = true;
      this.ZamknijBtn.Click += new System.EventHandler( this.ZamknijBtn_Click );
      // 
      // Label1
      // 
      this.Label1.AutoSize = true;
      this.Label1.Location = new System.Drawing.Point( 20, 23 );
      this.Label1.Name = "Label1";
      this.Label1.Size = new System.Drawing.Size( 60, 18 );
      this.Label1.TabIndex = 10;
      this.Label1.Text = "Symbol:";
      // 
      // SymbolTxt
      // 
      this.SymbolTxt.Location = new System.Drawing.Point( 100, 20 );
      this.SymbolTxt.MaxLength = 20;
      this.SymbolTxt.Name = "SymbolTxt";
      this.SymbolTxt.Size = new System.Drawing.Size( 200, 24 );
      this.SymbolTxt.TabIndex = 0;
      // 
      // Label2
      // 
      this.Label2.AutoSize = true;
      this.Label2.Location = new System.Drawing.Point( 20, 63 );
      this.Label2.Name = "Label2";
      this.Label2.Size = new System.Drawing.Size( 60, 18 );
      this.Label2.TabIndex = 11;
      this.Label2.Text = "Nazwa:";
      // 
      // txtNazwa
      // 
      this.txtNazwa.Location = new System.Drawing.Point( 100, 60 );
      this.txtNazwa.MaxLength = 100;
      this.txtNazwa.Name = "txtNazwa";
      this.txtNazwa.Size = new System.Drawing.Size( 440, 24 );
      this.txtNazwa.TabIndex = 1;
      // 
      // Label3
      // 
      this.Label3.AutoSize = true;
      this.Label3.Location = new System.Drawing.Point( 20, 103 );
      this.Label3.Name = "Label3";
      this.Label3.Size = new System.Drawing.Size( 60, 18 );
      this.Label3.TabIndex = 12;
      this.Label3.Text = "Adres:";
      // 
      // txtAdres
      // 
      this.txtAdres.Location = new System.Drawing.Point( 100, 100 );
      this.txtAdres.MaxLength = 150;
      this.txtAdres.Name = "txtAdres";
      this.txtAdres.Size = new System.Drawing.Size( 440, 24 );
      this.txtAdres.TabIndex = 2;
      // 
      // Label4
      // 
      this.Label4.AutoSize = true;
      this.Label4.Location = new System.Drawing.Point( 20, 143 );
      this.Label4.Name = "Label4";
      this.Label4.Size = new System.Drawing.Size( 60, 18 );
      this.Label4.TabIndex = 13;
      this.Label4.Text = "NIP:";
      // 
      // txtNIP
      // 
      this.txtNIP.Location = new System.Drawing.Point( 100, 140 );
      this.txtNIP.MaxLength = 20;
      this.txtNIP.Name = "txtNIP";
      this.txtNIP.Size = new System.Drawing.Size( 200, 24 );
      this.txtNIP.TabIndex = 3;
      // 
      // DodajDostawceFrm
      // 
      this.AcceptButton = this.ZapiszBtn;
      this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.ZamknijBtn;
      this.ClientSize = new System.Drawing.Size( 560, 250 );
      this.Controls.Add( this.SymbolTxt );
      this.Controls.Add( this.Label1 );
      this.Controls.Add( this.txtNazwa );
      this.Controls.Add( this.Label2 );
      this.Controls.Add( this.txtAdres );
      this.Controls.Add( this.Label3 );
      this.Controls.Add( this.txtNIP );
      this.Controls.Add( this.Label4 );
      this.Controls.Add( this.panel1 );
      this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DodajDostawceFrm";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Dostawca";
      this.Shown += new System.EventHandler( this.DodajDostawceFrm_Shown );
      this.panel1.ResumeLayout( false );
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    private System.Windows.Forms.Panel panel1;
    public System.Windows.Forms.Button ZapiszBtn;
    public System.Windows.Forms.Button ZamknijBtn;
    public System.Windows.Forms.TextBox SymbolTxt;
    private System.Windows.Forms.TextBox txtNazwa;
    private System.Windows.Forms.TextBox txtAdres;
    private System.Windows.Forms.TextBox txtNIP;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Label Label3;
    private System.Windows.Forms.Label Label4;
  }
}
