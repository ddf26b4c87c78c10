namespace Obiadek43
{
    partial class FrmGramatury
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
            this.lstProdukty = new System.Windows.Forms.ListBox();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblZapisano = new System.Windows.Forms.Label();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstProdukty
            // 
            this.lstProdukty.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstProdukty.Name = "lstProdukty";
            this.lstProdukty.Size = new System.Drawing.Size(260, 360);
            this.lstProdukty.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.AllowEditing = true;
            this.grid.ColumnInfo = "NazwaPosilku|Posiłek|220;Gramatura|Gramatura [g]|110";
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblZapisano);
            this.panel1.Controls.Add(this.btnZapisz);
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 44);
            // 
            // lblZapisano
            // 
            this.lblZapisano.AutoSize = true;
            this.lblZapisano.Location = new System.Drawing.Point(12, 15);
            this.lblZapisano.Name = "lblZapisano";
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(442, 9);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(90, 27);
            this.btnZapisz.TabIndex = 2;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(538, 9);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(90, 27);
            this.btnZamknij.TabIndex = 3;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // FrmGramatury
            // 
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(640, 404);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lstProdukty);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FrmGramatury";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gramatury produktów";
            this.Shown += new System.EventHandler(this.FrmGramatury_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ListBox lstProdukty;
        private Infra.Formy.InfraFlexGrid grid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblZapisano;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Button btnZamknij;
    }
}
