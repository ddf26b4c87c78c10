/*
 * Lists the CPV-WZZ codes of products not yet assigned to the contract. Each entry shows the
 * code's product names and their summed delivery value over the given period. Checked codes are
 * then added to the contract one by one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Przydział kodów CPV-WZZ produktów do umowy ramowej zaznaczonej w drzewie UmowyRamoweFrm;
    /// przy kodzie jego produkty i obroty w okresie wybranym w UmowyRamoweFrm.
    /// </summary>
    public partial class UmowyRamoweProduktyFrm : Form
    {
        private readonly string idUmowy;
        private readonly DateTime dataOd;
        private readonly DateTime dataDo;

        public UmowyRamoweProduktyFrm(TreeView pTree, DateTime pDataOd, DateTime pDataDo)
        {
            InitializeComponent();
            // The selected node's name is "k" plus the contract number, so the first character is
            // dropped. A node must be selected before this form is built.
            idUmowy = pTree.SelectedNode.Name.Substring(1);
            // The time parts are cut off, so the period covers whole days.
            dataOd = pDataOd.Date;
            dataDo = pDataDo.Date;
            Text = "Przydział kodów CPV-WZZ do umowy " + idUmowy;
        }

        /// <summary>
        /// Loading runs on Shown, so the window appears first and the list fills as the awaits
        /// complete.
        /// </summary>
        private async void UmowyRamoweProduktyFrm_Shown(object sender, EventArgs e)
        {
            var przydzielone = (await UmowyCPVWZZ.DajDlaUmowy(idUmowy)).Select(u => u.IdCpvwzz).ToList();
            // Products without a code and codes already on the contract are skipped. Grouping
            // gives one entry per code, sorted by code.
            var kody = (await Produkty.DajWszystko()).Where(p => !string.IsNullOrEmpty(p.IdCpvwzz) && !przydzielone.Contains(p.IdCpvwzz))
                .GroupBy(p => p.IdCpvwzz).OrderBy(g => g.Key);
            // Each item is a (code, label) tuple. The list shows the label, while the bare code is
            // kept for saving.
            lstKody.DisplayMember = "Item2";
            foreach (var kod in kody)
            {
                // The value for a code is summed over its products, with one service call each.
                // For example, 10.00 and 5.50 show as 15.50 in the current culture's format.
                decimal obroty = 0;
                foreach (ProduktyDto p in kod)
                    obroty += await Dostawy.WartoscCPVWZZ(p.IdProduktu, dataOd, dataDo);
                lstKody.Items.Add(Tuple.Create(kod.Key, kod.Key + ": " + string.Join(", ", kod.Select(p => p.Nazwa)) + "   (obroty " + obroty.ToString("n2") + ")"));
            }
        }

        private async void btnPrzydziel_Click(object sender, EventArgs e)
        {
            if (lstKody.CheckedItems.Count == 0)
            {
                OknaDialogowe.AsteriskSzablon("Zaznacz kody CPV-WZZ do przydzielenia.", "Uwaga!");
                return;
            }
            // The checked items are copied to a list first. Each code then gets its own awaited
            // add call, made in sequence.
            foreach (Tuple<string, string> kod in lstKody.CheckedItems.Cast<Tuple<string, string>>().ToList())
                await UmowyCPVWZZ.Dopisz(new UmowyCPVWZZDto { Podmiot = Module1.podmiot, IdUmowy = idUmowy, IdCpvwzz = kod.Item1, Oper = "Obiadek", DataCzas = DateTime.Now });
            Close();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
