/*
 * Runs a Windows Forms product catalogue. It opens modal dialogs that each receive this
 * controller, builds tree views of product categories and CPV categories from asynchronous data
 * calls, and writes turnover figures into the node text. Tree building clears the tree and adds
 * category nodes before product nodes, because each product is placed under a category node found
 * by its "k"-prefixed key. The two turnover methods read and rewrite nodes that already exist, so
 * they only work after a tree has been filled. The public idProduktu field receives the product
 * chosen in the search dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    class ProduktyCntrl
    {
        /// <summary>
        /// Starts at -1 and is overwritten by SzukajProduktu with whatever the search dialog holds
        /// when it closes.
        /// </summary>
        public int idProduktu = -1;
        public string nazwaProduktu="";

        /// <summary>
        /// Each Pokaz method shows its form modally over the given window; the using block disposes
        /// the form once ShowDialog returns.
        /// </summary>
        public void PokazProdukty(IWin32Window okno)
        {
            using (BazaProduktowFrm dialog = new BazaProduktowFrm(this))
            {
                dialog.ShowDialog(okno);
            }
        }


        public void PokazCPV(IWin32Window okno)
        {

            using (CPVFrm dialog = new CPVFrm(this))
            {
                dialog.ShowDialog(okno);
            }
        }

        public void PokazUmowyRamowe(IWin32Window okno)
        {

            using (UmowyRamoweFrm dialog = new UmowyRamoweFrm(this))
            {
                dialog.ShowDialog(okno);
            }
        }

        public void PokazGramatury(IWin32Window okno)
        {

            using (FrmGramatury dialog = new FrmGramatury(this))
            {
                dialog.ShowDialog(okno);
            }
        }

        public void SzukajProduktu(TreeView MagTree, Boolean pPokazStanZerowy, IWin32Window okno, string pProdukt)
        {

            using (ZnajdzProduktFrm dialog = new ZnajdzProduktFrm(MagTree, this, pPokazStanZerowy, pProdukt))
            {
                dialog.ShowDialog(okno);
                // Copied after the dialog closes, however it was closed, so a cancelled search can
                // also change this value.
                idProduktu = dialog.idProduktu;
            }
        }


        /// <summary>
        /// Returns false after showing a message box if any step throws, which can leave the tree
        /// half built; otherwise returns true.
        /// </summary>
        public async Task<Boolean> PokazDrzewoProdukty(TreeView MagTree)
        {
                try
                {
                    string klucz = "";
                    
                    MagTree.Nodes.Clear();
                    // The root node key "ROOT" is how DodajProduktDoDrzewa and UsunProduktZDrzewa
                    // reach the categories.
                    TreeNode rootNode = MagTree.Nodes.Add("ROOT", "",null);
                    rootNode.NodeFont = new Font(MagTree.Font, FontStyle.Bold);
                    rootNode.Text = "Baza produktów     ";
                    DataSet ds = new DataSet();
                    
                    var recKt = await Kategorie.DajWszystko();
                    for (int i = 0; i < recKt.Length; i++)
                    {
                        // Category with id 7 and Nr 3 gets key "k7" and the text "(03) NAME" in
                        // upper case.
                        klucz = ("k" + recKt[i].IdKategorii.ToString());
                        TreeNode tn = MagTree.Nodes["ROOT"].Nodes.Add(klucz, "(" + recKt[i].Nr.ToString("00") + ") " + recKt[i].Nazwa.ToUpper());
                        tn.NodeFont = new Font(MagTree.Font, FontStyle.Bold);
                }
                    ds.Clear();
                var prod = await Produkty.WgKategorii();
                Pomoc.ConvertToDataSet(prod, ds, "Produkty");
                if (prod.Length > 0)
                {
                    foreach (DataRow w in ds.Tables["Produkty"].Rows)
                    { 
                        klucz = ("k" + w["IdKategorii"].ToString());
                        // A product with id 12 in category 7 gets key "p12k7". Nodes[klucz]
                        // returns null when no category node has that key, and the resulting
                        // exception ends the build through the catch below.
                        TreeNode tn = MagTree.Nodes["ROOT"].Nodes[klucz].Nodes.Add("p"+w["IdProduktu"].ToString()+klucz, w["Nazwa"].ToString());
                         // The Zlozony column is read back as text and parsed; composite products
                         // get the "zlozony" image.
                         if (bool.Parse(w["Zlozony"].ToString()))
                            {
                            tn.ImageKey = "zlozony";
                            tn.SelectedImageKey = "zlozony";
                        }
                    }
                }
                    MagTree.SelectedNode = MagTree.Nodes["ROOT"];
                    MagTree.Nodes["ROOT"].Expand();
                    // Sorting is by node text, and the two-digit Nr prefix makes categories sort
                    // by number, for example "(03)" before "(10)".
                    MagTree.Sort();
                    MagTree.Focus();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nieprzewidziany błąd! " + ex.Message);
                    return false;
                }
            
            return true;
        }

        /// <summary>
        /// Removing first means a repeated call replaces the node instead of duplicating it.
        /// pKategoria must be the full category key such as "k7".
        /// </summary>
        public void DodajProduktDoDrzewa(TreeView BazaTree, String pProdukt, String pKategoria, String pNazwa, bool zl)
        {
            UsunProduktZDrzewa(BazaTree, pProdukt, pKategoria);
            TreeNode tn = BazaTree.Nodes["ROOT"].Nodes[pKategoria].Nodes.Add(pProdukt, pNazwa);
            if (zl)
            {
                tn.ImageKey = "zlozony";
                tn.SelectedImageKey = "zlozony";
            }
            else
            {
                // Non-composite products get image index 0 instead of the "zlozony" key.
                tn.ImageIndex = 0;
            }
        }

        public void UsunProduktZDrzewa(TreeView BazaTree, String pProdukt, String pKategoria)
        {
            try
            {
                // Searches recursively under the category and removes only the first match. Any
                // exception, such as a missing category node, is swallowed, so removing an absent
                // product does nothing.
                TreeNode[] tn = BazaTree.Nodes["ROOT"].Nodes[pKategoria].Nodes.Find(pProdukt, true);
                if (tn.Length > 0) tn[0].Remove();
            } catch { }
        }

        /// <summary>
        /// Fills the CPV tree in two passes, categories and then products; the progress bar maximum
        /// and value are reset for each pass.
        /// </summary>
        public async Task PobierzDaneCPV(System.Windows.Forms.ProgressBar prgLaduj, System.Windows.Forms.TreeView treeCPV)
        {
           
            string klucz = "";
            prgLaduj.Visible = true;

            DataSet rec = new DataSet();

            var recKCPV = await KategorieCPV.DajWszystko();
            Pomoc.ConvertToDataSet(recKCPV, rec, "KategorieCPV");

            int rc = rec.Tables[0].Rows.Count;
            prgLaduj.Maximum = rc;
            prgLaduj.Value = 0;

            treeCPV.Nodes.Clear();
            foreach (DataRow w in rec.Tables[0].Rows)
            {
                KategorieCPVDto katCPV = KategorieCPV.DataRow2KategorieCPVDto(w);
                // This "k" + NrCpv key is what ZaktualizujObrotyCPV later searches for.
                klucz = ("k" + katCPV.NrCpv);
                TreeNode tn = treeCPV.Nodes.Add(klucz, "(" + katCPV.NrCpv + ") " + katCPV.Nazwa.ToUpper());
                tn.NodeFont = new Font(treeCPV.Font, FontStyle.Bold);

                prgLaduj.Value = prgLaduj.Value + 1;
            }
            // Sorted keeps both the existing category nodes and the product nodes added afterwards
            // in alphabetical order.
            treeCPV.Sorted = true;
            DataSet ds = new DataSet();
            
            var recP = await Produkty.CPV(true);
            Pomoc.ConvertToDataSet(recP, ds, "Produkty");
            if (recP.Length > 0)
            {
                rc = ds.Tables["Produkty"].Rows.Count;
                prgLaduj.Maximum = rc;
                prgLaduj.Value = 0;

                

                foreach (DataRow w in ds.Tables["Produkty"].Rows)
                {
                    ProduktyDto rec1 = Produkty.DataRow2ProduktyDto(w);
                    klucz = "p"+rec1.IdProduktu;
                    TreeNode tn;
                    // Products without a CPV number are skipped but still advance the progress
                    // bar. No catch is present here, so a CPV number with no matching category
                    // node makes the exception propagate to the caller.
                    if (rec1.NrCpv!=null) {
                         tn = treeCPV.Nodes["k" + rec1.NrCpv].Nodes.Add(klucz, rec1.Nazwa);
                    }
                    prgLaduj.Value = prgLaduj.Value + 1;
                }
            }
            prgLaduj.Visible = false;
            
            // Selects the first top-level node only when the tree is not empty.
            if (treeCPV.GetNodeCount(true) > 0)
            {
                TreeNode tn = treeCPV.Nodes[0];
                treeCPV.SelectedNode = tn;
            }
        }
        /// <summary>
        /// For each top-level node named "k" plus a contract id, gets the contract gross value and
        /// sums delivery values in the date range over every product of every CPVWZZ row of that
        /// contract. All calls are awaited one after another.
        /// </summary>
        public async Task ZaktualizujObroty(TreeView tree, DateTime pDatOD, DateTime pDatDO)
        {
            
            string klucz="";
            string s = "";
            string s1 = "";
            TreeNode n = new TreeNode();

            if (tree.GetNodeCount(true) == 0) return;

            for (int i = 0; i < tree.GetNodeCount(false); i++)
            {
                klucz = tree.Nodes[i].Name;
                if (klucz.Substring(0, 1) == "k")
                {
                    klucz = klucz.Substring(1);
                    n = tree.Nodes[i];
                    var recU = await CallObiadekApi.UmowyRamoweDajObiekt(klucz);
                    // A missing contract or a null value gives a gross value of 0.
                    decimal brutto = recU?.WartBrutto??0;

                    DataSet ds = new DataSet();
                    
                    var recUPTab = await UmowyCPVWZZ.DajDlaUmowy(klucz);
                    Pomoc.ConvertToDataSet(recUPTab, ds, "Umowy_CPVWZZ");
                    decimal obroty = 0;
                    if (recUPTab.Length>0)
                        foreach (DataRow w in ds.Tables[0].Rows)
                        {
                            
                            UmowyCPVWZZDto recUP = UmowyCPVWZZ.DataRow2UmowyCPVWZZDto(w);
                            
                            DataSet ds1 = new DataSet();
                            
                            var recPTab = await Produkty.CPVWZZ(recUP.IdCpvwzz);
                            Pomoc.ConvertToDataSet(recPTab, ds1, "Produkty");
                        foreach (DataRow w1 in ds1.Tables[0].Rows)
                            {
                                ProduktyDto rec = Produkty.DataRow2ProduktyDto(w1);
                                
                                obroty +=await Dostawy.WartoscCPVWZZ(rec.IdProduktu, pDatOD, pDatDO);

                            }
                        }
                    // Padding to 96 and then cutting to 94 characters keeps the label and drops
                    // figures written by an earlier run. The label is padded back to 96 before
                    // turnover (15 wide) and the percentage are appended.
                    n.Text = n.Text.PadRight(96, ' ');
                    s = n.Text.Substring(0, 94);

                    s1 = obroty.ToString("n2");
                    // A zero gross value shows "(0,00%)" instead of dividing by zero.
                    if (brutto==0)
                        s = s.PadRight(96, ' ') + s1.PadRight(15, ' ') + "(0,00%)";
                    else
                        s = s.PadRight(96, ' ') + s1.PadRight(15, ' ') + "(" + (obroty * 100 / brutto).ToString("n2") + "%)";
                    n.Text = s;

                    // Colour thresholds: 100 turnover against 100 gross is 100%, giving red and
                    // icon 2; 90 of 100 is 90%, giving orange; 85% or less is black.
                    if (brutto == 0)
                    {
                        n.ImageIndex = 0;
                        n.ForeColor = Color.Black;
                        n.SelectedImageIndex = 0;
                    }
                    else if (obroty * 100 / brutto >= 100)
                    {
                        n.ImageIndex = 2;
                        n.ForeColor = Color.Red;
                        n.SelectedImageIndex = 2;
                    }
                    else if (obroty * 100 / brutto > 85)
                    {
                        n.ImageIndex = 0;
                        n.ForeColor = Color.Orange;
                        n.SelectedImageIndex = 0;
                    }
                    else
                    {
                        n.ImageIndex = 0;
                        n.ForeColor = Color.Black;
                        n.SelectedImageIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Makes each top-level label exactly 80 characters, then writes each category's value and
        /// its percentage of Module1.KwotaCPV into the node.
        /// </summary>
        public async Task ZaktualizujObrotyCPV(TreeView treeCPV, bool netto, DateTime pDatOD, DateTime pDatDO)
        {
            string k = "";
            string s ="";
            string s1 = "";
            TreeNode n = new TreeNode();

            if (treeCPV.GetNodeCount(true) == 0) return;

            n = treeCPV.Nodes[0];
            while (n != null)
            {
                if (n.Text.Length <= 80)
                    n.Text = n.Text.PadRight(80);
                else
                    n.Text = n.Text.Substring(0, 80);
                n = n.NextNode;
            }

            DataTable recDT = new DataTable();

            var kat = await KategorieCPV.WartosciWgKategorii(pDatOD, pDatDO);
            Pomoc.ConvertToDataTable(kat, recDT);

            // A missing limit is replaced by 50000 for this and later calls; ProcentCPV is left as
            // it is.
            if (Module1.KwotaCPV <= 0)
            {
                MessageBox.Show("Kwota CPV i procent ostrzeżenia nie zostały zdefiniowane." + Environment.NewLine + " Przyjęto kwotę 50.000,00 zł i 0%", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Module1.KwotaCPV = 50000;

            }
            foreach (DataRow rec in recDT.Rows)
            {
                k = rec["NrCPV"].ToString();

                // Searches top-level nodes only. If no node has the key, the array is empty and
                // indexing it throws.
                TreeNode[] nTablica = treeCPV.Nodes.Find("k" + k, false);
                // Keeps the first 62 characters of the 80-character label, dropping any figure
                // from a previous run.
                s = nTablica[0].Text.Substring(0, 62);
                decimal t;
                // netto picks the WartoscNetto column instead of Wartosc.
                if (!netto)
                {
                    t = decimal.Parse(rec["Wartosc"].ToString());
                }
                else
                {
                    t = decimal.Parse(rec["WartoscNetto"].ToString());
                }
                s1 = t.ToString("n2") + " PLN";
                // With t = 40000 and KwotaCPV = 50000 the text ends in "(80,00%)", formatted for
                // the current culture. The node turns red when this percentage exceeds ProcentCPV.
                s = s + s1.PadRight(15) + "(" + (t * 100 / Module1.KwotaCPV).ToString("n2") + "%)";
                nTablica[0].Text = s;
                if (t * 100 / Module1.KwotaCPV > Module1.ProcentCPV)
                {
                    nTablica[0].ImageIndex = 2;
                    nTablica[0].ForeColor = Color.Red;
                }
                else
                {
                    nTablica[0].ImageIndex = 0;
                    nTablica[0].ForeColor = Color.Black;
                }
            }
        }

    }
}
