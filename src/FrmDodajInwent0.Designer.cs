namespace Obiadek43
{
    partial class FrmDodajInwent0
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDodajInwent0));
            this.rbCenaNetto = new System.Windows.Forms.RadioButton();
            this.rbCenaBrutto = new System.Windows.Forms.RadioButton();
            this.rbWartoscBrutto = new System.Windows.Forms.RadioButton();
            this.lab2_1 = new System.Windows.Forms.Label();
            this.ilosc = new Infra.Formy.InfraNumericEdit();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.warNetto = new Infra.Formy.InfraNumericEdit();
            this.warVAT = new Infra.Formy.InfraNumericEdit();
            this.cenaNetto = new Infra.Formy.InfraNumericEdit();
            this.cenaBrutto = new Infra.Formy.InfraNumericEdit();
            this.wartBrutto = new Infra.Formy.InfraNumericEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.dtpDataDost = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.rbWartoscNetto = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.ilosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warVAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wartBrutto)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbCenaNetto
            // 
            this.rbCenaNetto.AutoSize = true;
            this.rbCenaNetto.BackColor = System.Drawing.SystemColors.Control;
            this.rbCenaNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbCenaNetto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCenaNetto.Location = new System.Drawing.Point(159, 218);
            this.rbCenaNetto.Name = "rbCenaNetto";
            this.rbCenaNetto.Size = new System.Drawing.Size(98, 22);
            this.rbCenaNetto.TabIndex = 10;
            this.rbCenaNetto.Text = "Cena netto";
            this.rbCenaNetto.UseVisualStyleBackColor = false;
            this.rbCenaNetto.CheckedChanged += new System.EventHandler(this.rbCenaNetto_CheckedChanged);
            // 
            // rbCenaBrutto
            // 
            this.rbCenaBrutto.AutoSize = true;
            this.rbCenaBrutto.BackColor = System.Drawing.SystemColors.Control;
            this.rbCenaBrutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbCenaBrutto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCenaBrutto.Location = new System.Drawing.Point(159, 188);
            this.rbCenaBrutto.Name = "rbCenaBrutto";
            this.rbCenaBrutto.Size = new System.Drawing.Size(103, 22);
            this.rbCenaBrutto.TabIndex = 9;
            this.rbCenaBrutto.Text = "Cena brutto";
            this.rbCenaBrutto.UseVisualStyleBackColor = false;
            this.rbCenaBrutto.CheckedChanged += new System.EventHandler(this.rbCenaBrutto_CheckedChanged);
            // 
            // rbWartoscBrutto
            // 
            this.rbWartoscBrutto.AutoSize = true;
            this.rbWartoscBrutto.BackColor = System.Drawing.SystemColors.Control;
            this.rbWartoscBrutto.Checked = true;
            this.rbWartoscBrutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbWartoscBrutto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbWartoscBrutto.Location = new System.Drawing.Point(159, 130);
            this.rbWartoscBrutto.Name = "rbWartoscBrutto";
            this.rbWartoscBrutto.Size = new System.Drawing.Size(125, 22);
            this.rbWartoscBrutto.TabIndex = 7;
            this.rbWartoscBrutto.TabStop = true;
            this.rbWartoscBrutto.Text = "Wartość brutto";
            this.rbWartoscBrutto.UseVisualStyleBackColor = false;
            this.rbWartoscBrutto.CheckedChanged += new System.EventHandler(this.rbWartoscBrutto_CheckedChanged);
            // 
            // lab2_1
            // 
            this.lab2_1.AutoSize = true;
            this.lab2_1.BackColor = System.Drawing.SystemColors.Control;
            this.lab2_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab2_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab2_1.Location = new System.Drawing.Point(175, 265);
            this.lab2_1.Name = "lab2_1";
            this.lab2_1.Size = new System.Drawing.Size(96, 18);
            this.lab2_1.TabIndex = 81;
            this.lab2_1.Text = "Wartość VAT";
            // 
            // ilosc
            // 
            this.ilosc._CyfrPoPrzecinku = 3;
            this.ilosc._CyfrPrzedPrzecinkiem = 7;
            this.ilosc._KontrolujDlugosc = true;
            this.ilosc._Wymagane = false;
            this.ilosc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ilosc.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(3));
            this.ilosc.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.ilosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ilosc.Location = new System.Drawing.Point(317, 62);
            this.ilosc.Name = "ilosc";
            this.ilosc.NullText = "0";
            this.ilosc.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(232));
            this.ilosc.Size = new System.Drawing.Size(106, 24);
            this.ilosc.TabIndex = 5;
            this.ilosc.Tag = null;
            this.ilosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ilosc.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.ilosc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.ilosc.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ilosc_MouseClick);
            this.ilosc.Enter += new System.EventHandler(this.ilosc_Enter);
            this.ilosc.Leave += new System.EventHandler(this.ilosc_Leave);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.SystemColors.Control;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label49.Location = new System.Drawing.Point(206, 65);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(39, 18);
            this.label49.TabIndex = 77;
            this.label49.Text = "Ilość";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.SystemColors.Control;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label50.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label50.Location = new System.Drawing.Point(136, 100);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(185, 18);
            this.label50.TabIndex = 76;
            this.label50.Text = "Wartość wprowadzana:";
            // 
            // warNetto
            // 
            this.warNetto._CyfrPrzedPrzecinkiem = 7;
            this.warNetto._KontrolujDlugosc = true;
            this.warNetto._Wymagane = false;
            this.warNetto.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.warNetto.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.warNetto.Location = new System.Drawing.Point(317, 159);
            this.warNetto.Name = "warNetto";
            this.warNetto.NullText = "0";
            this.warNetto.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(232));
            this.warNetto.ReadOnly = true;
            this.warNetto.Size = new System.Drawing.Size(148, 24);
            this.warNetto.TabIndex = 20;
            this.warNetto.Tag = null;
            this.warNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.warNetto.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.warNetto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.warNetto.ModalButtonClick += new System.EventHandler(this.warNetto_ModalButtonClick);
            this.warNetto.Enter += new System.EventHandler(this.warNetto_Enter);
            this.warNetto.Leave += new System.EventHandler(this.warNetto_Leave);
            // 
            // warVAT
            // 
            this.warVAT._CyfrPrzedPrzecinkiem = 7;
            this.warVAT._KontrolujDlugosc = true;
            this.warVAT._Wymagane = false;
            this.warVAT.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.warVAT.Enabled = false;
            this.warVAT.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.warVAT.Location = new System.Drawing.Point(317, 262);
            this.warVAT.MaxLength = 16;
            this.warVAT.Name = "warVAT";
            this.warVAT.NullText = "0";
            this.warVAT.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(232));
            this.warVAT.ReadOnly = true;
            this.warVAT.Size = new System.Drawing.Size(148, 24);
            this.warVAT.TabIndex = 71;
            this.warVAT.TabStop = false;
            this.warVAT.Tag = null;
            this.warVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.warVAT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cenaNetto
            // 
            this.cenaNetto._CyfrPrzedPrzecinkiem = 7;
            this.cenaNetto._KontrolujDlugosc = true;
            this.cenaNetto._Wymagane = false;
            this.cenaNetto.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.cenaNetto.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.cenaNetto.Location = new System.Drawing.Point(317, 219);
            this.cenaNetto.Name = "cenaNetto";
            this.cenaNetto.NullText = "0";
            this.cenaNetto.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(232));
            this.cenaNetto.ReadOnly = true;
            this.cenaNetto.Size = new System.Drawing.Size(148, 24);
            this.cenaNetto.TabIndex = 30;
            this.cenaNetto.Tag = null;
            this.cenaNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cenaNetto.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.cenaNetto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.cenaNetto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cenaNetto_MouseClick);
            this.cenaNetto.Enter += new System.EventHandler(this.cenaNetto_Enter);
            this.cenaNetto.Leave += new System.EventHandler(this.cenaNetto_Leave);
            // 
            // cenaBrutto
            // 
            this.cenaBrutto._CyfrPrzedPrzecinkiem = 7;
            this.cenaBrutto._KontrolujDlugosc = true;
            this.cenaBrutto._Wymagane = false;
            this.cenaBrutto.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.cenaBrutto.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.cenaBrutto.Location = new System.Drawing.Point(317, 189);
            this.cenaBrutto.Name = "cenaBrutto";
            this.cenaBrutto.NullText = "0";
            this.cenaBrutto.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(232));
            this.cenaBrutto.ReadOnly = true;
            this.cenaBrutto.Size = new System.Drawing.Size(148, 24);
            this.cenaBrutto.TabIndex = 25;
            this.cenaBrutto.Tag = null;
            this.cenaBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cenaBrutto.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.cenaBrutto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.cenaBrutto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cenaBrutto_MouseClick);
            this.cenaBrutto.Enter += new System.EventHandler(this.cenaBrutto_Enter);
            this.cenaBrutto.Leave += new System.EventHandler(this.cenaBrutto_Leave);
            // 
            // wartBrutto
            // 
            this.wartBrutto._CyfrPrzedPrzecinkiem = 7;
            this.wartBrutto._KontrolujDlugosc = true;
            this.wartBrutto._Wymagane = false;
            this.wartBrutto.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.wartBrutto.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.wartBrutto.Location = new System.Drawing.Point(317, 131);
            this.wartBrutto.Name = "wartBrutto";
            this.wartBrutto.NullText = "0";
            this.wartBrutto.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(232));
            this.wartBrutto.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.wartBrutto.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
            this.wartBrutto.Size = new System.Drawing.Size(148, 24);
            this.wartBrutto.TabIndex = 15;
            this.wartBrutto.Tag = null;
            this.wartBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.wartBrutto.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.wartBrutto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.wartBrutto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.wartBrutto_MouseClick);
            this.wartBrutto.Enter += new System.EventHandler(this.wartBrutto_Enter);
            this.wartBrutto.Leave += new System.EventHandler(this.wartBrutto_Leave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(298, 18);
            this.label22.TabIndex = 67;
            this.label22.Text = "Data wprowadzanego stanu początkowego:";
            // 
            // dtpDataDost
            // 
            this.dtpDataDost.CustomFormat = " yyyy-MM-dd ddd";
            this.dtpDataDost.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDataDost.Location = new System.Drawing.Point(317, 13);
            this.dtpDataDost.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDataDost.Name = "dtpDataDost";
            this.dtpDataDost.Size = new System.Drawing.Size(155, 24);
            this.dtpDataDost.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightCyan;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 316);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(574, 56);
            this.panel2.TabIndex = 83;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.SystemColors.Control;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExit.Image = global::Obiadek43.Properties.Resources.GlownaFrm_imgButtons2;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(460, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(99, 30);
            this.btnExit.TabIndex = 75;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "&Zamknij";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Image = global::Obiadek43.Properties.Resources.GlownaFrm_imgButtons7;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(373, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 30);
            this.btnOK.TabIndex = 70;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "&O.K.";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rbWartoscNetto
            // 
            this.rbWartoscNetto.AutoSize = true;
            this.rbWartoscNetto.BackColor = System.Drawing.SystemColors.Control;
            this.rbWartoscNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbWartoscNetto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbWartoscNetto.Location = new System.Drawing.Point(159, 158);
            this.rbWartoscNetto.Name = "rbWartoscNetto";
            this.rbWartoscNetto.Size = new System.Drawing.Size(120, 22);
            this.rbWartoscNetto.TabIndex = 8;
            this.rbWartoscNetto.TabStop = true;
            this.rbWartoscNetto.Text = "Wartość netto";
            this.rbWartoscNetto.UseVisualStyleBackColor = false;
            this.rbWartoscNetto.CheckedChanged += new System.EventHandler(this.rbWartoscNetto_CheckedChanged);
            // 
            // FrmDodajInwent0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(574, 372);
            this.Controls.Add(this.rbWartoscNetto);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.rbCenaNetto);
            this.Controls.Add(this.rbCenaBrutto);
            this.Controls.Add(this.rbWartoscBrutto);
            this.Controls.Add(this.lab2_1);
            this.Controls.Add(this.ilosc);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.warNetto);
            this.Controls.Add(this.warVAT);
            this.Controls.Add(this.cenaNetto);
            this.Controls.Add(this.cenaBrutto);
            this.Controls.Add(this.wartBrutto);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.dtpDataDost);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FrmDodajInwent0";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmDodajInwent0";
            this.Shown += new System.EventHandler(this.FrmDodajInwent0_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ilosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wartBrutto)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.RadioButton rbCenaNetto;
        public System.Windows.Forms.RadioButton rbCenaBrutto;
        public System.Windows.Forms.RadioButton rbWartoscBrutto;
        public System.Windows.Forms.Label lab2_1;
        private Infra.Formy.InfraNumericEdit ilosc;
        public System.Windows.Forms.Label label49;
        public System.Windows.Forms.Label label50;
        private Infra.Formy.InfraNumericEdit warNetto;
        private Infra.Formy.InfraNumericEdit warVAT;
        private Infra.Formy.InfraNumericEdit cenaNetto;
        private Infra.Formy.InfraNumericEdit cenaBrutto;
        private Infra.Formy.InfraNumericEdit wartBrutto;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker dtpDataDost;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.RadioButton rbWartoscNetto;
    }
}
