using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Infra.Formy
{
    /// <summary>
    /// Pole liczbowe: Value to zawsze decimal (0, gdy pole jest puste). Przy _KontrolujDlugosc
    /// nie przyjmuje więcej cyfr przed i po przecinku, niż podano.
    /// </summary>
    public class InfraNumericEdit : C1NumericEdit
    {
        public int _CyfrPrzedPrzecinkiem { get; set; } = 10;
        public int _CyfrPoPrzecinku { get; set; } = 2;
        public bool _KontrolujDlugosc { get; set; }
        public bool _Wymagane { get; set; }
        public decimal MinimalnaWartosc { get; set; }

        public override object Value
        {
            get { return base.Value is decimal d ? d : 0m; }
            set { base.Value = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_KontrolujDlugosc && !ReadOnly && char.IsDigit(e.KeyChar))
            {
                string tekst = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
                int przecinek = tekst.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                if (Cyfry(przecinek < 0 ? tekst : tekst.Substring(0, przecinek)) > _CyfrPrzedPrzecinkiem
                    || (przecinek >= 0 && Cyfry(tekst.Substring(przecinek)) > _CyfrPoPrzecinku))
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        private static int Cyfry(string pTekst)
        {
            int n = 0;
            foreach (char z in pTekst)
                if (char.IsDigit(z))
                    n++;
            return n;
        }
    }
}
