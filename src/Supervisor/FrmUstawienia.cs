using System;
using System.Windows.Forms;

namespace Obiadek43.Supervisor
{
    /// <summary>
    /// Ustawienia nadzorcy: zmiana bazy żywnościowej na techniczną (wykonuje ją CtrlSupervisor po
    /// zamknięciu okna i potwierdzeniu).
    /// </summary>
    public partial class FrmUstawienia : Form
    {
        private readonly CtrlSupervisor cntrl;

        internal FrmUstawienia(CtrlSupervisor pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            // Zmiana działa tylko w jedną stronę: z bazy żywnościowej na techniczną.
            cbxTechniczna.Checked = !Module1.wybranoZywnosc;
            cbxTechniczna.Enabled = Module1.wybranoZywnosc;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            cntrl.ZmienNaTechniczny = Module1.wybranoZywnosc && cbxTechniczna.Checked;
            Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            cntrl.ZmienNaTechniczny = false;
            Close();
        }
    }
}
