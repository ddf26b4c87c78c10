namespace Obiadek43
{
    partial class FrmParametryRaportu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Label lblRaport;
        private System.Windows.Forms.Label lblDataOd;
        private System.Windows.Forms.DateTimePicker dtpDataOd;
        private System.Windows.Forms.Label lblDataDo;
        private System.Windows.Forms.DateTimePicker dtpDataDo;
        private System.Windows.Forms.Label lblGrupy;
        private System.Windows.Forms.CheckedListBox clbGrupy;
        private System.Windows.Forms.Label lblProdukt;
        private System.Windows.Forms.ComboBox cbxProdukt;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.lblRaport = new System.Windows.Forms.Label();
            this.lblDataOd = new System.Windows.Forms.Label();
            this.dtpDataOd = new System.Windows.Forms.DateTimePicker();
            this.lblDataDo = new System.Windows.Forms.Label();
            this.dtpDataDo = new System.Windows.Forms.DateTimePicker();
            this.lblGrupy = new System.Windows.Forms.Label();
            this.clbGrupy = new System.Windows.Forms.CheckedListBox();
            this.lblProdukt = new System.Windows.Forms.Label();
            this.cbxProdukt = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightCyan;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 292);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 56);
            this.panel1.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(278, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Drukuj";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(382, 12);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(95, 30);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            // 
            // lblRaport
            // 
            this.lblRaport.AutoSize = true;
            this.lblRaport.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRaport.Location = new System.Drawing.Point(12, 12);
            this.lblRaport.Name = "lblRaport";
            this.lblRaport.Size = new System.Drawing.Size(60, 18);
            this.lblRaport.TabIndex = 0;
            this.lblRaport.Text = "Raport";
            // 
            // lblDataOd
            // 
            this.lblDataOd.AutoSize = true;
            this.lblDataOd.Location = new System.Drawing.Point(12, 48);
            this.lblDataOd.Name = "lblDataOd";
            this.lblDataOd.Size = new System.Drawing.Size(60, 18);
            this.lblDataOd.TabIndex = 1;
            this.lblDataOd.Text = "Od dnia";
            // 
            // dtpDataOd
            // 
            this.dtpDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataOd.Location = new System.Drawing.Point(140, 45);
            this.dtpDataOd.Name = "dtpDataOd";
            this.dtpDataOd.Size = new System.Drawing.Size(130, 24);
            this.dtpDataOd.TabIndex = 2;
            // 
            // lblDataDo
            // 
            this.lblDataDo.AutoSize = true;
            this.lblDataDo.Location = new System.Drawing.Point(285, 48);
            this.lblDataDo.Name = "lblDataDo";
            this.lblDataDo.Size = new System.Drawing.Size(60, 18);
            this.lblDataDo.TabIndex = 3;
            this.lblDataDo.Text = "do dnia";
            // 
            // dtpDataDo
            // 
            this.dtpDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataDo.Location = new System.Drawing.Point(350, 45);
            this.dtpDataDo.Name = "dtpDataDo";
            this.dtpDataDo.Size = new System.Drawing.Size(130, 24);
            this.dtpDataDo.TabIndex = 4;
            // 
            // lblGrupy
            // 
            this.lblGrupy.AutoSize = true;
            this.lblGrupy.Location = new System.Drawing.Point(12, 84);
            this.lblGrupy.Name = "lblGrupy";
            this.lblGrupy.Size = new System.Drawing.Size(120, 18);
            this.lblGrupy.TabIndex = 5;
            this.lblGrupy.Text = "Grupa posiłków";
            // 
            // clbGrupy
            // 
            this.clbGrupy.CheckOnClick = true;
            this.clbGrupy.Location = new System.Drawing.Point(140, 84);
            this.clbGrupy.Name = "clbGrupy";
            this.clbGrupy.Size = new System.Drawing.Size(340, 130);
            this.clbGrupy.TabIndex = 6;
            this.clbGrupy.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbGrupy_ItemCheck);
            // 
            // lblProdukt
            // 
            this.lblProdukt.AutoSize = true;
            this.lblProdukt.Location = new System.Drawing.Point(12, 234);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Size = new System.Drawing.Size(60, 18);
            this.lblProdukt.TabIndex = 7;
            this.lblProdukt.Text = "Produkt";
            // 
            // cbxProdukt
            // 
            this.cbxProdukt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProdukt.Location = new System.Drawing.Point(140, 231);
            this.cbxProdukt.Name = "cbxProdukt";
            this.cbxProdukt.Size = new System.Drawing.Size(340, 26);
            this.cbxProdukt.TabIndex = 8;
            // 
            // FrmParametryRaportu
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(494, 348);
            this.Controls.Add(this.cbxProdukt);
            this.Controls.Add(this.lblProdukt);
            this.Controls.Add(this.clbGrupy);
            this.Controls.Add(this.lblGrupy);
            this.Controls.Add(this.dtpDataDo);
            this.Controls.Add(this.lblDataDo);
            this.Controls.Add(this.dtpDataOd);
            this.Controls.Add(this.lblDataOd);
            this.Controls.Add(this.lblRaport);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmParametryRaportu";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry wydruku";
            this.Shown += new System.EventHandler(this.FrmParametryRaportu_Shown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
