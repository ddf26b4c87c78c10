using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Okno główne programu.
    /// </summary>
    public partial class ObiadekGlowna : Form
    {
        /// <summary>
        /// Produkty w drzewie magazynu ułożone alfabetycznie (klucz "p{id}") zamiast według kategorii ("p{id}k{kat}").
        /// </summary>
        public static bool produktyAlfabet = false;

        public ObiadekGlowna()
        {
            Text = "Obiadek " + Module1.WERSJA_PROGRAMU;
        }
    }
}
