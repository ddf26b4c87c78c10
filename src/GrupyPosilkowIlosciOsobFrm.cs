using System;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Domyślne ilości jedzących grupy posiłków (dzieci, personel, pozostali) i ich rozkład.
    /// </summary>
    public partial class GrupyPosilkowIlosciOsobFrm : Form
    {
        GrupyPosilkowDto grupa;

        /// <summary>
        /// Program otwiera okno jako (false, grupa, null) i zapisuje ilości w grupie; pierwszy i
        /// trzeci argument (ilości bieżącego posiłku) nie są tu wykorzystywane.
        /// </summary>
        public GrupyPosilkowIlosciOsobFrm(bool pPosilek, GrupyPosilkowDto pGrupa, DanePosilku pDanePosilku)
        {
            InitializeComponent();
            grupa = pGrupa;
            Text = "Domyślne ilości jedzących - " + grupa.NazwaGrupy;
            txtDzieci.Value = grupa.DomyslnaIloscDzieci;
            txtPersonel.Value = grupa.DomyslnaIloscPersonelu;
            txtPozost.Value = grupa.DomyslnaIloscPozost;
            txtRozklad.Text = grupa.DomyslnyRozklad;
        }

        private async void ZapiszBtn_Click(object sender, EventArgs e)
        {
            grupa.DomyslnaIloscDzieci = (int)(decimal)txtDzieci.Value;
            grupa.DomyslnaIloscPersonelu = (int)(decimal)txtPersonel.Value;
            grupa.DomyslnaIloscPozost = (int)(decimal)txtPozost.Value;
            grupa.DomyslnyRozklad = txtRozklad.Text.Trim();
            grupa.Oper = "Obiadek";
            grupa.DataCzas = DateTime.Now;
            try
            {
                await GrupyPosilkow.Modyfikuj(grupa);
                Close();
            }
            catch (Exception u) { OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, u); }
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
