/*
 * A typed DataSet with one table of deliveries from which a product can be issued: one row per
 * delivery, with its date, unit price, remaining stock and a selection flag. Rows are added
 * through AddSWydRow and read by position through the table indexer, which follows insertion
 * order.
 */
using System;
using System.Data;

namespace Obiadek43
{
    /// <summary>
    /// Dostawy produktu, z których można wydać towar: stan każdej dostawy i znacznik wyboru.
    /// Wiersze są wydawane po kolei, więc należy je wpisywać od najstarszej dostawy.
    /// </summary>
    public class DSDostawyDoWydania : DataSet
    {
        public SWydDataTable SWyd { get; }

        public DSDostawyDoWydania()
        {
            DataSetName = "DSDostawyDoWydania";
            SWyd = new SWydDataTable();
            Tables.Add(SWyd);
        }

        public class SWydDataTable : DataTable
        {
            public SWydDataTable() : base("SWyd")
            {
                Columns.Add("IdDostawy", typeof(int));
                Columns.Add("DataDostawy", typeof(DateTime));
                Columns.Add("CenaJedn", typeof(decimal));
                Columns.Add("Stan", typeof(decimal));
                Columns.Add("Zaznaczona", typeof(bool)).DefaultValue = false;
                // IdDostawy is the key, so adding the same delivery twice throws and the row is
                // not added.
                PrimaryKey = new[] { Columns["IdDostawy"] };
            }

            /// <summary>
            /// Index 0 is the first row added, which is why the oldest delivery has to be inserted
            /// first.
            /// </summary>
            public SWydRow this[int i] => (SWydRow)Rows[i];

            public SWydRow AddSWydRow(int pIdDostawy, DateTime pDataDostawy, decimal pCenaJedn, decimal pStan, bool pZaznaczona)
            {
                SWydRow w = (SWydRow)NewRow();
                // The array must follow the column order IdDostawy, DataDostawy, CenaJedn, Stan,
                // Zaznaczona, and a value that cannot convert to its column's type throws.
                w.ItemArray = new object[] { pIdDostawy, pDataDostawy, pCenaJedn, pStan, pZaznaczona };
                Rows.Add(w);
                return w;
            }

            protected override Type GetRowType() => typeof(SWydRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SWydRow(builder);
        }

        public class SWydRow : DataRow
        {
            internal SWydRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The getters cast the cell directly, so reading a column left DBNull throws
            /// InvalidCastException. Only Zaznaczona has a default.
            /// </summary>
            public int IdDostawy { get => (int)this["IdDostawy"]; set => this["IdDostawy"] = value; }
            public DateTime DataDostawy { get => (DateTime)this["DataDostawy"]; set => this["DataDostawy"] = value; }
            public decimal CenaJedn { get => (decimal)this["CenaJedn"]; set => this["CenaJedn"] = value; }
            public decimal Stan { get => (decimal)this["Stan"]; set => this["Stan"] = value; }
            public bool Zaznaczona { get => (bool)this["Zaznaczona"]; set => this["Zaznaczona"] = value; }
        }
    }
}
