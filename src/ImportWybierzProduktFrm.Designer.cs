namespace Obiadek43
{
    partial class ImportWybierzProduktFrm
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
            this.lblIzz = new System.Windows.Forms.Label();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAktualizuj = new System.Windows.Forms.Button();
            this.btnDodajNowy = new System.Windows.Forms.Button();
            this.btnPomin = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIzz
            // 
            this.lblIzz.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIzz.Name = "lblIzz";
            this.lblIzz.Padding = new System.Windows.Forms.Padding(6);
            this.lblIzz.Size = new System.Drawing.Size(560, 48);
            // 
            // grid
            // 
            this.grid.AllowEditing = true;
            this.grid.ColumnInfo = "Wybrano|Wybierz|60;Nazwa|Nazwa|320;Jedn|Jedn.|60";
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAktualizuj);
            this.panel1.Controls.Add(this.btnDodajNowy);
            this.panel1.Controls.Add(this.btnPomin);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 44);
            // 
            // btnAktualizuj
            // 
            this.btnAktualizuj.Location = new System.Drawing.Point(190, 9);
            this.btnAktualizuj.Name = "btnAktualizuj";
            this.btnAktualizuj.Size = new System.Drawing.Size(150, 27);
            this.btnAktualizuj.TabIndex = 1;
            this.btnAktualizuj.Text = "Aktualizuj zaznaczony";
            this.btnAktualizuj.Click += new System.EventHandler(this.btnAktualizuj_Click);
            // 
            // btnDodajNowy
            // 
            this.btnDodajNowy.Location = new System.Drawing.Point(346, 9);
            this.btnDodajNowy.Name = "btnDodajNowy";
            this.btnDodajNowy.Size = new System.Drawing.Size(110, 27);
            this.btnDodajNowy.TabIndex = 2;
            this.btnDodajNowy.Text = "Dodaj nowy";
            this.btnDodajNowy.Click += new System.EventHandler(this.btnDodajNowy_Click);
            // 
            // btnPomin
            // 
            this.btnPomin.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPomin.Location = new System.Drawing.Point(462, 9);
            this.btnPomin.Name = "btnPomin";
            this.btnPomin.Size = new System.Drawing.Size(90, 27);
            this.btnPomin.TabIndex = 3;
            this.btnPomin.Text = "Pomiń";
            this.btnPomin.Click += new System.EventHandler(this.btnPomin_Click);
            // 
            // ImportWybierzProduktFrm
            // 
            this.CancelButton = this.btnPomin;
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lblIzz);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "ImportWybierzProduktFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import produktu z bazy IŻŻ";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lblIzz;
        private Infra.Formy.InfraFlexGrid grid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAktualizuj;
        private System.Windows.Forms.Button btnDodajNowy;
        private System.Windows.Forms.Button btnPomin;
    }
}
