using System.Data;

namespace Obiadek43
{
    /// <summary>
    /// Zbiór danych raportów (tabele dodaje kod raportu w czasie działania).
    /// </summary>
    public class DSRaporty : DataSet
    {
        public DSRaporty()
        {
            DataSetName = "DSRaporty";
        }
    }
}
