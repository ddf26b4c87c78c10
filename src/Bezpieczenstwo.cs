/*
 * Checks whether a given podmiot may run, then saves HasloPodm for the current Podmioty record.
 * SprawdzPodmiot resolves a connection string, loads the record through the web API and stores it
 * in shared Module1 fields. It then grades the days left on the license into blocked, error,
 * warning or normal. Every path that returns true stores the connection string and records
 * activity.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Narzedzia;
using Obiadek43.ObiadekAPI;
using Obiadek43.WywolanieWebApi;

namespace Obiadek43
{
    class Bezpieczenstwo
    {
        public static async Task<bool> SprawdzPodmiot(int pNr, string klucz = "")
        {
            var connStr = klucz;
            if (String.IsNullOrWhiteSpace(connStr))
            {
                // Used only when no key was passed; the key name is ConnStr43 followed by pNr, so
                // pNr 7 gives ConnStr437.
                connStr = ObslugaRejestru.DajWartoscKlucza("Obiadek", $"ConnStr43{pNr}");
            }

            if (String.IsNullOrWhiteSpace(connStr))
                return false;

            ObiadekDto obiadekDto = await ObiadekWebApi.DajObiadek(connStr, pNr);

            if (obiadekDto == null || obiadekDto.NrEwid <= 0)
            {
                return false;
            }

            // Set before the expiry check, so a blocked license still leaves these fields filled.
            Module1.obiadek = obiadekDto;
            Module1.podmiot = obiadekDto.NrEwid;
            // Negative once DataLicencjiDo has passed; for example, an end date 45 days ago gives
            // -45 and lands in the -30 branch.
            var roznica = Module1.obiadek.DataLicencjiDo.Subtract(DateTime.Today);
            var dni = roznica.Days;

            // Checked from the most negative band so each branch catches its own range: -60 or
            // less blocks, -59 to -30 errors, -29 to 0 warns.
            if (dni <= -60)
            {
                // Upłynął termin ważności licencji - krytycznie
                MessageBox.Show("Upłynął termin ważności licencji!", "Bład krytyczny", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (dni <= -30)
            {
                // Upłynął termin ważności licencji - upłynęło 30 dni - ostrzeżenie
                MessageBox.Show($"Upłynął termin ważności licencji!" + Environment.NewLine +
                    $"Proszę jak najszybciej opłacić przedłużenie licencji.", "Bład", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Module1.obiadekId = connStr;
                await ObiadekWebApi.ZapiszAktywnosc(connStr, pNr);
                return true;
            }

            if (dni <= 0)
            {
                // Upływa termin ważności licencji - ostrzeżenie
                MessageBox.Show($"Upływa termin ważności licencji!" + Environment.NewLine +
                    $"Proszę jak najszybciej opłacić przedłużenie licencji.", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Module1.obiadekId = connStr;
                await ObiadekWebApi.ZapiszAktywnosc(connStr, pNr);
                return true;
            }

            Module1.obiadekId = connStr;
            await ObiadekWebApi.ZapiszAktywnosc(connStr, pNr);
            return true;
        }

        /// <summary>
        /// Reads the current record, changes only HasloPodm and writes the whole record back.
        /// </summary>
        public static async Task ZapiszHaslo(string pHaslo)
        {
            var p = await Podmioty.DajObiekt();
            p.HasloPodm = pHaslo;
            await Podmioty.Modyfikuj(p);
        }
    }
}
