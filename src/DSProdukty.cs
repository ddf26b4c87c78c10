/*
 * Builds a DataSet with two tables: imported product records and product categories. Product rows
 * are typed as DefProdInstZywZywRow, which exposes the nutrient values read-only and a writable
 * Wybrano selection flag. Kategorie stays a plain DataTable with the same column layout built
 * inline, so its rows are read by column name. The constructor creates both tables and adds them
 * to Tables, so they exist before any fill.
 */
using System;
using System.Data;

namespace Obiadek43
{
    /// <summary>
    /// Produkty z bazy Instytutu Żywności i Żywienia (do importu) oraz kategorie produktów.
    /// Tabele wypełnia Pomoc.ConvertToDataSet z DefProdInstZywZywDto i KategorieDto.
    /// </summary>
    public class DSProdukty : DataSet
    {
        public DefProdInstZywZywDataTable DefProdInstZywZyw { get; }
        /// <summary>
        /// Typed as DataTable, so code reading it uses column names such as "Nazwa" or "Norma"
        /// directly.
        /// </summary>
        public DataTable Kategorie { get; }

        public DSProdukty()
        {
            DataSetName = "DSProdukty";
            DefProdInstZywZyw = new DefProdInstZywZywDataTable();
            Tables.Add(DefProdInstZywZyw);

            // kategorie tylko do listy wyboru (bez typowanych wierszy)
            Kategorie = new DataTable("Kategorie");
            Kategorie.Columns.Add("Podmiot", typeof(int));
            Kategorie.Columns.Add("IdKategorii", typeof(int));
            Kategorie.Columns.Add("Nr", typeof(int));
            Kategorie.Columns.Add("Nazwa", typeof(string));
            Kategorie.Columns.Add("Opis", typeof(string));
            Kategorie.Columns.Add("Norma", typeof(decimal));
            Kategorie.Columns.Add("ProcentNormy", typeof(decimal));
            Kategorie.Columns.Add("Oper", typeof(string));
            Kategorie.Columns.Add("DataCzas", typeof(DateTime));
            Tables.Add(Kategorie);
        }

        /// <summary>
        /// This table sets no primary key, so it offers no Find by key the way DSKomunikaty does.
        /// </summary>
        public class DefProdInstZywZywDataTable : DataTable
        {
            public DefProdInstZywZywDataTable() : base("DefProdInstZywZyw")
            {
                // Kalorie is an int column while the nutrients are decimal, and the row properties
                // read them with matching types.
                Columns.Add("IdProduktu", typeof(int));
                Columns.Add("Nazwa", typeof(string));
                Columns.Add("Kalorie", typeof(int));
                // The loop adds sixteen decimal columns in this order. Each name must match the
                // string used by the property of the same name in DefProdInstZywZywRow, so
                // renaming a column means renaming that string too.
                foreach (string k in new[] { "Bialka", "Tluszcze", "TluszczeNasycone", "Weglowodany", "WeglowodanyCukry", "Sol", "Blonnik",
                    "Ca", "P", "Fe", "Mg", "WitA", "WitB1", "WitB2", "WitC", "Odpad" })
                    Columns.Add(k, typeof(decimal));
                Columns.Add("Oper", typeof(string));
                Columns.Add("DataCzas", typeof(DateTime));
                // znacznik wyboru w siatce
                Columns.Add("Wybrano", typeof(bool)).DefaultValue = false;
            }

            /// <summary>
            /// Overriding both GetRowType and NewRowFromBuilder makes every row of this table a
            /// DefProdInstZywZywRow, so rows can be cast to it.
            /// </summary>
            protected override Type GetRowType() => typeof(DefProdInstZywZywRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DefProdInstZywZywRow(builder);
        }

        public class DefProdInstZywZywRow : WierszTypowany
        {
            internal DefProdInstZywZywRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// All properties except Wybrano are read-only, so these rows carry imported values and
            /// only the selection flag is edited through them.
            /// </summary>
            public string Nazwa => Pole<string>("Nazwa");
            public int Kalorie => Pole<int>("Kalorie");
            public decimal Bialka => Pole<decimal>("Bialka");
            public decimal Tluszcze => Pole<decimal>("Tluszcze");
            public decimal TluszczeNasycone => Pole<decimal>("TluszczeNasycone");
            public decimal Weglowodany => Pole<decimal>("Weglowodany");
            public decimal WeglowodanyCukry => Pole<decimal>("WeglowodanyCukry");
            public decimal Sol => Pole<decimal>("Sol");
            public decimal Blonnik => Pole<decimal>("Blonnik");
            public decimal Ca => Pole<decimal>("Ca");
            public decimal P => Pole<decimal>("P");
            public decimal Fe => Pole<decimal>("Fe");
            public decimal Mg => Pole<decimal>("Mg");
            public decimal WitA => Pole<decimal>("WitA");
            public decimal WitB1 => Pole<decimal>("WitB1");
            public decimal WitB2 => Pole<decimal>("WitB2");
            public decimal WitC => Pole<decimal>("WitC");
            public decimal Odpad => Pole<decimal>("Odpad");
            /// <summary>
            /// Setting through the indexer turns an Unchanged row into Modified and raises the
            /// table's column-change events, which a bound grid sees.
            /// </summary>
            public bool Wybrano { get => Pole<bool>("Wybrano"); set => this["Wybrano"] = value; }
        }
    }
}
