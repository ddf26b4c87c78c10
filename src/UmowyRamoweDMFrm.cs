/*
 * Edits one framework contract in a dialog. The constructor fills the controls from the given
 * object or from defaults. Save validates the input, copies the fields back into that same object
 * and calls add or modify. After an edit it also updates the matching tree node's text, since the
 * tree is not reloaded.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    /// <summary>
    /// Dopisanie lub zmiana umowy ramowej (bez dostawcy). Po zmianie okno samo poprawia tekst węzła
    /// umowy w drzewie UmowyRamoweFrm, bo to drzewo nie jest wtedy budowane od nowa.
    /// </summary>
    public partial class UmowyRamoweDMFrm : Form
    {
        private readonly bool nowy;
        private readonly UmowyRamoweDto umowa;
        private readonly TreeView tree;

        public UmowyRamoweDMFrm(bool pNowy, UmowyRamoweDto pUmowa, TreeView pTree)
        {
            InitializeComponent();
            nowy = pNowy;
            // A null argument gets a fresh object, so the field reads below do not throw.
            umowa = pUmowa ?? new UmowyRamoweDto();
            tree = pTree;
            Text = nowy ? "Nowa umowa ramowa" : "Zmiana umowy ramowej";
            // The number is the contract key, so it can be typed only for a new contract.
            txtIdUmowy.ReadOnly = !nowy;
            txtIdUmowy.Text = umowa.IdUmowy;
            txtNazwaSkr.Text = umowa.NazwaSkr;
            txtOpis.Text = umowa.Opis;
            // Missing dates default to the whole current calendar year, 1 January to 31 December.
            datOD.Value = umowa.DataOd ?? new DateTime(DateTime.Today.Year, 1, 1);
            datDO.Value = umowa.DataDo ?? new DateTime(DateTime.Today.Year, 12, 31);
            numWartBrutto.Value = umowa.WartBrutto;
            numLiczbaDni.Value = umowa.LiczbaDniZywienia;
        }

        private async void btnZapisz_Click(object sender, EventArgs e)
        {
            string id = txtIdUmowy.Text.Trim();
            // Trimming first means whitespace-only input counts as empty.
            if (id == "")
            {
                OknaDialogowe.AsteriskSzablon("Podaj numer umowy.", "Uwaga!");
                return;
            }
            // Only the date parts are compared, so the time held by the pickers is ignored. Equal
            // dates pass, which gives a one-day contract.
            if (datDO.Value.Date < datOD.Value.Date)
            {
                OknaDialogowe.AsteriskSzablon("Data końca umowy jest wcześniejsza niż data początku.", "Uwaga!");
                return;
            }
            // The duplicate check runs only for new contracts and uses the trimmed number.
            if (nowy && await UmowyRamowe.DajObiekt(id) != null)
            {
                OknaDialogowe.AsteriskSzablon("Umowa " + id + " już istnieje.", "Uwaga!");
                return;
            }
            // These writes go into the caller's object when one was passed in. The caller
            // therefore sees the new values even if the save below throws.
            umowa.IdUmowy = id;
            umowa.NazwaSkr = txtNazwaSkr.Text.Trim();
            umowa.Opis = txtOpis.Text;
            umowa.DataOd = datOD.Value.Date;
            umowa.DataDo = datDO.Value.Date;
            umowa.WartBrutto = (decimal)numWartBrutto.Value;
            // The value is converted through decimal, and the int cast drops any fraction toward
            // zero.
            umowa.LiczbaDniZywienia = (int)(decimal)numLiczbaDni.Value;
            umowa.Podmiot = Module1.podmiot;
            umowa.Oper = "Obiadek";
            umowa.DataCzas = DateTime.Now;
            try
            {
                if (nowy)
                    await UmowyRamowe.Dopisz(umowa);
                else
                    await UmowyRamowe.Modyfikuj(umowa);
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open with the entered values, so the user can retry.
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                return;
            }
            // tekst węzła jak w UmowyRamoweFrm.PobierzDane
            TreeNode n = nowy ? null : tree.Nodes["k" + id];
            // For a new contract n is null, so no node is touched. For an edit, the node key is
            // "k" plus the number, and only top-level nodes are searched. The text uses the
            // upper-cased short name and yyyy-MM-dd dates. DataOd and DataDo were set just above,
            // so .Value cannot fail.
            if (n != null)
                n.Text = "(" + id + ") " + umowa.NazwaSkr.ToUpper() + "   " + umowa.DataOd.Value.ToString("yyyy-MM-dd") + " - " + umowa.DataDo.Value.ToString("yyyy-MM-dd");
            Close();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
