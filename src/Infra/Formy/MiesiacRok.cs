using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Wybór miesiąca (lista nazw) i roku (pole liczbowe).
    /// </summary>
    public class MiesiacRok : UserControl
    {
        private readonly ComboBox miesiace = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown rok = new NumericUpDown { Dock = DockStyle.Right, Width = 70, Minimum = 0, Maximum = 9999 };

        public MiesiacRok()
        {
            miesiace.Items.AddRange(new object[] { "styczeń", "luty", "marzec", "kwiecień", "maj", "czerwiec", "lipiec", "sierpień", "wrzesień", "październik", "listopad", "grudzień" });
            miesiace.SelectedIndex = 0;
            Controls.Add(miesiace);
            Controls.Add(rok);
            Size = new Size(208, 24);
        }

        /// <summary>
        /// Miesiąc 1–12.
        /// </summary>
        public int Miesiac
        {
            get { return miesiace.SelectedIndex + 1; }
            set { miesiace.SelectedIndex = Math.Min(12, Math.Max(1, value)) - 1; }
        }

        public int Rok
        {
            get { return (int)rok.Value; }
            set { rok.Value = Math.Min(rok.Maximum, Math.Max(rok.Minimum, value)); }
        }

        public ErrorProvider Blad { get; set; }
    }
}
