using System;
using System.ComponentModel;
using System.Data;
using Obiadek43;

namespace Narzedzia
{
    public static class RozszerzeniaTablic
    {
        /// <summary>
        /// Jak Pomoc.ConvertToDataSet, ale tabela powstaje także dla pustej tablicy, więc
        /// ds.Tables[0] zawsze istnieje po wywołaniu.
        /// </summary>
        public static DataSet ConvertToDataSet<T>(this T[] pLista, DataSet ds, string pNazwaTabeli)
        {
            if (!ds.Tables.Contains(pNazwaTabeli))
            {
                DataTable dt = ds.Tables.Add(pNazwaTabeli);
                foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(typeof(T)))
                    dt.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            return Pomoc.ConvertToDataSet(pLista, ds, pNazwaTabeli);
        }
    }
}
