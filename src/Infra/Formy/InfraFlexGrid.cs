using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Formy
{
    /// <summary>
    /// Siatka danych programu: dwa wiersze stałe (nagłówek i wiersz filtra), bez edycji,
    /// ostatnia kolumna rozciągnięta do prawej krawędzi.
    /// </summary>
    public class InfraFlexGrid : C1FlexGrid
    {
        private bool widocznyWierszFiltra;

        public InfraFlexGrid()
        {
            Rows.Fixed = 2;
            AllowEditing = false;
            ExtendLastCol = true;
        }

        /// <summary>
        /// Bieżący rekord albo null, gdy nie ma bieżącego wiersza danych.
        /// </summary>
        public DataRow _BiezacyRekord
        {
            get { return Row >= Rows.Fixed ? (Rows[Row].DataSource as DataRowView)?.Row : null; }
        }

        /// <summary>
        /// Numer bieżącego wiersza siatki (licząc wiersze stałe) albo -1, gdy nie ma bieżącego wiersza danych.
        /// </summary>
        public int _BiezacyRekordIndeks
        {
            get { return Row >= Rows.Fixed ? Row : -1; }
            set { Row = value; }
        }

        /// <summary>
        /// Ustawia siatkę na pierwszym wierszu, którego kolumny mają podane wartości (pary: kolumna, wartość;
        /// wartości porównywane jako tekst, nazwy kolumn bez względu na wielkość liter).
        /// Zwraca false, gdy takiego wiersza nie ma.
        /// </summary>
        public bool _UstawNaWierszu(params string[] pKolumnyWartosci)
        {
            for (int wiersz = Rows.Fixed; wiersz < Rows.Count; wiersz++)
            {
                bool zgodny = true;
                for (int i = 0; zgodny && i + 1 < pKolumnyWartosci.Length; i += 2)
                {
                    zgodny = string.Equals(Convert.ToString(this[wiersz, pKolumnyWartosci[i]])?.Trim(), pKolumnyWartosci[i + 1]?.Trim(), StringComparison.OrdinalIgnoreCase);
                }
                if (zgodny)
                {
                    Row = wiersz;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ustawia siatkę na wierszu danych o numerze pIndeks (0 = pierwszy); pFokus przenosi fokus do siatki.
        /// </summary>
        public void _UstawNaWierszu(int pIndeks, bool pFokus)
        {
            if (Rows.Fixed + pIndeks < Rows.Count)
                Row = Rows.Fixed + pIndeks;
            if (pFokus)
                Focus();
        }

        /// <summary>
        /// Pokazanie wiersza filtra przywraca filtr źródła danych do OriginalFilter.
        /// </summary>
        public bool _WidocznyWierszFiltra
        {
            get { return widocznyWierszFiltra; }
            set
            {
                widocznyWierszFiltra = value;
                if (value && DataSource is BindingSource bs && bs.SupportsFiltering)
                    bs.Filter = OriginalFilter ?? "";
            }
        }

        /// <summary>
        /// Filtr podstawowy źródła danych, do którego wiersz filtra dokłada swoje warunki.
        /// </summary>
        public string OriginalFilter { get; set; }

        /// <summary>
        /// Kolumny bez pola w wierszu filtra.
        /// </summary>
        public string FiltrIgnorujKolumne { get; set; }

        /// <summary>
        /// Edycja komórki zaczyna się od razu po wejściu do niej.
        /// </summary>
        public bool _EdycjaPoWejsciu
        {
            get { return EditMode == DataGridViewEditMode.EditOnEnter; }
            set { EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2; }
        }
    }
}
