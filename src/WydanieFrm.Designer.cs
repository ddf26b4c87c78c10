namespace Obiadek43
{
    partial class WydanieFrm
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
            this.lblProdukt = new System.Windows.Forms.Label();
            this.lblPosilek = new System.Windows.Forms.Label();
            this.lblDostawy = new System.Windows.Forms.Label();
            this.clbDostawy = new System.Windows.Forms.CheckedListBox();
            this.lblIlosc = new System.Windows.Forms.Label();
            this.numIlosc = new Infra.Formy.InfraNumericEdit();
            this.lblOdpad = new System.Windows.Forms.Label();
            this.numOdpad = new Infra.Formy.InfraNumericEdit();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdpad)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProdukt
            // 
            this.lblProdukt.AutoSize = true;
            this.lblProdukt.Location = new System.Drawing.Point(12, 12);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Text = "Produkt:";
            // 
            // lblPosilek
            // 
            this.lblPosilek.AutoSize = true;
            this.lblPosilek.Location = new System.Drawing.Point(12, 34);
            this.lblPosilek.Name = "lblPosilek";
            this.lblPosilek.Text = "Posiłek:";
            // 
            // lblDostawy
            // 
            this.lblDostawy.AutoSize = true;
            this.lblDostawy.Location = new System.Drawing.Point(12, 60);
            this.lblDostawy.Name = "lblDostawy";
            this.lblDostawy.Text = "Dostawy (wydawane od najstarszej zaznaczonej):";
            // 
            // clbDostawy
            // 
            this.clbDostawy.CheckOnClick = true;
            this.clbDostawy.Location = new System.Drawing.Point(12, 78);
            this.clbDostawy.Name = "clbDostawy";
            this.clbDostawy.Size = new System.Drawing.Size(400, 109);
            this.clbDostawy.TabIndex = 0;
            this.clbDostawy.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbDostawy_ItemCheck);
            // 
            // lblIlosc
            // 
            this.lblIlosc.AutoSize = true;
            this.lblIlosc.Location = new System.Drawing.Point(12, 203);
            this.lblIlosc.Name = "lblIlosc";
            this.lblIlosc.Text = "Ilość:";
            // 
            // numIlosc
            // 
            this.numIlosc._CyfrPoPrzecinku = 3;
            this.numIlosc.Location = new System.Drawing.Point(120, 200);
            this.numIlosc.Name = "numIlosc";
            this.numIlosc.Size = new System.Drawing.Size(100, 20);
            this.numIlosc.TabIndex = 1;
            // 
            // lblOdpad
            // 
            this.lblOdpad.AutoSize = true;
            this.lblOdpad.Location = new System.Drawing.Point(12, 229);
            this.lblOdpad.Name = "lblOdpad";
            this.lblOdpad.Text = "Odpad [%]:";
            // 
            // numOdpad
            // 
            this.numOdpad.Location = new System.Drawing.Point(120, 226);
            this.numOdpad.Name = "numOdpad";
            this.numOdpad.Size = new System.Drawing.Size(100, 20);
            this.numOdpad.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(226, 262);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 27);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Wydaj";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(322, 262);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 27);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Zamknij";
            // 
            // WydanieFrm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(424, 301);
            this.Controls.Add(this.lblProdukt);
            this.Controls.Add(this.lblPosilek);
            this.Controls.Add(this.lblDostawy);
            this.Controls.Add(this.clbDostawy);
            this.Controls.Add(this.lblIlosc);
            this.Controls.Add(this.numIlosc);
            this.Controls.Add(this.lblOdpad);
            this.Controls.Add(this.numOdpad);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WydanieFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wydanie z magazynu";
            this.Shown += new System.EventHandler(this.WydanieFrm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdpad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblProdukt;
        private System.Windows.Forms.Label lblPosilek;
        private System.Windows.Forms.Label lblDostawy;
        private System.Windows.Forms.CheckedListBox clbDostawy;
        private System.Windows.Forms.Label lblIlosc;
        private Infra.Formy.InfraNumericEdit numIlosc;
        private System.Windows.Forms.Label lblOdpad;
        private Infra.Formy.InfraNumericEdit numOdpad;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExit;
    }
}
