/*
 * Lists the messages for Module1.podmiot in a grid, opens the chosen one, records a yes/no reply
 * to it, and keeps a read marker. The marker is the pair komunikatyOstatniData/komunikatyOstatniLp
 * held on the passed GlownaCntrl. DajDane runs on Shown and uses the marker to tick Przeczytany on
 * loaded rows. btnPokaz fetches the full message and shows it in FrmKomunikatTresc. That dialog's
 * callback runs ObsluzOdpowiedzKomunikatu, and AktualizujOstatniPrzeczytany then advances the
 * marker and saves it through Parametry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra;
using Narzedzia;
using ObiadekKlasyDto.Administrator;
using Obiadek43.DataSety;
using Obiadek43.WywolanieWebApi;
using Obiadek43.Properties;

namespace Obiadek43.OProgramie
{
    public class FrmKomunikaty : Form
    {
        private GlownaCntrl cntrl;
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private DSKomunikaty dsKomunikaty;
        private BindingSource bds;
        private Infra.Formy.InfraFlexGrid grid;
        private Button btnPokaz;

        public FrmKomunikaty(GlownaCntrl pCntrl)
        {
            InitializeComponent();

            cntrl = pCntrl;
        }

        private async void FrmKomunikaty_Shown(object sender, EventArgs e)
        {
            await DajDane();
        }

        private async Task DajDane()
        {
            try
            {
                // Clearing first makes a reload replace the rows rather than add to them. A null
                // array from the service is loaded as an empty set.
                dsKomunikaty.Komunikaty.Clear();
                KomunikatyDto[] komunikaty = await ObiadekWebApi.Komunikaty_PodmiotBezKomunikatu(Module1.obiadekId, Module1.podmiot);
                Pomoc.ConvertToDataSet(komunikaty ?? new KomunikatyDto[0], dsKomunikaty, nameof(DSKomunikaty.Komunikaty));

                // Marking must follow the load. The panel holding the Pokaż button stays disabled
                // when no rows came back.
                OznaczPrzeczytane();
                bds.Sort = "DataKomunikatu DESC, Lp DESC";
                panel1.Enabled = dsKomunikaty.Komunikaty.Count > 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się wczytać komunikatów." + Environment.NewLine + ex.Message, "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OznaczPrzeczytane()
        {
            var ostatniData = cntrl.komunikatyOstatniData.Date;
            var ostatniLp = cntrl.komunikatyOstatniLp;

            foreach (DSKomunikaty.KomunikatyRow wiersz in dsKomunikaty.Komunikaty.Rows)
            {
                var data = wiersz.DataKomunikatu.Date;
                // Only the date parts are compared. With the marker at day D and Lp 3, rows from
                // earlier days and rows from day D with Lp up to 3 are marked read, while day D
                // with Lp 4 is not.
                if (data < ostatniData || (data == ostatniData && wiersz.Lp <= ostatniLp))
                {
                    wiersz.Przeczytany = true;
                }
            }
        }

        private async void btnPokaz_Click(object sender, EventArgs e)
        {
            // The grid has two fixed header rows, so a Row below 2 (or -1) means no message row is
            // selected.
            if (grid.Row < grid.Rows.Fixed)
            {
                MessageBox.Show("Wybierz komunikat.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The key values come from the grid cells and are read before the await, so they stay
            // fixed for both the fetch and the marker update.
            DateTime dataKomunikatu = Convert.ToDateTime(grid[grid.Row, "DataKomunikatu"]);
            int lp = Convert.ToInt32(grid[grid.Row, "Lp"]);
            try
            {
                var komunikat = await ObiadekWebApi.Komunikaty_DajObiekt(
                    Module1.obiadekId, Module1.podmiot, dataKomunikatu.Date, lp);
                string html = DajHtmlKomunikatu(komunikat);
                // The callback captures lp and the message type. The type also becomes the dialog
                // title, with a fallback to Komunikat when it is empty.
                using (var frm = new FrmKomunikatTresc(html, komunikat?.TypKomunikatu,
                    zainteresowany => ObsluzOdpowiedzKomunikatu(zainteresowany, lp, komunikat?.TypKomunikatu)))
                {
                    frm.ShowDialog(this);
                }
                // Runs after the dialog closes whether or not a reply was given, so viewing a
                // message is enough to advance the marker.
                await AktualizujOstatniPrzeczytany(dataKomunikatu, lp);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się wczytać komunikatu." + Environment.NewLine + ex.Message, "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static string DajHtmlKomunikatu(KomunikatyDto komunikat)
        {
            // A null message or null content gives an empty page. Byte content is decoded as
            // UTF-8, and any other content uses ToString.
            if (komunikat?.Komunikat == null)
            {
                return "";
            }
            var tresc = komunikat.Komunikat;
            if (tresc is byte[] bytes)
            {
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
            return tresc.ToString();
        }

        /// <summary>
        /// Called through the dialog's callback with nothing awaiting it. Failures inside the try
        /// are therefore shown in a message box and end the method.
        /// </summary>
        private async void ObsluzOdpowiedzKomunikatu(bool zainteresowany, int lpOdpowiedzi, string tematOdpowiedzi)
        {
            string trescOdpowiedzi = zainteresowany ? "TAK, jesteśmy zainteresowani" : "NIE, nie interesuje nas";
            bool zmieniono = true;
            try
            {
                var poprzednia = await ObiadekWebApi.Odpowiedzi_DajObiekt(
                    Module1.obiadekId, Module1.podmiot, lpOdpowiedzi, tematOdpowiedzi);
                // With an earlier reply, the user is asked only when the text differs. Yes
                // overwrites the reply, while No sets zmieniono to false. An identical earlier
                // reply is left untouched and is still reported as registered.
                if (poprzednia != null)
                {
                    // The stored text is trimmed before the ordinal comparison, so surrounding
                    // spaces do not count as a change.
                    string poprzedniaOdpowiedz = (poprzednia.TrescOdpowiedzi ?? "").Trim();
                    if (!string.Equals(poprzedniaOdpowiedz, trescOdpowiedzi, StringComparison.Ordinal) &&
                        MessageBox.Show("Poprzednio była odpowiedź: " + poprzedniaOdpowiedz + Environment.NewLine +
                            Environment.NewLine + "Czy nastąpiła zmiana decyzji?", "Potwierdzenie",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        poprzednia.TrescOdpowiedzi = trescOdpowiedzi;
                        poprzednia.DataCzas = DateTime.Now;
                        poprzednia.Oper = "Obiadek";
                        await ObiadekWebApi.Odpowiedzi_Modyfikuj(Module1.obiadekId, Module1.podmiot, poprzednia);
                    }
                    else if (!string.Equals(poprzedniaOdpowiedz, trescOdpowiedzi, StringComparison.Ordinal))
                        zmieniono = false;
                }
                else
                {
                    // Without an earlier reply, a new one keyed by lp and message type is added
                    // with no confirmation.
                    var nowa = new OdpowiedziDto
                    {
                        NrEwid = Module1.podmiot,
                        LpOdpowiedzi = lpOdpowiedzi,
                        TematOdpowiedzi = tematOdpowiedzi,
                        TrescOdpowiedzi = trescOdpowiedzi,
                        DataCzas = DateTime.Now,
                        Oper = "Obiadek"
                    };
                    await ObiadekWebApi.Odpowiedzi_Dopisz(Module1.obiadekId, Module1.podmiot, nowa);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się zapisać odpowiedzi." + Environment.NewLine + ex.Message, "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A declined change keeps the previous reply, and the message says nothing was changed.
            string odpowiedz = zainteresowany ? "TAK" : "NIE";
            MessageBox.Show(zmieniono ? "Zarejestrowano odpowiedź: " + odpowiedz + "." : "Odpowiedź nie została zmieniona.",
                "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private async Task AktualizujOstatniPrzeczytany(DateTime dataKomunikatu, int lp)
        {
            var data = dataKomunikatu.Date;
            var ostatniData = cntrl.komunikatyOstatniData.Date;
            var ostatniLp = cntrl.komunikatyOstatniLp;
            // The marker only moves forward. A message from an earlier day, or from the same day
            // with Lp not above the marker, returns without saving.
            if (!(data > ostatniData || (data == ostatniData && lp > ostatniLp)))
            {
                return;
            }

            // The in-memory marker moves before the two parameter writes. If a write throws, the
            // exception reaches btnPokaz_Click's catch with the marker already changed.
            cntrl.komunikatyOstatniData = data;
            cntrl.komunikatyOstatniLp = lp;
            await Parametry.ZapiszWartoscParametru("KomunikatyOstatniData", data.ToString("yyyy-MM-dd"));
            await Parametry.ZapiszWartoscParametru("KomunikatyOstatniLp", lp.ToString());

            // The row is looked up first by the value read from the grid, then by its date part.
            // If neither matches, no row is ticked.
            var wiersz = dsKomunikaty.Komunikaty.FindByDataKomunikatuLp(dataKomunikatu, lp);
            if (wiersz == null)
            {
                wiersz = dsKomunikaty.Komunikaty.FindByDataKomunikatuLp(data, lp);
            }
            if (wiersz != null)
            {
                wiersz.Przeczytany = true;
            }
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKomunikaty));
            panel1 = new Panel();
            btnPokaz = new Button();
            grid = new Infra.Formy.InfraFlexGrid();
            bds = new BindingSource(components);
            dsKomunikaty = new DSKomunikaty();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dsKomunikaty)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.BurlyWood;
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(btnPokaz);
            panel1.Dock = DockStyle.Bottom;
            panel1.Enabled = false;
            panel1.Location = new Point(0, 501);
            panel1.Name = "panel1";
            panel1.Size = new Size(921, 70);
            panel1.TabIndex = 23;
            // 
            // btnPokaz
            // 
            btnPokaz.Image = Properties.Resources.lupa;
            btnPokaz.ImageAlign = ContentAlignment.MiddleRight;
            btnPokaz.Location = new Point(744, 20);
            btnPokaz.Name = "btnPokaz";
            btnPokaz.Size = new Size(130, 32);
            btnPokaz.TabIndex = 0;
            btnPokaz.Text = "Pokaż";
            btnPokaz.UseVisualStyleBackColor = true;
            btnPokaz.Click += new EventHandler(btnPokaz_Click);
            // 
            // grid
            // 
            grid.AutoSearchDelay = 5D;
            grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            grid.DataSource = bds;
            grid.Dock = DockStyle.Fill;
            grid.FiltrIgnorujKolumne = null;
            grid.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            grid.Location = new Point(0, 0);
            grid.Name = "grid";
            grid.OriginalFilter = "";
            grid.Rows.Count = 2;
            grid.Rows.DefaultSize = 21;
            grid.Rows.Fixed = 2;
            grid.Size = new Size(921, 501);
            grid.StyleInfo = resources.GetString("grid.StyleInfo");
            grid.TabIndex = 24;
            // 
            // bds
            // 
            bds.DataMember = "Komunikaty";
            bds.DataSource = dsKomunikaty;
            bds.Sort = "DataKomunikatu DESC, Lp DESC";
            // 
            // dsKomunikaty
            // 
            dsKomunikaty.DataSetName = "DSKomunikaty";
            dsKomunikaty.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // FrmKomunikaty
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(921, 571);
            Controls.Add(grid);
            Controls.Add(panel1);
            Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            Name = "FrmKomunikaty";
            Text = "Informacje, komunikaty";
            Shown += new EventHandler(FrmKomunikaty_Shown);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dsKomunikaty)).EndInit();
            ResumeLayout(false);
        }
    }
}
