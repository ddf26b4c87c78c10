/*
 * Defines a typed DataSet with one table of messages, keyed by message date plus the number Lp.
 * Rows are built as KomunikatyRow, which exposes the date, Lp and the Przeczytany flag as typed
 * properties. FindByDataKomunikatuLp looks a row up by that two-part key.
 */
using System;
using System.Data;

namespace Obiadek43.DataSety
{
    /// <summary>
    /// Komunikaty dostawcy programu dla podmiotu. Tabelę wypełnia Pomoc.ConvertToDataSet z KomunikatyDto;
    /// Przeczytany ustawia program.
    /// </summary>
    public class DSKomunikaty : DataSet
    {
        public KomunikatyDataTable Komunikaty { get; }

        public DSKomunikaty()
        {
            DataSetName = "DSKomunikaty";
            Komunikaty = new KomunikatyDataTable();
            Tables.Add(Komunikaty);
        }

        public class KomunikatyDataTable : DataTable
        {
            public KomunikatyDataTable() : base("Komunikaty")
            {
                // Column names here must match the names the KomunikatyRow properties use, because
                // the setters write through the row's string indexer.
                Columns.Add("DataKomunikatu", typeof(DateTime));
                Columns.Add("Lp", typeof(int));
                Columns.Add("TypKomunikatu", typeof(string));
                Columns.Add("Komunikat", typeof(byte[]));
                // Rows added without this value get false instead of DBNull, so a new message
                // starts as unread.
                Columns.Add("Przeczytany", typeof(bool)).DefaultValue = false;
                // Rows.Find needs this key, or it throws. Adding a second row with the same date
                // and Lp throws a ConstraintException. For example, (date d, Lp 1) and (date d, Lp
                // 2) can coexist, but two rows of (date d, Lp 1) cannot.
                PrimaryKey = new[] { Columns["DataKomunikatu"], Columns["Lp"] };
            }

            public int Count => Rows.Count;

            /// <summary>
            /// Key values go in the same order as PrimaryKey, date first and then Lp. Returns null
            /// when no row matches.
            /// </summary>
            public KomunikatyRow FindByDataKomunikatuLp(DateTime pDataKomunikatu, int pLp) =>
                (KomunikatyRow)Rows.Find(new object[] { pDataKomunikatu, pLp });

            protected override Type GetRowType() => typeof(KomunikatyRow);

            /// <summary>
            /// Together with GetRowType, this makes every row the table creates a KomunikatyRow,
            /// which the cast in FindByDataKomunikatuLp relies on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new KomunikatyRow(builder);
        }

        public class KomunikatyRow : WierszTypowany
        {
            internal KomunikatyRow(DataRowBuilder builder) : base(builder) { }

            public DateTime DataKomunikatu { get => Pole<DateTime>("DataKomunikatu"); set => this["DataKomunikatu"] = value; }
            public int Lp { get => Pole<int>("Lp"); set => this["Lp"] = value; }
            public bool Przeczytany { get => Pole<bool>("Przeczytany"); set => this["Przeczytany"] = value; }
        }
    }
}
