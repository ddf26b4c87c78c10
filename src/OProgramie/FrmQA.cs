/*
 * Fetches the question-and-answer file list from the web API when the form first appears and binds
 * it to the list box. Double-clicking an entry downloads that file by its Symbol, writes it to the
 * temp folder as a PDF and opens it. Both API calls pass the shared Module1.obiadekId and podmiot
 * values.
 */
using ObiadekKlasyDto.Administrator;
using Obiadek43.WywolanieWebApi;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Obiadek43.OProgramie {
    public class FrmQA : Form {
        private IContainer components;
        private ListBox lbxLista;

        public FrmQA() {
            this.InitializeComponent();
        }

        private async void FrmQA_Shown(object sender, EventArgs e)
        {
            QAPlikiDto[] dane;
            dane = await ObiadekWebApi.QAPliki_Lista(Module1.obiadekId, Module1.podmiot);
            lbxLista.DataSource = dane;
            // Symbol becomes SelectedValue, which the double-click handler casts to string to
            // request the file.
            lbxLista.ValueMember = "Symbol";
            lbxLista.DisplayMember = "Opis";
        }

        private async void lbxLista_DoubleClick(object sender, EventArgs e)
        {
            string symbol;
            QAPlikiDto plik;
            symbol = (string)lbxLista.SelectedValue;
            // Nothing selected (or an empty list): nothing to fetch.
            if (symbol == null) return;
            plik = await ObiadekWebApi.QAPliki_Obiekt(Module1.obiadekId, Module1.podmiot, symbol);
            // A null result from the fetch ends the handler silently, with no message shown.
            if (plik == null) return;
            this.PokazPlik(plik.Symbol + ".pdf", plik.Plik);
        }

        public void PokazPlik(string pNazwaPliku, byte[] pPlik) {
            // The GUID prefix gives each saved copy its own name, so reopening a file doesn't
            // overwrite a copy a viewer still holds.
            string sciezka = Path.GetTempPath() + Guid.NewGuid().ToString() + pNazwaPliku;
            // Closing the writer here, before the viewer starts, flushes all the bytes to disk; a
            // failed write closes the file too.
            using (FileStream output = new FileStream(sciezka, FileMode.Create))
            using (BinaryWriter zapis = new BinaryWriter(output))
            {
                zapis.Write(pPlik);
            }
            Process.Start(sciezka);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lbxLista = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            lbxLista.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            lbxLista.FormattingEnabled = true;
            lbxLista.ItemHeight = 18;
            lbxLista.Location = new System.Drawing.Point(48, 24);
            lbxLista.Name = "lbxLista";
            lbxLista.Size = new System.Drawing.Size(690, 364);
            lbxLista.TabIndex = 0;
            lbxLista.DoubleClick += new System.EventHandler(this.lbxLista_DoubleClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lbxLista);
            this.Name = "FrmQA";
            this.Text = "Często zadawane pytania";
            this.Shown += new System.EventHandler(this.FrmQA_Shown);
            this.ResumeLayout(false);
        }
    }
}
