using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Standardy;

namespace Obiadek43
{
    /// <summary>
    /// Import z bazy IŻŻ, gdy w kategorii są produkty o podobnej nazwie: wybór produktu do
    /// aktualizacji (wybranyIdProduktu > 0), dopisanie nowego (0) albo pominięcie (-1).
    /// </summary>
    public partial class ImportWybierzProduktFrm : Form
    {
        public int wybranyIdProduktu = -1;
        private readonly DataTable kandydaci;

        public ImportWybierzProduktFrm(DSProdukty.DefProdInstZywZywRow pIzz, string pNazwaKategorii, DataTable pKandydaci)
        {
            InitializeComponent();
            kandydaci = pKandydaci;
            lblIzz.Text = "Produkt z bazy IŻŻ: " + pIzz.Nazwa + "   (kalorie " + pIzz.Kalorie + ", białka " + pIzz.Bialka
                + ", tłuszcze " + pIzz.Tluszcze + ", węglowodany " + pIzz.Weglowodany + ")" + Environment.NewLine
                + "Podobne produkty w kategorii '" + pNazwaKategorii + "' - zaznacz produkt do aktualizacji albo dodaj nowy:";
            grid.DataSource = kandydaci;
        }

        private void btnAktualizuj_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            DataRow w = kandydaci.Rows.Cast<DataRow>().FirstOrDefault(r => r["Wybrano"] is bool b && b);
            if (w == null)
            {
                OknaDialogowe.AsteriskSzablon("Zaznacz produkt do aktualizacji.", "Uwaga!");
                return;
            }
            wybranyIdProduktu = (int)w["IdProduktu"];
            Close();
        }

        private void btnDodajNowy_Click(object sender, EventArgs e)
        {
            wybranyIdProduktu = 0;
            Close();
        }

        private void btnPomin_Click(object sender, EventArgs e)
        {
            wybranyIdProduktu = -1;
            Close();
        }
    }
}
