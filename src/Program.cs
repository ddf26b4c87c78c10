using System;
using System.Windows.Forms;

namespace Obiadek43
{
    static class Program
    {
        /// <summary>
        /// Logowanie (IntroFrm), po udanym okno główne; na życzenie użytkownika rejestracja bazy
        /// podmiotu, po której okno logowania wraca.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            while (true)
            {
                IntroFrm intro = new IntroFrm();
                Application.Run(intro);
                if (intro.logowanieOK)
                {
                    Application.Run(new ObiadekGlowna());
                    return;
                }
                if (!intro.rejestruj)
                    return;
                using (RejestracjaFrm rejestracja = new RejestracjaFrm(Module1.podmiot))
                {
                    rejestracja.ShowDialog();
                }
            }
        }
    }
}
