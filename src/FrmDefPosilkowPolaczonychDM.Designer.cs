namespace Obiadek43
{
    partial class FrmDefPosilkowPolaczonychDM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cbxGrupaPosilkow;
        private System.Windows.Forms.GroupBox groupBox1;
        private GrupyDefPosilkow dsGrupyDefPosilkow;
        private System.Windows.Forms.BindingSource bdsGrupyPosilkow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxPosilek;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bdsPosilki;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxPosilek2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxGrupyPosilkow2;
        private System.Windows.Forms.BindingSource bdsPosilki2;
        private System.Windows.Forms.BindingSource bdsGrupyPosilkow2;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraDateEdit dtpDataOd;
        private Infra.Formy.InfraDateEdit dtpDataDo;
        private System.Windows.Forms.Label label6;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDefPosilkowPolaczonychDM));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cbxGrupaPosilkow = new System.Windows.Forms.ComboBox();
            this.bdsGrupyPosilkow = new System.Windows.Forms.BindingSource(this.components);
            this.dsGrupyDefPosilkow = new Obiadek43.GrupyDefPosilkow();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxPosilek = new System.Windows.Forms.ComboBox();
            this.bdsPosilki = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxPosilek2 = new System.Windows.Forms.ComboBox();
            this.bdsPosilki2 = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.cbxGrupyPosilkow2 = new System.Windows.Forms.ComboBox();
            this.bdsGrupyPosilkow2 = new System.Windows.Forms.BindingSource(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.dtpDataOd = new Infra.Formy.InfraDateEdit();
            this.dtpDataDo = new Infra.Formy.InfraDateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyPosilkow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrupyDefPosilkow)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPosilki)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPosilki2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyPosilkow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataDo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightCyan;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 317);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 56);
            this.panel2.TabIndex = 81;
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
            this.btnExit.Location = new System.Drawing.Point(686, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(99, 30);
            this.btnExit.TabIndex = 75;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "&Zamknij";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Image = global::Obiadek43.Properties.Resources.GlownaFrm_imgButtons7;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(599, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 30);
            this.btnOK.TabIndex = 70;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "&O.K.";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbxGrupaPosilkow
            // 
            this.cbxGrupaPosilkow.DataSource = this.bdsGrupyPosilkow;
            this.cbxGrupaPosilkow.DisplayMember = "NazwaGrupy";
            this.cbxGrupaPosilkow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupaPosilkow.FormattingEnabled = true;
            this.cbxGrupaPosilkow.Location = new System.Drawing.Point(6, 66);
            this.cbxGrupaPosilkow.Name = "cbxGrupaPosilkow";
            this.cbxGrupaPosilkow.Size = new System.Drawing.Size(276, 26);
            this.cbxGrupaPosilkow.TabIndex = 5;
            this.cbxGrupaPosilkow.ValueMember = "IdGrupy";
            this.cbxGrupaPosilkow.SelectedIndexChanged += new System.EventHandler(this.cbxGrupaPosilkow_SelectedIndexChanged);
            // 
            // bdsGrupyPosilkow
            // 
            this.bdsGrupyPosilkow.DataMember = "GrupyPosilkow";
            this.bdsGrupyPosilkow.DataSource = this.dsGrupyDefPosilkow;
            // 
            // dsGrupyDefPosilkow
            // 
            this.dsGrupyDefPosilkow.DataSetName = "GrupyDefPosilkow";
            this.dsGrupyDefPosilkow.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxPosilek);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbxGrupaPosilkow);
            this.groupBox1.Location = new System.Drawing.Point(53, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(288, 184);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Posilek na którym wydajemy";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 18);
            this.label2.TabIndex = 85;
            this.label2.Text = "Posiłek";
            // 
            // cbxPosilek
            // 
            this.cbxPosilek.DataSource = this.bdsPosilki;
            this.cbxPosilek.DisplayMember = "NazwaPosilku";
            this.cbxPosilek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPosilek.FormattingEnabled = true;
            this.cbxPosilek.Location = new System.Drawing.Point(6, 137);
            this.cbxPosilek.Name = "cbxPosilek";
            this.cbxPosilek.Size = new System.Drawing.Size(276, 26);
            this.cbxPosilek.TabIndex = 6;
            this.cbxPosilek.ValueMember = "Typ";
            // 
            // bdsPosilki
            // 
            this.bdsPosilki.DataMember = "DefPosilkow";
            this.bdsPosilki.DataSource = this.dsGrupyDefPosilkow;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 18);
            this.label1.TabIndex = 83;
            this.label1.Text = "Grupa posiłków";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbxPosilek2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cbxGrupyPosilkow2);
            this.groupBox2.Location = new System.Drawing.Point(408, 98);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(288, 184);
            this.groupBox2.TabIndex = 84;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Posilek powiązany";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 18);
            this.label3.TabIndex = 85;
            this.label3.Text = "Posiłek";
            // 
            // cbxPosilek2
            // 
            this.cbxPosilek2.DataSource = this.bdsPosilki2;
            this.cbxPosilek2.DisplayMember = "NazwaPosilku";
            this.cbxPosilek2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPosilek2.FormattingEnabled = true;
            this.cbxPosilek2.Location = new System.Drawing.Point(6, 137);
            this.cbxPosilek2.Name = "cbxPosilek2";
            this.cbxPosilek2.Size = new System.Drawing.Size(276, 26);
            this.cbxPosilek2.TabIndex = 11;
            this.cbxPosilek2.ValueMember = "Typ";
            // 
            // bdsPosilki2
            // 
            this.bdsPosilki2.DataMember = "DefPosilkow2";
            this.bdsPosilki2.DataSource = this.dsGrupyDefPosilkow;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 18);
            this.label4.TabIndex = 83;
            this.label4.Text = "Grupa posiłków";
            // 
            // cbxGrupyPosilkow2
            // 
            this.cbxGrupyPosilkow2.DataSource = this.bdsGrupyPosilkow2;
            this.cbxGrupyPosilkow2.DisplayMember = "NazwaGrupy";
            this.cbxGrupyPosilkow2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupyPosilkow2.FormattingEnabled = true;
            this.cbxGrupyPosilkow2.Location = new System.Drawing.Point(6, 66);
            this.cbxGrupyPosilkow2.Name = "cbxGrupyPosilkow2";
            this.cbxGrupyPosilkow2.Size = new System.Drawing.Size(276, 26);
            this.cbxGrupyPosilkow2.TabIndex = 10;
            this.cbxGrupyPosilkow2.ValueMember = "IdGrupy";
            this.cbxGrupyPosilkow2.SelectedIndexChanged += new System.EventHandler(this.cbxGrupyPosilkow2_SelectedIndexChanged);
            // 
            // bdsGrupyPosilkow2
            // 
            this.bdsGrupyPosilkow2.DataMember = "GrupyPosilkow2";
            this.bdsGrupyPosilkow2.DataSource = this.dsGrupyDefPosilkow;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(50, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(169, 18);
            this.label5.TabIndex = 85;
            this.label5.Text = "Data obowiązywania od:";
            // 
            // dtpDataOd
            // 
            this.dtpDataOd._NazwaPola = "";
            this.dtpDataOd._Wymagane = true;
            this.dtpDataOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpDataOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataOd.Calendar.UIStrings.Content = new string[] {
        "&Today:&Dziś",
        "&Clear:&Wyczyść"};
            this.dtpDataOd.CustomFormat = "yyyy-MM-dd ddd";
            this.dtpDataOd.EmptyAsNull = true;
            this.dtpDataOd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpDataOd.Location = new System.Drawing.Point(135, 47);
            this.dtpDataOd.Name = "dtpDataOd";
            this.dtpDataOd.NullText = " ";
            this.dtpDataOd.Size = new System.Drawing.Size(200, 24);
            this.dtpDataOd.TabIndex = 1;
            this.dtpDataOd.Tag = null;
            this.dtpDataOd.ValueNullable = null;
            // 
            // dtpDataDo
            // 
            this.dtpDataDo._NazwaPola = "";
            this.dtpDataDo._Wymagane = false;
            this.dtpDataDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtpDataDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtpDataDo.Calendar.UIStrings.Content = new string[] {
        "&Today:&Dziś",
        "&Clear:&Wyczyść"};
            this.dtpDataDo.CustomFormat = "yyyy-MM-dd ddd";
            this.dtpDataDo.EmptyAsNull = true;
            this.dtpDataDo.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpDataDo.Location = new System.Drawing.Point(490, 47);
            this.dtpDataDo.Name = "dtpDataDo";
            this.dtpDataDo.NullText = " Bezterminowo";
            this.dtpDataDo.Size = new System.Drawing.Size(200, 24);
            this.dtpDataDo.TabIndex = 2;
            this.dtpDataDo.Tag = null;
            this.dtpDataDo.ValueNullable = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(405, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(169, 18);
            this.label6.TabIndex = 87;
            this.label6.Text = "Data obowiązywania do:";
            // 
            // FrmDefPosilkowPolaczonychDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(800, 373);
            this.Controls.Add(this.dtpDataDo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtpDataOd);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FrmDefPosilkowPolaczonychDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dopisanie nowego połączenia";
            this.Shown += new System.EventHandler(this.FrmDefPosilkowPolaczonychDM_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyPosilkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrupyDefPosilkow)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPosilki)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPosilki2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyPosilkow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataDo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
