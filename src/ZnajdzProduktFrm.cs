using System;
using System.Windows.Forms;
using Infra.Standardy;

namespace Obiadek43
{
    /// <summary>
    /// Szukanie produktu w drzewie magazynu po fragmencie nazwy (z Tag węzła, a bez niego z tekstu; bez względu na wielkość liter);
    /// produkty o stanie zero pokazuje tylko na życzenie. Wybrany produkt zaznacza w drzewie
    /// i podaje w idProduktu (bez wyboru zostaje poprzedni).
    /// </summary>
    public partial class ZnajdzProduktFrm : Form
    {
        public int idProduktu;
        private readonly TreeView magTree;
        private readonly bool pokazStanZerowy;

        internal ZnajdzProduktFrm(TreeView pMagTree, ProduktyCntrl pCntrl, bool pPokazStanZerowy, string pSzukany)
        {
            InitializeComponent();
            magTree = pMagTree;
            pokazStanZerowy = pPokazStanZerowy;
            idProduktu = pCntrl.idProduktu;
            lstWyniki.DisplayMember = "Text";
            txtSzukaj.Text = pSzukany;
        }

        private void txtSzukaj_TextChanged(object sender, EventArgs e)
        {
            lstWyniki.Items.Clear();
            if (txtSzukaj.Text.Trim() != "")
                Szukaj(magTree.Nodes);
            if (lstWyniki.Items.Count > 0)
                lstWyniki.SelectedIndex = 0;
        }

        private void Szukaj(TreeNodeCollection wezly)
        {
            foreach (TreeNode n in wezly)
            {
                if (n.Name.StartsWith("p") && ((string)n.Tag ?? n.Text).IndexOf(txtSzukaj.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0
                    && (pokazStanZerowy || Module1.MagObj.DajStan("p" + Module1.IndeksProd(n.Name)) != 0))
                    lstWyniki.Items.Add(n);
                Szukaj(n.Nodes);
            }
        }

        private void btnWybierz_Click(object sender, EventArgs e)
        {
            if (!(lstWyniki.SelectedItem is TreeNode n))
            {
                OknaDialogowe.AsteriskSzablon("Nie znaleziono produktu.", "Uwaga!");
                return;
            }
            idProduktu = Module1.IndeksProd(n.Name);
            magTree.SelectedNode = n;
            Close();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
