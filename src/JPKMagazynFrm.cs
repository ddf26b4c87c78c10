/*
 * Lets the user pick a month, a year and an XML path, then runs CntrlJPKMagazyn to write the
 * JPK_Magazyn file. On first display the period defaults to the current month and the path to
 * JPK_Magazyn.xml in the folder stored under the JPKOstatniaLokalizacja parameter. Choosing a file
 * writes its folder back to that parameter, so the next opening starts there.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Narzedzia;
using ObiadekKlasyDto.Klient;

namespace Obiadek43
{
    public partial class JPKMagazynFrm : Form
    {
        public JPKMagazynFrm()
        {
            InitializeComponent();
        }
        private async void JPKMagazynFrm_Shown(object sender, EventArgs e)
        {
            miesiacRok.Miesiac = DateTime.Today.Month;
            miesiacRok.Rok = DateTime.Today.Year;
            openFileDialog.InitialDirectory = await Parametry.DajWartoscParametru("JPKOstatniaLokalizacja");
            // For example, a stored folder C:\JPK gives C:\JPK\JPK_Magazyn.xml.
            tbxPlik.Text = Path.Combine(openFileDialog.InitialDirectory, "JPK_Magazyn.xml");
            tbxPlik.Refresh();
        }
        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private async void btnPlik_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // zapamiętaj ścieżkę do katalogu
                    tbxPlik.Text = openFileDialog.FileName;
                    tbxPlik.Refresh();
                    ParametryDto param = await Parametry.DajObiekt("JPKOstatniaLokalizacja");
                    // With no record yet, one is added with an empty value so the update below has
                    // something to change.
                    if (param == null)
                    {
                        param = new ParametryDto
                        {
                            Symbol = "JPKOstatniaLokalizacja",
                            Wartosc = ""
                        };
                        await CallObiadekApi.ParametryDopisz(param);
                    }
                    // Only the chosen file's folder is stored, not its name.
                    param.Wartosc = new FileInfo(tbxPlik.Text).DirectoryName;
                    await CallObiadekApi.ParametryZmien(param);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Błąd: {ex.Message}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private async void ZapiszBtn_Click(object sender, EventArgs e)
        {
            // Disabling the panel disables both buttons, so no second run starts while generation
            // is awaited.
            panel1.Enabled = false;
            loadingCircle.Visible = true;
            loadingCircle.Active = true;
            CntrlJPKMagazyn cntrlJpk = new CntrlJPKMagazyn(tbxPlik.Text, miesiacRok.Miesiac, miesiacRok.Rok);
            // Only a true result gets a message; on false the spinner is just hidden.
            if (await cntrlJpk.GenerujJPKMagazyn())
            {
                loadingCircle.Active = false;
                loadingCircle.Visible = false;
                MessageBox.Show("Plik JPK_Magazyn został utworzony", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
                    else
    {
                loadingCircle.Active = false;
                loadingCircle.Visible = false;
            }
            // The form closes whatever the result.
            this.Close();
        }
    }

}
