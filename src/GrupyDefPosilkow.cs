/*
 * Defines a typed DataSet with four tables: meal groups, meal definitions, and a second table of
 * each. The "2" tables reuse the base table's columns through a protected constructor that takes
 * only the table name. They override just the row type, so their rows are the "2" row classes,
 * which derive from the base rows. The constructor creates all four tables and adds them to
 * Tables, so each is reachable both by property and by name.
 */
using System;
using System.Data;

namespace Obiadek43
{
    /// <summary>
    /// Grupy posiłków i definicje posiłków; tabele z "2" to druga grupa przy łączeniu posiłków.
    /// Tabele wypełnia Pomoc.ConvertToDataSet z GrupyPosilkowDto i DefPosilkowDto.
    /// </summary>
    public class GrupyDefPosilkow : DataSet
    {
        /// <summary>
        /// Set once in the constructor; each property refers to the same object that is in Tables.
        /// </summary>
        public GrupyPosilkowDataTable GrupyPosilkow { get; }
        public GrupyPosilkow2DataTable GrupyPosilkow2 { get; }
        public DefPosilkowDataTable DefPosilkow { get; }
        public DefPosilkow2DataTable DefPosilkow2 { get; }

        public GrupyDefPosilkow()
        {
            // DataSet uses DataSetName as the root element name when it writes the set to XML.
            DataSetName = "GrupyDefPosilkow";
            GrupyPosilkow = new GrupyPosilkowDataTable();
            GrupyPosilkow2 = new GrupyPosilkow2DataTable();
            DefPosilkow = new DefPosilkowDataTable();
            DefPosilkow2 = new DefPosilkow2DataTable();
            // Tables.Add rejects a second table with the same name, so each table must keep its
            // own name, as GrupyPosilkow and GrupyPosilkow2 do.
            Tables.Add(GrupyPosilkow);
            Tables.Add(GrupyPosilkow2);
            Tables.Add(DefPosilkow);
            Tables.Add(DefPosilkow2);
        }

        public class GrupyPosilkowDataTable : DataTable
        {
            /// <summary>
            /// The "2" subclass calls the protected constructor with its own name, so both tables
            /// get the same columns in the same order.
            /// </summary>
            public GrupyPosilkowDataTable() : this("GrupyPosilkow") { }

            protected GrupyPosilkowDataTable(string pNazwa) : base(pNazwa)
            {
                // These column names are the keys used by the row properties, such as
                // Pole<int>("IdGrupy"), so renaming a column means changing the matching getter
                // and setter too.
                Columns.Add("Podmiot", typeof(int));
                Columns.Add("IdGrupy", typeof(int));
                Columns.Add("NazwaGrupy", typeof(string));
                Columns.Add("GrupaNorm", typeof(string));
                Columns.Add("ProcDziennegoSpoz", typeof(decimal));
                Columns.Add("DomyslnaIloscDzieci", typeof(int));
                Columns.Add("DomyslnaIloscPersonelu", typeof(int));
                Columns.Add("DomyslnaIloscPozost", typeof(int));
                Columns.Add("DomyslnyRozklad", typeof(string));
                Columns.Add("Oper", typeof(string));
                Columns.Add("DataCzas", typeof(DateTime));
            }

            /// <summary>
            /// GetRowType and NewRowFromBuilder together make NewRow and loaded rows
            /// GrupyPosilkowRow, which any cast of Rows[i] relies on.
            /// </summary>
            protected override Type GetRowType() => typeof(GrupyPosilkowRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new GrupyPosilkowRow(builder);
        }

        public class GrupyPosilkow2DataTable : GrupyPosilkowDataTable
        {
            public GrupyPosilkow2DataTable() : base("GrupyPosilkow2") { }

            /// <summary>
            /// DataRowCollection.Remove is Delete plus AcceptChanges, so the row leaves the table
            /// at once and does not show up as a deleted change.
            /// </summary>
            public void RemoveGrupyPosilkow2Row(GrupyPosilkow2Row w) => Rows.Remove(w);

            protected override Type GetRowType() => typeof(GrupyPosilkow2Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new GrupyPosilkow2Row(builder);
        }

        public class GrupyPosilkowRow : WierszTypowany
        {
            internal GrupyPosilkowRow(DataRowBuilder builder) : base(builder) { }

            public int IdGrupy { get => Pole<int>("IdGrupy"); set => this["IdGrupy"] = value; }
            /// <summary>
            /// Holds a fraction, which GrupyPosilkowDMFrm shows multiplied by 100, so 0.25 appears
            /// as 25.
            /// </summary>
            public decimal ProcDziennegoSpoz { get => Pole<decimal>("ProcDziennegoSpoz"); set => this["ProcDziennegoSpoz"] = value; }
        }

        /// <summary>
        /// Adds no members; it gives rows of GrupyPosilkow2 their own type while keeping IdGrupy
        /// and ProcDziennegoSpoz.
        /// </summary>
        public class GrupyPosilkow2Row : GrupyPosilkowRow
        {
            internal GrupyPosilkow2Row(DataRowBuilder builder) : base(builder) { }
        }

        public class DefPosilkowDataTable : DataTable
        {
            public DefPosilkowDataTable() : this("DefPosilkow") { }

            protected DefPosilkowDataTable(string pNazwa) : base(pNazwa)
            {
                Columns.Add("Podmiot", typeof(int));
                // Int16, matching the short Typ property on DefPosilkowRow.
                Columns.Add("Typ", typeof(short));
                Columns.Add("IdGrupy", typeof(int));
                Columns.Add("NazwaPosilku", typeof(string));
                Columns.Add("ProcDziennegoSpozycia", typeof(decimal));
                Columns.Add("Oper", typeof(string));
                Columns.Add("DataCzas", typeof(DateTime));
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder creates only DefPosilkowRow; an index
            /// outside Rows throws from the Rows indexer.
            /// </summary>
            public DefPosilkowRow this[int i] => (DefPosilkowRow)Rows[i];

            public void RemoveDefPosilkowRow(DefPosilkowRow w) => Rows.Remove(w);

            protected override Type GetRowType() => typeof(DefPosilkowRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DefPosilkowRow(builder);
        }

        public class DefPosilkow2DataTable : DefPosilkowDataTable
        {
            public DefPosilkow2DataTable() : base("DefPosilkow2") { }

            /// <summary>
            /// Hides the base indexer with new. Through a DefPosilkowDataTable reference the base
            /// indexer runs instead, and it still works because DefPosilkow2Row derives from
            /// DefPosilkowRow.
            /// </summary>
            public new DefPosilkow2Row this[int i] => (DefPosilkow2Row)Rows[i];

            public void RemoveDefPosilkow2Row(DefPosilkow2Row w) => Rows.Remove(w);

            protected override Type GetRowType() => typeof(DefPosilkow2Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DefPosilkow2Row(builder);
        }

        public class DefPosilkowRow : WierszTypowany
        {
            internal DefPosilkowRow(DataRowBuilder builder) : base(builder) { }

            public short Typ { get => Pole<short>("Typ"); set => this["Typ"] = value; }
        }

        public class DefPosilkow2Row : DefPosilkowRow
        {
            internal DefPosilkow2Row(DataRowBuilder builder) : base(builder) { }
        }
    }
}
