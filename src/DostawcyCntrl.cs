/*
 * Keeps the main controller and opens each supplier window as a modal dialog owned by the given
 * window. The form is disposed when the dialog closes, so every call creates a fresh form.
 */
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Otwiera okna dostawców: dostawcy z fakturami oraz umowy z dostawcami.
    /// </summary>
    class DostawcyCntrl
    {
        public GlownaCntrl glownaCntrl;

        internal DostawcyCntrl(GlownaCntrl glownaCntrl)
        {
            this.glownaCntrl = glownaCntrl;
        }

        public void PokazDostawcy(IWin32Window okno)
        {
            using (DostawcyFrm frm = new DostawcyFrm(this))
            {
                frm.ShowDialog(okno);
            }
        }

        public void PokazUmowy(IWin32Window okno)
        {
            using (FrmDostawcyUmowy frm = new FrmDostawcyUmowy(this, glownaCntrl))
            {
                frm.ShowDialog(okno);
            }
        }
    }
}
