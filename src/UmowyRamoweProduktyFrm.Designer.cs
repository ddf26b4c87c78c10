namespace Obiadek43
{
    partial class UmowyRamoweProduktyFrm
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
            this.lstKody = new System.Windows.Forms.CheckedListBox();
            this.btnPrzydziel = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstKody
            // 
            this.lstKody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstKody.CheckOnClick = true;
            this.lstKody.Location = new System.Drawing.Point(12, 12);
            this.lstKody.Name = "lstKody";
            this.lstKody.Size = new System.Drawing.Size(460, 304);
            this.lstKody.TabIndex = 0;
            // 
            // btnPrzydziel
            // 
            this.btnPrzydziel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrzydziel.Location = new System.Drawing.Point(286, 325);
            this.btnPrzydziel.Name = "btnPrzydziel";
            this.btnPrzydziel.Size = new System.Drawing.Size(90, 27);
            this.btnPrzydziel.TabIndex = 1;
            this.btnPrzydziel.Text = "Przydziel";
            this.btnPrzydziel.Click += new System.EventHandler(this.btnPrzydziel_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(382, 325);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(90, 27);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // UmowyRamoweProduktyFrm
            // 
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(484, 364);
            this.Controls.Add(this.lstKody);
            this.Controls.Add(this.btnPrzydziel);
            this.Controls.Add(this.btnZamknij);
            this.MinimizeBox = false;
            this.Name = "UmowyRamoweProduktyFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.UmowyRamoweProduktyFrm_Shown);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.CheckedListBox lstKody;
        private System.Windows.Forms.Button btnPrzydziel;
        private System.Windows.Forms.Button btnZamknij;
    }
}
