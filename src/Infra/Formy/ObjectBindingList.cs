using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infra.Formy
{
    /// <summary>
    /// Lista obiektów do wiązania z siatką; siatka sortuje ją po kliknięciu w nagłówek kolumny.
    /// </summary>
    public class ObjectBindingList<T> : BindingList<T>
    {
        private bool posortowana;
        private PropertyDescriptor wlasciwosc;
        private ListSortDirection kierunek;

        public ObjectBindingList(IEnumerable<T> pElementy) : base(new List<T>(pElementy))
        {
        }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => posortowana;
        protected override PropertyDescriptor SortPropertyCore => wlasciwosc;
        protected override ListSortDirection SortDirectionCore => kierunek;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var lista = (List<T>)Items;
            List<T> wynik = direction == ListSortDirection.Ascending
                ? lista.OrderBy(x => prop.GetValue(x)).ToList()
                : lista.OrderByDescending(x => prop.GetValue(x)).ToList();
            lista.Clear();
            lista.AddRange(wynik);
            posortowana = true;
            wlasciwosc = prop;
            kierunek = direction;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            posortowana = false;
            wlasciwosc = null;
        }
    }
}
