/*
 * A modal dialog that adds or edits a meal group. Dodaj and Zmien set grupa, where null means a
 * new group, then block in ShowDialog. Shown loads the data and fills the controls. Zapisz saves
 * and sets wynik before closing, and the caller gets wynik back. When Module1.wybranoZywnosc is
 * false, the food panel is hidden, the dialog shrinks, and only the number and name are edited.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Dopisanie lub zmiana grupy posiłków. W bazie technicznej grupa to rodzaj kosztów: tylko
    /// numer i nazwa.
    /// </summary>
    public partial class GrupyPosilkowDMFrm : Form
    {
        ParametryCntrl cntrl;
        GrupyPosilkowDto grupa;
        GrupyPosilkowDto wynik;
        /// <summary>
        /// Filled by DajGrupyNorm; its GrupyNorm table becomes the source of the combo.
        /// </summary>
        DataSet ds = new DataSet();

        internal GrupyPosilkowDMFrm(ParametryCntrl pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
        }

        /// <summary>
        /// Zwraca dopisaną grupę albo null, gdy zamknięto bez zapisu.
        /// </summary>
        public GrupyPosilkowDto Dodaj(IWin32Window okno)
        {
            grupa = null;
            ShowDialog(okno);
            return wynik;
        }

        public GrupyPosilkowDto Zmien(GrupyPosilkowDto pGrupa, IWin32Window okno)
        {
            grupa = pGrupa;
            ShowDialog(okno);
            return wynik;
        }

        /// <summary>
        /// Runs after the window is visible; the combo source is set in the first await, before
        /// SelectedValue is assigned below.
        /// </summary>
        private async void GrupyPosilkowDMFrm_Shown(object sender, EventArgs e)
        {
            if (Module1.wybranoZywnosc)
            {
                await cntrl.DajGrupyNorm(ds);
                cbxGrupaNorm.DataSource = ds.Tables["GrupyNorm"];
            }
            else
            {
                Text = "Rodzaj kosztów";
                lblNazwa.Text = "Rodzaj kosztów:";
                pnlZywnosc.Visible = false;
                // The buttons are anchored to the bottom, so shrinking by the panel height (347 -
                // 210 = 137) moves them up under the name field.
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - pnlZywnosc.Height);
            }

            if (grupa == null)
            {
                // Proposes the next number but leaves the field editable; Zapisz checks the chosen
                // number.
                txtIdGrupy.Value = await cntrl.DajOstatniNastepnyGrupyPosilkow();
                return;
            }
            txtIdGrupy.Value = grupa.IdGrupy;
            txtIdGrupy.ReadOnly = true;
            txtNazwa.Text = grupa.NazwaGrupy;
            // A null GrupaNorm becomes "", so the combo always gets a string.
            cbxGrupaNorm.SelectedValue = grupa.GrupaNorm ?? "";
            // Udział zapisany jest ułamkiem, pokazywany w procentach (jak na liście grup).
            txtProc.Value = grupa.ProcDziennegoSpoz * 100;
            txtDzieci.Value = grupa.DomyslnaIloscDzieci;
            txtPersonel.Value = grupa.DomyslnaIloscPersonelu;
            txtPozost.Value = grupa.DomyslnaIloscPozost;
            txtRozklad.Text = grupa.DomyslnyRozklad;
        }

        private async void ZapiszBtn_Click(object sender, EventArgs e)
        {
            // Goes through decimal, then truncates toward zero; for example, 12.7 becomes 12.
            int idGrupy = (int)(decimal)txtIdGrupy.Value;
            if (string.IsNullOrWhiteSpace(txtNazwa.Text))
            {
                OknaDialogowe.AsteriskSzablon("Podaj nazwę", "Uwaga!");
                return;
            }
            // Checked only for new groups. Thanks to short-circuiting, CzyIstnieje is called only
            // when the number is above zero.
            if (grupa == null && (idGrupy <= 0 || await GrupyPosilkow.CzyIstnieje(idGrupy)))
            {
                OknaDialogowe.AsteriskSzablon("Grupa o numerze " + idGrupy + " już jest lub numer jest niepoprawny", "Uwaga!");
                return;
            }

            // When editing, the caller's object is changed in place.
            GrupyPosilkowDto g = grupa ?? new GrupyPosilkowDto { Podmiot = Module1.podmiot, IdGrupy = idGrupy };
            g.NazwaGrupy = txtNazwa.Text.Trim();
            // ProcDziennegoSpoz is not written in either mode. txtProc only displays it.
            if (Module1.wybranoZywnosc)
            {
                g.GrupaNorm = (string)cbxGrupaNorm.SelectedValue;
                g.DomyslnaIloscDzieci = (int)(decimal)txtDzieci.Value;
                g.DomyslnaIloscPersonelu = (int)(decimal)txtPersonel.Value;
                g.DomyslnaIloscPozost = (int)(decimal)txtPozost.Value;
                g.DomyslnyRozklad = txtRozklad.Text.Trim();
            }
            g.Oper = "Obiadek";
            g.DataCzas = DateTime.Now;
            try
            {
                if (grupa == null)
                    await GrupyPosilkow.Dopisz(g);
                else
                    await GrupyPosilkow.Modyfikuj(g);
                // Set only after the service call succeeds. On an exception the dialog stays open
                // and wynik is unchanged.
                wynik = g;
                Close();
            }
            catch (Exception u) { OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, u); }
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog ends ShowDialog, and Dodaj or Zmien then returns the current
            // wynik.
            Close();
        }
    }
}
