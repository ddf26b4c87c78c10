/*
 * Assigns the checked products to the CPV category selected in the shared TreeView and adds each
 * one as a child node under it. The Shown handler fills the checklist from Produkty.CPV(false),
 * sorted and displayed by name. The assign button saves each product, expands the category and
 * closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Przydział produktów bez kategorii CPV do kategorii zaznaczonej w drzewie CPVFrm; przydzielone
    /// produkty dopisuje do drzewa pod tą kategorią (klucz "p" + IdProduktu).
    /// </summary>
    public partial class CPVProduktyFrm : Form
    {
        private readonly TreeView tree;

        public CPVProduktyFrm(TreeView pTree)
        {
            InitializeComponent();
            tree = pTree;
            Text = "Przydział produktów do kategorii " + tree.SelectedNode.Name.Substring(1);
        }

        private async void CPVProduktyFrm_Shown(object sender, EventArgs e)
        {
            lstProdukty.DisplayMember = "Nazwa";
            lstProdukty.Items.AddRange((await Produkty.CPV(false)).OrderBy(p => p.Nazwa).ToArray());
        }

        private async void btnPrzydziel_Click(object sender, EventArgs e)
        {
            if (lstProdukty.CheckedItems.Count == 0)
            {
                OknaDialogowe.AsteriskSzablon("Zaznacz produkty do przydzielenia.", "Uwaga!");
                return;
            }
            TreeNode kategoria = tree.SelectedNode;
            // The checked items are copied first, so the loop does not enumerate the live
            // collection across its awaits. Each product is reloaded by id and given the category
            // key without its "k" prefix as its number, then saved and added as a "p" plus id
            // node. Products before a failing save stay assigned.
            foreach (ProduktyDto zaznaczony in lstProdukty.CheckedItems.Cast<ProduktyDto>().ToList())
            {
                ProduktyDto p = await Produkty.DajObiekt(zaznaczony.IdProduktu);
                p.NrCpv = kategoria.Name.Substring(1);
                await Produkty.Modyfikuj(p);
                kategoria.Nodes.Add("p" + p.IdProduktu, p.Nazwa);
            }
            kategoria.Expand();
            Close();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
