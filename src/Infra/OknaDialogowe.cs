using System;
using System.Windows.Forms;

namespace Infra.Standardy
{
    /// <summary>
    /// Standardowe okna komunikatów programu.
    /// </summary>
    public static class OknaDialogowe
    {
        public static void AsteriskSzablon(string pTekst, string pTytul)
        {
            MessageBox.Show(pTekst, pTytul, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static DialogResult Usunac(IWin32Window pOkno)
        {
            // Button2 makes No the default, so Enter alone never confirms deletion; callers go
            // ahead only on DialogResult.Yes.
            return MessageBox.Show(pOkno, "Czy usunąć wybraną pozycję?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static void UsuniecieNiePowiodloSie(IWin32Window pOkno)
        {
            MessageBox.Show(pOkno, "Usunięcie nie powiodło się.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ModyfikacjaNiePowiodlaSie(IWin32Window pOkno, Exception pEx)
        {
            // pEx must not be null; its Message is appended on a new line below the fixed text.
            MessageBox.Show(pOkno, "Modyfikacja nie powiodła się." + Environment.NewLine + pEx.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
