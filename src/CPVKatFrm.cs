/*
 * Adds a new CPV category or edits the one selected in the shared TreeView, then shows the saved
 * result in that tree. The constructor fixes the mode. In edit mode the Shown handler loads the
 * category from the selected node's key. The save handler validates the input and writes through
 * KategorieCPV, and only after a successful write does it add or rename the node and close.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Dopisanie lub zmiana kategorii CPV. Okno samo dopisuje lub poprawia węzeł kategorii w drzewie
    /// CPVFrm (klucz "k" + NrCpv, tekst "(NrCpv) NAZWA"), bo CPVFrm nie buduje drzewa od nowa.
    /// </summary>
    public partial class CPVKatFrm : Form
    {
        /// <summary>
        /// Set once in the constructor. In edit mode the number box is read-only, so the number
        /// saved and shown is the one loaded from the record.
        /// </summary>
        private readonly bool nowy;
        private readonly TreeView tree;
        private KategorieCPVDto kategoria;

        public CPVKatFrm(bool pNowy, TreeView pTree)
        {
            InitializeComponent();
            nowy = pNowy;
            tree = pTree;
            txtNrCpv.ReadOnly = !nowy;
            Text = nowy ? "Nowa kategoria CPV" : "Zmiana kategorii CPV";
        }

        private async void CPVKatFrm_Shown(object sender, EventArgs e)
        {
            if (nowy)
                return;
            // zmiana: kategoria zaznaczona w drzewie
            kategoria = await KategorieCPV.DajObiekt(tree.SelectedNode.Name.Substring(1));
            txtNrCpv.Text = kategoria.NrCpv;
            txtNazwa.Text = kategoria.Nazwa;
            txtOpis.Text = kategoria.Opis;
        }

        private async void btnZapisz_Click(object sender, EventArgs e)
        {
            // The number is trimmed before the pattern check. The pattern accepts 15500000 or
            // 15500000-3 and rejects 1550000-3 or 15500000-31.
            string nr = txtNrCpv.Text.Trim();
            // CPVFrm rozpoznaje kategorię 3-znakową po czwartej cyfrze numeru (xxx00000).
            if (!Regex.IsMatch(nr, @"^\d{8}(-\d)?$"))
            {
                OknaDialogowe.AsteriskSzablon("Numer CPV to 8 cyfr i cyfra kontrolna, np. 15500000-3.", "Uwaga!");
                return;
            }
            if (txtNazwa.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Podaj nazwę kategorii.", "Uwaga!");
                return;
            }
            // Only new categories are checked for duplicates, since an edit cannot change the
            // number.
            if (nowy && await KategorieCPV.CzyIstnieje(nr))
            {
                OknaDialogowe.AsteriskSzablon("Kategoria CPV " + nr + " już istnieje.", "Uwaga!");
                return;
            }
            if (nowy)
                kategoria = new KategorieCPVDto { NrCpv = nr };
            kategoria.Nazwa = txtNazwa.Text.Trim();
            kategoria.Opis = txtOpis.Text;
            kategoria.Oper = "Obiadek";
            kategoria.DataCzas = DateTime.Now;
            try
            {
                if (nowy)
                    await KategorieCPV.Dopisz(kategoria);
                else
                    await KategorieCPV.Modyfikuj(kategoria);
            }
            catch (Exception ex)
            {
                // On failure the form stays open and the tree is left unchanged.
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                return;
            }
            // A new category becomes a top-level node keyed "k" plus the number, while an edit
            // renames the selected node, giving text such as "(15500000-3) DAIRY".
            TreeNode n = nowy ? tree.Nodes.Add("k" + nr, "") : tree.SelectedNode;
            n.Text = "(" + nr + ") " + kategoria.Nazwa.ToUpper();
            n.NodeFont = new Font(tree.Font, FontStyle.Bold);
            tree.SelectedNode = n;
            Close();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
