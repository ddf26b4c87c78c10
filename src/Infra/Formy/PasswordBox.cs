using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole tekstowe hasła: wpisywane znaki są maskowane.
    /// </summary>
    public class PasswordBox : TextBox
    {
        public PasswordBox()
        {
            UseSystemPasswordChar = true;
        }
    }
}
