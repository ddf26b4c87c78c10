/*
 * A typed ADO.NET DataSet holding suppliers, invoices and collective invoices in three tables,
 * each with a row class whose properties read cells through WierszTypowany.Pole. The Add helpers
 * let code insert rows next to loaded ones, and a collective invoice row looks up its supplier
 * number in the Dostawcy table of the same DataSet. Faktury has no primary key, while Dostawcy and
 * FakturyZbiorcze have composite keys that Rows.Add enforces. Both relations match rows on column
 * values alone.
 */
using System;
using System.Collections;
using System.Data;

namespace Obiadek43
{
    /// <summary>
    /// Dostawcy z obrotami, faktury (z sumami pozycji) i faktury zbiorcze.
    /// Tabele wypełnia Pomoc.ConvertToDataSet z DostawcyDto, FakturySumyDto i FakturyZbiorczeSumyDto;
    /// relacje służą tylko do nawigacji (bez więzów), bo tabele są wypełniane niezależnie.
    /// </summary>
    public class DSDostawcyFaktury : DataSet
    {
        public DostawcyDataTable Dostawcy { get; }
        public FakturyDataTable Faktury { get; }
        public FakturyZbiorczeDataTable FakturyZbiorcze { get; }

        public DSDostawcyFaktury()
        {
            DataSetName = "DSDostawcyFaktury";
            Dostawcy = new DostawcyDataTable();
            Faktury = new FakturyDataTable();
            FakturyZbiorcze = new FakturyZbiorczeDataTable();
            // The tables must be in this DataSet before the relations are added, because a
            // DataRelation's columns have to belong to tables of the same DataSet.
            Tables.Add(Dostawcy);
            Tables.Add(Faktury);
            Tables.Add(FakturyZbiorcze);
            // Because no constraints are created, invoices whose Podmiot and symbol match no
            // supplier are accepted, and GetChildRows on a supplier returns every invoice with the
            // same pair.
            Relations.Add(new DataRelation("Dostawcy_Faktury",
                new[] { Dostawcy.Columns["Podmiot"], Dostawcy.Columns["IdDostawcy"] },
                new[] { Faktury.Columns["Podmiot"], Faktury.Columns["IdDostawcy"] }, false));
            // This relation matches on the supplier symbol, not on IdentDostawcy, so it does not
            // follow the FakturyZbiorcze primary key. A collective invoice's children are the
            // invoices sharing its Podmiot, symbol and collective number.
            Relations.Add(new DataRelation("FakturyZbiorcze_Faktury",
                new[] { FakturyZbiorcze.Columns["Podmiot"], FakturyZbiorcze.Columns["IdDostawcy"], FakturyZbiorcze.Columns["FakturaZbiorcza"] },
                new[] { Faktury.Columns["Podmiot"], Faktury.Columns["IdDostawcy"], Faktury.Columns["FakturaZbiorcza"] }, false));
        }

        public class DostawcyDataTable : DataTable
        {
            public DostawcyDataTable() : base("Dostawcy")
            {
                Columns.Add("Podmiot", typeof(int));
                Columns.Add("IdentDostawcy", typeof(int));
                Columns.Add("IdDostawcy", typeof(string));
                Columns.Add("Nazwa", typeof(string));
                Columns.Add("Adres", typeof(string));
                Columns.Add("NIP", typeof(string));
                // sumy obrotów liczone w programie
                Columns.Add("WartoscBrutto", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("WartoscNetto", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("ProcentBrutto", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("ProcentNetto", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("Oper", typeof(string));
                Columns.Add("DataCzas", typeof(DateTime));
                // Podmiot and the supplier symbol together form the key, so the same symbol may
                // repeat under another Podmiot. A repeated pair, or a null in either column, makes
                // Rows.Add throw.
                PrimaryKey = new[] { Columns["Podmiot"], Columns["IdDostawcy"] };
            }

            /// <summary>
            /// The values follow the key order (Podmiot, IdDostawcy). Returns null when no row
            /// matches.
            /// </summary>
            public DostawcyRow FindByPodmiotIdDostawcy(int pPodmiot, string pIdDostawcy) =>
                (DostawcyRow)Rows.Find(new object[] { pPodmiot, pIdDostawcy });

            // dostawca dopisywany w programie (np. wirtualny "0BRAK")
            public DostawcyRow AddDostawcyRow(int pPodmiot, string pIdDostawcy, string pNazwa, decimal pWartoscBrutto, decimal pWartoscNetto,
                decimal pProcentBrutto, decimal pProcentNetto, string pOper, DateTime pDataCzas)
            {
                // Podmiot, Oper and DataCzas are set through the indexer because the row class has
                // no properties for them. IdentDostawcy, Adres and NIP stay DBNull.
                DostawcyRow w = (DostawcyRow)NewRow();
                w["Podmiot"] = pPodmiot;
                w.IdDostawcy = pIdDostawcy;
                w.Nazwa = pNazwa;
                w.WartoscBrutto = pWartoscBrutto;
                w.WartoscNetto = pWartoscNetto;
                w.ProcentBrutto = pProcentBrutto;
                w.ProcentNetto = pProcentNetto;
                w["Oper"] = pOper;
                w["DataCzas"] = pDataCzas;
                // Rows.Add applies the primary key, so a duplicate Podmiot and symbol throws and
                // the row is not added.
                Rows.Add(w);
                return w;
            }

            /// <summary>
            /// These two overrides make rows created by the table DostawcyRow instances, so the
            /// casts to DostawcyRow in this class hold.
            /// </summary>
            protected override Type GetRowType() => typeof(DostawcyRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DostawcyRow(builder);
        }

        public class DostawcyRow : WierszTypowany
        {
            internal DostawcyRow(DataRowBuilder builder) : base(builder) { }

            public string IdDostawcy { get => Pole<string>("IdDostawcy"); set => this["IdDostawcy"] = value; }
            public string Nazwa { get => Pole<string>("Nazwa"); set => this["Nazwa"] = value; }
            public decimal WartoscBrutto { get => Pole<decimal>("WartoscBrutto"); set => this["WartoscBrutto"] = value; }
            public decimal WartoscNetto { get => Pole<decimal>("WartoscNetto"); set => this["WartoscNetto"] = value; }
            public decimal ProcentBrutto { get => Pole<decimal>("ProcentBrutto"); set => this["ProcentBrutto"] = value; }
            public decimal ProcentNetto { get => Pole<decimal>("ProcentNetto"); set => this["ProcentNetto"] = value; }
        }

        /// <summary>
        /// With no primary key, duplicate invoice rows are accepted and lookups have to scan.
        /// </summary>
        public class FakturyDataTable : DataTable
        {
            public FakturyDataTable() : base("Faktury")
            {
                Columns.Add("Podmiot", typeof(int));
                Columns.Add("IdentDostawcy", typeof(int));
                Columns.Add("IdDostawcy", typeof(string));
                Columns.Add("Faktura", typeof(string));
                Columns.Add("FakturaZbiorcza", typeof(string));
                Columns.Add("DokWZ", typeof(bool));
                Columns.Add("DataWystawienia", typeof(DateTime));
                Columns.Add("DataDostawy", typeof(DateTime));
                Columns.Add("Wartosc", typeof(decimal));
                Columns.Add("WartoscNetto", typeof(decimal));
                Columns.Add("WartoscVAT", typeof(decimal));
                // sumy pozycji faktury (są tylko w FakturySumyDto)
                Columns.Add("BruttoPoz", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("NettoPoz", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("VatPoz", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("Oper", typeof(string));
                Columns.Add("DataCzas", typeof(DateTime));
            }

            /// <summary>
            /// A public GetEnumerator lets foreach run over the table itself. The items are typed
            /// as object, so a foreach over FakturyRow casts each row.
            /// </summary>
            public IEnumerator GetEnumerator() => Rows.GetEnumerator();

            protected override Type GetRowType() => typeof(FakturyRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FakturyRow(builder);
        }

        public class FakturyRow : WierszTypowany
        {
            internal FakturyRow(DataRowBuilder builder) : base(builder) { }

            public int IdentDostawcy { get => Pole<int>("IdentDostawcy"); set => this["IdentDostawcy"] = value; }
            public string IdDostawcy { get => Pole<string>("IdDostawcy"); set => this["IdDostawcy"] = value; }
            public string Faktura { get => Pole<string>("Faktura"); set => this["Faktura"] = value; }
            public string FakturaZbiorcza { get => Pole<string>("FakturaZbiorcza"); set => this["FakturaZbiorcza"] = value; }
            public bool DokWZ { get => Pole<bool>("DokWZ"); set => this["DokWZ"] = value; }
            public DateTime DataWystawienia { get => Pole<DateTime>("DataWystawienia"); set => this["DataWystawienia"] = value; }
            public DateTime DataDostawy { get => Pole<DateTime>("DataDostawy"); set => this["DataDostawy"] = value; }
            public decimal Wartosc { get => Pole<decimal>("Wartosc"); set => this["Wartosc"] = value; }
            public decimal WartoscNetto { get => Pole<decimal>("WartoscNetto"); set => this["WartoscNetto"] = value; }
            public decimal WartoscVAT { get => Pole<decimal>("WartoscVAT"); set => this["WartoscVAT"] = value; }
            public decimal BruttoPoz { get => Pole<decimal>("BruttoPoz"); set => this["BruttoPoz"] = value; }
            public decimal NettoPoz { get => Pole<decimal>("NettoPoz"); set => this["NettoPoz"] = value; }

            /// <summary>
            /// Call these before reading the matching property whenever the cell may be DBNull.
            /// </summary>
            public bool IsFakturaZbiorczaNull() => IsNull("FakturaZbiorcza");
            public bool IsDataWystawieniaNull() => IsNull("DataWystawienia");
            public bool IsDataDostawyNull() => IsNull("DataDostawy");
        }

        public class FakturyZbiorczeDataTable : DataTable
        {
            public FakturyZbiorczeDataTable() : base("FakturyZbiorcze")
            {
                Columns.Add("Podmiot", typeof(int));
                Columns.Add("IdentDostawcy", typeof(int));
                Columns.Add("IdDostawcy", typeof(string));
                Columns.Add("FakturaZbiorcza", typeof(string));
                Columns.Add("DataWystawienia", typeof(DateTime));
                Columns.Add("DataDostawy", typeof(DateTime));
                Columns.Add("Wartosc", typeof(decimal));
                Columns.Add("WartoscNetto", typeof(decimal));
                Columns.Add("WartoscVAT", typeof(decimal));
                Columns.Add("WartoscPoz", typeof(decimal));
                Columns.Add("WartoscNettoPoz", typeof(decimal));
                Columns.Add("WartoscVATPoz", typeof(decimal));
                Columns.Add("WskFaktZb", typeof(bool));
                // wynik sprawdzenia sum (liczony w programie)
                Columns.Add("Roznica", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("Blad", typeof(string));
                Columns.Add("Oper", typeof(string));
                Columns.Add("DataCzas", typeof(DateTime));
                // The key uses the numeric IdentDostawcy rather than the symbol. Two groups whose
                // suppliers both resolve to 0 in the helper below must differ in Podmiot or
                // FakturaZbiorcza, or Rows.Add throws.
                PrimaryKey = new[] { Columns["Podmiot"], Columns["IdentDostawcy"], Columns["FakturaZbiorcza"] };
            }

            /// <summary>
            /// The values follow the key order (Podmiot, IdentDostawcy, FakturaZbiorcza). Returns
            /// null when no row matches.
            /// </summary>
            public FakturyZbiorczeRow FindByPodmiotIdentDostawcyFakturaZbiorcza(int pPodmiot, int pIdentDostawcy, string pFakturaZbiorcza) =>
                (FakturyZbiorczeRow)Rows.Find(new object[] { pPodmiot, pIdentDostawcy, pFakturaZbiorcza });

            // wyszukanie po symbolu dostawcy (nie jest kluczem tabeli)
            public FakturyZbiorczeRow FindByPodmiotIdDostawcyFakturaZbiorcza(int pPodmiot, string pIdDostawcy, string pFakturaZbiorcza)
            {
                // A linear scan in row order where the first match wins. Deleted rows are skipped
                // because reading their current values throws. Equals compares boxed values, so a
                // null argument never matches a DBNull cell.
                foreach (FakturyZbiorczeRow w in Rows)
                    if (w.RowState != DataRowState.Deleted && Equals(w["Podmiot"], pPodmiot) && Equals(w["IdDostawcy"], pIdDostawcy) && Equals(w["FakturaZbiorcza"], pFakturaZbiorcza))
                        return w;
                return null;
            }

            /// <summary>
            /// The row stays detached until AddFakturyZbiorczeRow(w) adds it, and until then
            /// neither Find nor the scan above sees it.
            /// </summary>
            public FakturyZbiorczeRow NewFakturyZbiorczeRow() => (FakturyZbiorczeRow)NewRow();

            public void AddFakturyZbiorczeRow(FakturyZbiorczeRow w) => Rows.Add(w);

            // grupa dopisywana w programie (np. "0BRAK"); klucz dostawcy z tabeli Dostawcy (0 bez niego)
            public FakturyZbiorczeRow AddFakturyZbiorczeRow(int pPodmiot, string pIdDostawcy, string pFakturaZbiorcza, DateTime pDataWystawienia, DateTime pDataDostawy,
                decimal pWartosc, decimal pWartoscNetto, decimal pWartoscVAT, string pOper, DateTime pDataCzas, decimal pWartoscPoz, decimal pWartoscNettoPoz,
                bool pWskFaktZb, decimal pRoznica, string pBlad, decimal pWartoscVATPoz)
            {
                FakturyZbiorczeRow w = NewFakturyZbiorczeRow();
                w.Podmiot = pPodmiot;
                // The table must belong to a DSDostawcyFaktury, because the supplier number is
                // read from its Dostawcy table. A matching supplier whose IdentDostawcy is DBNull
                // also gives 0, through the null from "as int?". A supplier added by
                // AddDostawcyRow, which leaves IdentDostawcy empty, is an example.
                w.IdentDostawcy = ((DSDostawcyFaktury)DataSet).Dostawcy.FindByPodmiotIdDostawcy(pPodmiot, pIdDostawcy)?["IdentDostawcy"] as int? ?? 0;
                w.IdDostawcy = pIdDostawcy;
                w.FakturaZbiorcza = pFakturaZbiorcza;
                w.DataWystawienia = pDataWystawienia;
                w.DataDostawy = pDataDostawy;
                w.Wartosc = pWartosc;
                w.WartoscNetto = pWartoscNetto;
                w.WartoscVAT = pWartoscVAT;
                w.Oper = pOper;
                w.DataCzas = pDataCzas;
                w.WartoscPoz = pWartoscPoz;
                w.WartoscNettoPoz = pWartoscNettoPoz;
                w.WskFaktZb = pWskFaktZb;
                w.Roznica = pRoznica;
                w.Blad = pBlad;
                w.WartoscVATPoz = pWartoscVATPoz;
                // A duplicate (Podmiot, IdentDostawcy, FakturaZbiorcza) throws here, and the row
                // stays detached.
                Rows.Add(w);
                return w;
            }

            /// <summary>
            /// These two overrides make rows created by the table FakturyZbiorczeRow instances, so
            /// the casts in NewFakturyZbiorczeRow and both Find methods hold.
            /// </summary>
            protected override Type GetRowType() => typeof(FakturyZbiorczeRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FakturyZbiorczeRow(builder);
        }

        /// <summary>
        /// Unlike the other row classes, this one exposes a property for every column, including
        /// the key and audit fields, so a row can be filled entirely through properties.
        /// </summary>
        public class FakturyZbiorczeRow : WierszTypowany
        {
            internal FakturyZbiorczeRow(DataRowBuilder builder) : base(builder) { }

            public int Podmiot { get => Pole<int>("Podmiot"); set => this["Podmiot"] = value; }
            public int IdentDostawcy { get => Pole<int>("IdentDostawcy"); set => this["IdentDostawcy"] = value; }
            public string IdDostawcy { get => Pole<string>("IdDostawcy"); set => this["IdDostawcy"] = value; }
            public string FakturaZbiorcza { get => Pole<string>("FakturaZbiorcza"); set => this["FakturaZbiorcza"] = value; }
            public DateTime DataWystawienia { get => Pole<DateTime>("DataWystawienia"); set => this["DataWystawienia"] = value; }
            public DateTime DataDostawy { get => Pole<DateTime>("DataDostawy"); set => this["DataDostawy"] = value; }
            public decimal Wartosc { get => Pole<decimal>("Wartosc"); set => this["Wartosc"] = value; }
            public decimal WartoscNetto { get => Pole<decimal>("WartoscNetto"); set => this["WartoscNetto"] = value; }
            public decimal WartoscVAT { get => Pole<decimal>("WartoscVAT"); set => this["WartoscVAT"] = value; }
            public decimal WartoscPoz { get => Pole<decimal>("WartoscPoz"); set => this["WartoscPoz"] = value; }
            public decimal WartoscNettoPoz { get => Pole<decimal>("WartoscNettoPoz"); set => this["WartoscNettoPoz"] = value; }
            public decimal WartoscVATPoz { get => Pole<decimal>("WartoscVATPoz"); set => this["WartoscVATPoz"] = value; }
            public bool WskFaktZb { get => Pole<bool>("WskFaktZb"); set => this["WskFaktZb"] = value; }
            public decimal Roznica { get => Pole<decimal>("Roznica"); set => this["Roznica"] = value; }
            public string Blad { get => Pole<string>("Blad"); set => this["Blad"] = value; }
            public string Oper { get => Pole<string>("Oper"); set => this["Oper"] = value; }
            public DateTime DataCzas { get => Pole<DateTime>("DataCzas"); set => this["DataCzas"] = value; }

            /// <summary>
            /// The position sums have no default and stay DBNull until set, so test them before
            /// reading.
            /// </summary>
            public bool IsWartoscPozNull() => IsNull("WartoscPoz");
            public bool IsWartoscNettoPozNull() => IsNull("WartoscNettoPoz");
            public bool IsWartoscVATPozNull() => IsNull("WartoscVATPoz");
            /// <summary>
            /// These clear the dates to DBNull, because the DateTime properties cannot carry an
            /// empty value.
            /// </summary>
            public void SetDataWystawieniaNull() => this["DataWystawienia"] = DBNull.Value;
            public void SetDataDostawyNull() => this["DataDostawy"] = DBNull.Value;
        }
    }
}
