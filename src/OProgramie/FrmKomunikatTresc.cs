/*
 * Dialog that displays an HTML string in a WebBrowser and offers printing and closing. When a
 * callback is given, a link can turn into a yes/no answer. In przegladarka_Navigating, a link with
 * scheme obiadek and an odp query value of tak or nie cancels the navigation and calls the
 * callback once with true for tak. The form then closes. Printing is enabled once the document has
 * loaded.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Narzedzia;
using ObiadekKlasyDto.Administrator;
using Obiadek43.Properties;

namespace Obiadek43.OProgramie
{
    public class FrmKomunikatTresc : Form
    {
        private readonly Action<bool> odpowiedzCallback;
        /// <summary>
        /// Set before the callback runs, so any later matching navigation returns early and the
        /// callback fires at most once.
        /// </summary>
        private bool odpowiedzWyslana;
        private System.ComponentModel.IContainer components = null;
        private WebBrowser przegladarka;
        private Panel panel1;
        private Button btnDrukuj;
        private Button btnZamknij;

        public FrmKomunikatTresc(string html, string temat, Action<bool> pOdpowiedzCallback = null)
        {
            InitializeComponent();
            odpowiedzCallback = pOdpowiedzCallback;
            Text = string.IsNullOrWhiteSpace(temat) ? "Komunikat" : temat;
            // A null html shows an empty page. The title falls back to Komunikat when temat is
            // null or blank.
            przegladarka.DocumentText = html ?? "";
        }

        private void przegladarka_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            btnDrukuj.Enabled = przegladarka.Document != null;
        }

        private void przegladarka_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url == null || odpowiedzWyslana || odpowiedzCallback == null)
            {
                return;
            }

            var odpowiedz = DajOdpowiedzZLinku(e.Url);
            // Any other link navigates normally, including obiadek links with no odp or an odp
            // value other than these two.
            if (odpowiedz != "tak" && odpowiedz != "nie")
            {
                return;
            }

            // Cancelling stops the browser from trying to open the custom scheme itself.
            e.Cancel = true;
            odpowiedzWyslana = true;
            odpowiedzCallback(odpowiedz == "tak");
            Close();
        }

        private static string DajOdpowiedzZLinku(Uri url)
        {
            if (!"obiadek".Equals(url.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                return "";
            }
            // The value is trimmed and lowercased: a query of odp=%20TAK%20 decodes to " TAK " and
            // yields tak. A missing odp gives an empty string.
            return (HttpUtility.ParseQueryString(url.Query)["odp"] ?? "").Trim().ToLowerInvariant();
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            if (przegladarka.Document == null)
            {
                return;
            }
            try
            {
                przegladarka.ShowPrintDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się wydrukować komunikatu." + Environment.NewLine + ex.Message, "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            przegladarka = new WebBrowser();
            panel1 = new Panel();
            btnDrukuj = new Button();
            btnZamknij = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // przegladarka
            // 
            przegladarka.AllowWebBrowserDrop = false;
            przegladarka.Dock = DockStyle.Fill;
            przegladarka.IsWebBrowserContextMenuEnabled = false;
            przegladarka.Location = new Point(0, 0);
            przegladarka.MinimumSize = new Size(20, 20);
            przegladarka.Name = "przegladarka";
            przegladarka.ScriptErrorsSuppressed = true;
            przegladarka.Size = new Size(900, 600);
            przegladarka.TabIndex = 0;
            przegladarka.WebBrowserShortcutsEnabled = false;
            przegladarka.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(przegladarka_DocumentCompleted);
            przegladarka.Navigating += new WebBrowserNavigatingEventHandler(przegladarka_Navigating);
            // 
            // panel1
            // 
            panel1.BackColor = Color.BurlyWood;
            panel1.Controls.Add(btnDrukuj);
            panel1.Controls.Add(btnZamknij);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 600);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(8);
            panel1.Size = new Size(900, 50);
            panel1.TabIndex = 1;
            // 
            // btnDrukuj
            // 
            btnDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDrukuj.Enabled = false;
            btnDrukuj.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnDrukuj.Image = Properties.Resources.print;
            btnDrukuj.ImageAlign = ContentAlignment.MiddleRight;
            btnDrukuj.Location = new Point(659, 9);
            btnDrukuj.Name = "btnDrukuj";
            btnDrukuj.Size = new Size(101, 32);
            btnDrukuj.TabIndex = 0;
            btnDrukuj.Text = "Drukuj";
            btnDrukuj.TextAlign = ContentAlignment.MiddleLeft;
            btnDrukuj.UseVisualStyleBackColor = true;
            btnDrukuj.Click += new EventHandler(btnDrukuj_Click);
            // 
            // btnZamknij
            // 
            btnZamknij.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnZamknij.DialogResult = DialogResult.OK;
            btnZamknij.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnZamknij.Image = Properties.Resources.GlownaFrm_imgButtons2;
            btnZamknij.ImageAlign = ContentAlignment.MiddleRight;
            btnZamknij.Location = new Point(783, 9);
            btnZamknij.Name = "btnZamknij";
            btnZamknij.Size = new Size(87, 32);
            btnZamknij.TabIndex = 1;
            btnZamknij.Text = "Zamknij";
            btnZamknij.TextAlign = ContentAlignment.MiddleLeft;
            btnZamknij.UseVisualStyleBackColor = true;
            btnZamknij.Click += new EventHandler(btnZamknij_Click);
            // 
            // FrmKomunikatTresc
            // 
            AcceptButton = btnZamknij;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = btnZamknij;
            ClientSize = new Size(900, 650);
            Controls.Add(przegladarka);
            Controls.Add(panel1);
            MinimizeBox = false;
            Name = "FrmKomunikatTresc";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Komunikat";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
