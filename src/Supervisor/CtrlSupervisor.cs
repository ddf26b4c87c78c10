/*
 * Shows a settings dialog and, if the dialog leaves ZmienNaTechniczny set, asks the user to
 * confirm before switching the database from the food profile to the technical one. The switch
 * saves the BazaŻywność parameter as "N" and clears Module1.wybranoZywnosc. It then calls
 * GrupyPosilkow.UsunWszystko and writes back one meal group and one meal definition, which share
 * IdGrupy 1.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using ObiadekKlasyDto.Klient;

namespace Obiadek43.Supervisor
{
    class CtrlSupervisor
    {
        private bool zmienNaTechniczny = false; // wszedtylko techniczne albo tylko żywnościowe, sprawdzam właśnie tę wartość


        /// <summary>
        /// Public because the FrmUstawienia dialog is handed this controller; Pokaz reads the value
        /// only after the dialog has closed.
        /// </summary>
        public bool ZmienNaTechniczny
        {
            get => zmienNaTechniczny;
            set => zmienNaTechniczny = value;
        }

        public async Task Pokaz()
        {
            using (FrmUstawienia frm = new FrmUstawienia(this))
            {
                frm.ShowDialog();
                // Checked after ShowDialog returns but before the using block disposes the form;
                // answering No leaves the parameter and the data unchanged.
                if (ZmienNaTechniczny)
                {
                    if (MessageBox.Show("Uwaga. Zmieniasz bazę z żywnościowej na techniczną!" + System.Environment.NewLine + "Taka zmiana usuwa wszystkie dane wpisane do tej pory." + System.Environment.NewLine + System.Environment.NewLine + "Wykonać zmianę bazy danych na produkty techniczne (nie żywnościowe)?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        await UstawTechniczny();
                    }
                }
            }
        }
        private async Task UstawTechniczny()
        {
            
            var par = await Parametry.DajObiekt("BazaŻywność");
            // The parameter is saved before the group calls run, so a failure in a later await
            // leaves it already set to "N".
            par.Wartosc = "N";
            await CallObiadekApi.ParametryZmien(par);
            Module1.wybranoZywnosc = false;
            await GrupyPosilkow.UsunWszystko();
            // The new group and the definition added next both carry IdGrupy 1 and
            // Module1.podmiot, which ties the definition to this group; Oper is left empty in
            // both.
            GrupyPosilkowDto gp = new GrupyPosilkowDto()
            {
                DataCzas = System.DateTime.Now,
                DomyslnaIloscDzieci = 1,
                DomyslnaIloscPersonelu = 0,
                DomyslnaIloscPozost = 0,
                DomyslnyRozklad = "1:1",
                Podmiot = Module1.podmiot,
                GrupaNorm = "N0",
                IdGrupy = 1,
                NazwaGrupy = "Wydania",
                Oper = "",
                ProcDziennegoSpoz = 1
            };
            await GrupyPosilkow.Dopisz(gp);

            DefPosilkowDto dp = new DefPosilkowDto()
            {
                DataCzas = System.DateTime.Now,
                Oper = "",
                IdGrupy = 1,
                NazwaPosilku = "",
                Podmiot = Module1.podmiot,
                ProcDziennegoSpozycia = 0,
                Typ = 1
            };
            await DefPosilkow.Dopisz(dp);


        }

    }
}
