// Stand-in for the ComponentOne C1FlexGrid library (namespace C1.Win.C1FlexGrid), which no package
// registry serves. It is written from the program's callers only and has just the members they reach.
// The grid is a DataGridView in virtual mode that does its own binding: Mono's bound DataGridView
// breaks when the list's columns change, and Mono's BindingSource over a DataRelation needs help
// (it resolves the child list late and loses the child's sort when the parent row changes).
// Row numbers are C1's: the first Rows.Fixed rows are the fixed (header) rows, data rows follow.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum DrawModeEnum { Normal, OwnerDraw }

    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    public class OwnerDrawCellEventArgs : EventArgs
    {
        public OwnerDrawCellEventArgs(int row, int col, CellStyle style)
        {
            Row = row;
            Col = col;
            Style = style;
        }

        public int Row { get; }
        public int Col { get; }
        /// <summary>The style the cell is drawn with; a handler may replace it.</summary>
        public CellStyle Style { get; set; }
    }

    /// <summary>A named cell style. What it does not set comes from the style it is based on, and in the end from the grid.</summary>
    public class CellStyle
    {
        private readonly C1FlexGrid grid;
        private readonly CellStyle basedOn;
        private Color? foreColor, backColor;
        private Font font;

        internal CellStyle(CellStyle basedOn, C1FlexGrid grid)
        {
            this.basedOn = basedOn;
            this.grid = grid;
        }

        public Color ForeColor { get => foreColor ?? basedOn?.ForeColor ?? grid.ForeColor; set => foreColor = value; }
        public Color BackColor { get => backColor ?? basedOn?.BackColor ?? grid.DefaultCellStyle.BackColor; set => backColor = value; }
        public Font Font { get => font ?? basedOn?.Font ?? grid.Font; set => font = value; }

        /// <summary>Puts what this style (or a style it is based on) sets into a cell's style, the selection colours included.</summary>
        internal void ApplyTo(DataGridViewCellStyle s)
        {
            Color? f = null, b = null;
            Font fn = null;
            for (CellStyle c = this; c != null; c = c.basedOn)
            {
                f = f ?? c.foreColor;
                b = b ?? c.backColor;
                fn = fn ?? c.font;
            }
            if (f.HasValue)
                s.ForeColor = s.SelectionForeColor = f.Value;
            if (b.HasValue)
                s.BackColor = s.SelectionBackColor = b.Value;
            if (fn != null)
                s.Font = fn;
        }
    }

    public class CellStyleCollection
    {
        private readonly C1FlexGrid grid;

        internal CellStyleCollection(C1FlexGrid grid)
        {
            this.grid = grid;
            Normal = new CellStyle(null, grid);
        }

        public CellStyle Normal { get; }

        /// <summary>A new style based on another one; adding a name again gives a fresh style.</summary>
        public CellStyle Add(string name, CellStyle basedOn) => new CellStyle(basedOn, grid);
    }

    /// <summary>A column, found by the name of the bound field; its settings outlive a rebuild of the columns.</summary>
    public class Column
    {
        private readonly C1FlexGrid grid;
        private string caption;
        private int width = -1;
        private bool visible = true;
        internal int Order = int.MaxValue;
        internal DataGridViewColumn Target;

        internal Column(C1FlexGrid grid, string name)
        {
            this.grid = grid;
            Name = name;
        }

        public string Name { get; }
        public string Caption { get => caption ?? Target?.HeaderText; set { caption = value; Apply(); } }
        /// <summary>Width in pixels; -1 is the default width.</summary>
        public int Width { get => width; set { width = value; Apply(); } }
        public bool Visible { get => visible; set { visible = value; Apply(); } }

        internal void Apply()
        {
            if (Target == null)
                return;
            if (caption != null)
                Target.HeaderText = caption;
            if (width > 0)
                Target.Width = width;
            bool show = visible && (Order < int.MaxValue || !grid.ColumnsListed);
            if (Target.Visible != show)
            {
                if (!show && grid.CurrentCell != null && grid.CurrentCell.ColumnIndex == Target.Index)
                    grid.MoveCurrentCell(grid.CurrentCell.RowIndex, Target.Index);
                Target.Visible = show;
            }
            grid.ExtendLast();
        }
    }

    public class ColumnCollection
    {
        private readonly C1FlexGrid grid;
        private readonly Dictionary<string, Column> columns = new Dictionary<string, Column>(StringComparer.OrdinalIgnoreCase);

        internal ColumnCollection(C1FlexGrid grid) => this.grid = grid;

        /// <summary>The column of a bound field (case does not matter).</summary>
        public Column this[string name]
        {
            get
            {
                if (!columns.TryGetValue(name, out Column c))
                    columns[name] = c = new Column(grid, name);
                return c;
            }
        }

        internal IEnumerable<Column> All => columns.Values;
        internal bool Has(string name) => columns.ContainsKey(name);
    }

    public class Row
    {
        private readonly C1FlexGrid grid;
        private readonly int index;

        internal Row(C1FlexGrid grid, int index)
        {
            this.grid = grid;
            this.index = index;
        }

        /// <summary>The bound item of the row (a DataRowView or the list's object); null for a fixed row.</summary>
        public object DataSource => grid.ItemAt(index);
    }

    public class RowCollection
    {
        private readonly C1FlexGrid grid;

        internal RowCollection(C1FlexGrid grid) => this.grid = grid;

        /// <summary>Number of fixed rows at the top.</summary>
        public int Fixed { get; set; } = 1;
        /// <summary>Fixed rows plus data rows. The count follows the bound data, so a value set is ignored.</summary>
        public int Count { get => Fixed + grid.DataCount; set { } }
        /// <summary>Row height in pixels (at least what the grid's font needs).</summary>
        public int DefaultSize { get => grid.defaultSize; set { grid.defaultSize = value; grid.FitRows(); } }

        public Row this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return new Row(grid, index);
            }
        }
    }

    public class C1FlexGrid : DataGridView, ISupportInitialize
    {
        private object dataSource;
        private BindingSource bs, parent;
        private bool ownSource, syncing, resolving, extendLastCol, extending;
        private PropertyDescriptorCollection props;
        private string columnInfo;
        private DataGridViewColumn extended;
        internal int defaultSize = 19;
        private static readonly bool Mono = Type.GetType("Mono.Runtime") != null;
        private int extendedWidth;

        public C1FlexGrid()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            MultiSelect = false;
            RowHeadersWidth = 24;
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Styles = new CellStyleCollection(this);
            AllowEditing = true;
        }

        public new RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        public CellStyleCollection Styles { get; }
        public DrawModeEnum DrawMode { get; set; }
        public double AutoSearchDelay { get; set; }
        public string StyleInfo { get; set; }
        public event OwnerDrawCellEventHandler OwnerDrawCell;
        /// <summary>The current row or column has changed (by the user or through Row); the data position already follows it.</summary>
        public event EventHandler RowColChange;

        public bool AllowEditing
        {
            get => !ReadOnly;
            set
            {
                ReadOnly = !value;
                SelectionMode = value ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            }
        }

        /// <summary>The last visible column fills the rest of the grid's width.</summary>
        public bool ExtendLastCol { get => extendLastCol; set { extendLastCol = value; ExtendLast(); } }

        /// <summary>
        /// Column layout. This stand-in reads only names, captions and widths: entries "Field|Caption|Width"
        /// separated by ';' or new lines. When some entry names a bound field, the listed fields are shown
        /// in that order and the others are hidden. Null, empty or other text leaves all fields shown.
        /// </summary>
        public string ColumnInfo
        {
            get => columnInfo;
            set
            {
                columnInfo = value;
                int order = 0;
                foreach (string entry in (value ?? "").Split(';', '\n'))
                {
                    string[] f = entry.Split('|');
                    string name = f[0].Trim();
                    if (name.Length == 0 || name.IndexOfAny(new[] { ':', ',', '{', '"', ' ' }) >= 0)
                        continue;
                    Column c = Cols[name];
                    c.Order = order++;
                    if (f.Length > 1 && f[1].Trim().Length > 0)
                        c.Caption = f[1].Trim();
                    if (f.Length > 2 && int.TryParse(f[2].Trim(), out int w))
                        c.Width = w;
                }
                if (props != null)
                    BuildColumns();
            }
        }

        /// <summary>A DataTable, DataView, BindingSource or any IList (e.g. a BindingList of objects).</summary>
        public new object DataSource
        {
            get => dataSource;
            set
            {
                Unhook();
                dataSource = value;
                ownSource = value != null && !(value is BindingSource);
                bs = ownSource ? new BindingSource(value, "") : value as BindingSource;
                if (bs != null)
                {
                    bs.ListChanged += List_Changed;
                    bs.PositionChanged += Position_Changed;
                    bs.DataSourceChanged += Source_Changed;
                    bs.DataMemberChanged += Source_Changed;
                    HookParent();
                }
                foreach (DataGridViewColumn c in Columns)
                    c.HeaderCell.SortGlyphDirection = SortOrder.None;
                Rebind();
            }
        }

        /// <summary>The current row (fixed rows counted); -1 when there is none. A value below Rows.Fixed clears the selection.</summary>
        public int Row
        {
            get => CurrentCell != null ? CurrentCell.RowIndex + Rows.Fixed : -1;
            set
            {
                if (value < -1 || value >= Rows.Count)
                    throw new ArgumentOutOfRangeException(nameof(value));
                if (base.RowCount != DataCount)
                    Refill();
                if (value < Rows.Fixed)
                {
                    syncing = true;
                    try { CurrentCell = null; } finally { syncing = false; }
                    return;
                }
                MoveCurrentCell(value - Rows.Fixed, -1);
                bs.Position = value - Rows.Fixed;
                RowColChange?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The value of a bound field in a row (fixed rows counted); DBNull as the data has it.</summary>
        public object this[int row, string col]
        {
            get
            {
                object item = ItemAt(row);
                return item == null ? null : props?.Find(col, true)?.GetValue(item);
            }
        }

        public void BeginInit() { }

        public void EndInit() => Rebind();

        internal int DataCount => bs?.Count ?? 0;

        internal bool ColumnsListed { get; private set; }

        internal object ItemAt(int row)
        {
            int i = row - Rows.Fixed;
            return bs != null && i >= 0 && i < bs.Count ? bs[i] : null;
        }

        private void Unhook()
        {
            if (bs != null)
            {
                bs.ListChanged -= List_Changed;
                bs.PositionChanged -= Position_Changed;
                bs.DataSourceChanged -= Source_Changed;
                bs.DataMemberChanged -= Source_Changed;
                if (ownSource)
                    bs.Dispose();
            }
            if (parent != null)
                parent.PositionChanged -= Parent_PositionChanged;
            bs = parent = null;
        }

        private void HookParent()
        {
            if (parent != null)
                parent.PositionChanged -= Parent_PositionChanged;
            parent = bs.DataSource as BindingSource;
            if (parent != null)
                parent.PositionChanged += Parent_PositionChanged;
        }

        // Mono's BindingSource resolves its list only in EndInit (and only once its DataSet has ended
        // its own init), yet applies a Sort set in between at once and fails on its placeholder list;
        // the designer code sets Sort right after DataSource. So the list is resolved as soon as the
        // source is known. A second EndInit from the designer code does no harm.
        private void Source_Changed(object sender, EventArgs e)
        {
            if (Mono && bs.DataSource != null && bs is ISupportInitializeNotification n && !n.IsInitialized)
            {
                if ((bs.DataSource is DataSet || bs.DataSource is BindingSource) && bs.DataSource is ISupportInitializeNotification src && !src.IsInitialized)
                    ((ISupportInitialize)src).EndInit();
                ((ISupportInitialize)bs).EndInit();
            }
            HookParent();
            Rebind();
        }

        // A child BindingSource over a relation: Mono leaves it on a placeholder list while the parent
        // is empty, and drops its sort when the parent row changes. Both are put right here.
        private void Parent_PositionChanged(object sender, EventArgs e)
        {
            if (resolving || bs == null || bs.DataMember.Length == 0)
                return;
            resolving = true;
            try
            {
                if (!(bs.List is DataView) && parent.Position >= 0 && parent.Position < parent.Count && parent[parent.Position] is DataRowView)
                {
                    string member = bs.DataMember;
                    bs.DataMember = "";
                    bs.DataMember = member;
                }
                string sort = bs.Sort;
                if (!string.IsNullOrEmpty(sort))
                    bs.Sort = sort;
            }
            catch (Exception)
            {
            }
            finally
            {
                resolving = false;
            }
            Rebind();
        }

        private void List_Changed(object sender, ListChangedEventArgs e)
        {
            if (resolving)
                return;
            // Mono's BindingSource loses its sort when it builds its list again (its own EndInit).
            if (Mono && e.ListChangedType == ListChangedType.Reset && bs.List is DataView dv && string.IsNullOrEmpty(dv.Sort) && !string.IsNullOrEmpty(bs.Sort))
            {
                resolving = true;
                try { bs.Sort = bs.Sort; }
                catch (Exception) { }
                finally { resolving = false; }
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < base.RowCount)
                InvalidateRow(e.NewIndex);
            else if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                     || e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.Reset)
                Rebind();
            else
                Refill();
        }

        private void Position_Changed(object sender, EventArgs e)
        {
            if (!syncing)
                SyncCurrent();
            Invalidate();
        }

        private void Rebind()
        {
            PropertyDescriptorCollection nowe = bs == null ? null : ((ITypedList)bs).GetItemProperties(null);
            if (!SameShape(props, nowe))
            {
                props = nowe;
                BuildColumns();
            }
            Refill();
        }

        private static bool SameShape(PropertyDescriptorCollection a, PropertyDescriptorCollection b)
        {
            if (a == null || b == null || a.Count != b.Count)
                return a == b;
            for (int i = 0; i < a.Count; i++)
                if (a[i].Name != b[i].Name || a[i].PropertyType != b[i].PropertyType)
                    return false;
            return true;
        }

        private void BuildColumns()
        {
            syncing = true;
            try
            {
                base.RowCount = 0;
                Columns.Clear();
                foreach (Column c in Cols.All)
                    c.Target = null;
                var fields = new List<PropertyDescriptor>();
                if (props != null)
                    foreach (PropertyDescriptor pd in props)
                        if (!typeof(IList).IsAssignableFrom(pd.PropertyType))
                            fields.Add(pd);
                ColumnsListed = fields.Exists(pd => Cols.Has(pd.Name) && Cols[pd.Name].Order < int.MaxValue);
                fields.Sort((x, y) => Order(x).CompareTo(Order(y)));
                foreach (PropertyDescriptor pd in fields)
                {
                    Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                    DataGridViewColumn dc = t == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.Name = pd.Name;
                    dc.HeaderText = pd.DisplayName;
                    dc.Tag = pd;
                    dc.ReadOnly = pd.IsReadOnly || dc is DataGridViewCheckBoxColumn;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    if (t != typeof(string) && t != typeof(bool) && t != typeof(DateTime) && (t.IsPrimitive || t == typeof(decimal)))
                        dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    Columns.Add(dc);
                    Column c = Cols[pd.Name];
                    c.Target = dc;
                    c.Apply();
                }
                ExtendLast();
            }
            finally
            {
                syncing = false;
            }
        }

        private int Order(PropertyDescriptor pd) => Cols.Has(pd.Name) ? Cols[pd.Name].Order : int.MaxValue;

        private void Refill()
        {
            int n = Columns.Count == 0 ? 0 : DataCount;
            if (base.RowCount != n)
            {
                syncing = true;
                try
                {
                    if (n < base.RowCount)
                        CurrentCell = null;
                    base.RowCount = n;
                }
                finally
                {
                    syncing = false;
                }
            }
            SyncCurrent();
            Invalidate();
        }

        private void SyncCurrent()
        {
            int pos = bs?.Position ?? -1;
            if (pos >= 0 && pos < base.RowCount && (CurrentCell == null || CurrentCell.RowIndex != pos))
                MoveCurrentCell(pos, -1);
        }

        /// <summary>Makes a cell of the row current: the current column if it is visible and not skipped, else the first visible one.</summary>
        internal void MoveCurrentCell(int row, int skipColumn)
        {
            if (row < 0 || row >= base.RowCount)
                return;
            int col = CurrentCell != null && CurrentCell.ColumnIndex != skipColumn && Columns[CurrentCell.ColumnIndex].Visible ? CurrentCell.ColumnIndex : -1;
            for (int i = 0; col < 0 && i < Columns.Count; i++)
                if (Columns[i].Visible && i != skipColumn)
                    col = i;
            if (col < 0)
                return;
            syncing = true;
            try { CurrentCell = base.Rows[row].Cells[col]; }
            catch (Exception) { }
            finally { syncing = false; }
        }

        /// <summary>Gives the last visible column the rest of the width (Mono's Fill mode sizes columns wrongly).</summary>
        internal void ExtendLast()
        {
            if (extending)
                return;
            extending = true;
            try
            {
                DataGridViewColumn last = null;
                foreach (DataGridViewColumn c in Columns)
                    if (c.Visible)
                        last = c;
                if (extended != null && (extended != last || !extendLastCol))
                {
                    // The column that was extended before gets its own width back.
                    if (extended.DataGridView == this)
                        extended.Width = extendedWidth;
                    extended = null;
                }
                if (!extendLastCol || last == null)
                    return;
                if (extended == null)
                {
                    extended = last;
                    extendedWidth = last.Width;
                }
                int used = RowHeadersVisible ? RowHeadersWidth : 0;
                foreach (DataGridViewColumn c in Columns)
                    if (c.Visible && c != last)
                        used += c.Width;
                last.Width = Math.Max(extendedWidth, ClientSize.Width - used - 2 - (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0));
            }
            finally
            {
                extending = false;
            }
        }

        /// <summary>Cells take the grid's font, and rows and headers are tall enough for it (Mono draws no text that does not fit).</summary>
        internal void FitRows()
        {
            DefaultCellStyle.Font = ColumnHeadersDefaultCellStyle.Font = Font;
            RowTemplate.Height = Math.Max(defaultSize, Font.Height + 5);
            ColumnHeadersHeight = Math.Max(ColumnHeadersHeight, Font.Height + 7);
            if (base.RowCount > 0)
            {
                syncing = true;
                try { base.RowCount = 0; } finally { syncing = false; }
                Refill();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitRows();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ExtendLast();
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            ExtendLast();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!syncing && bs != null && CurrentCell != null && bs.Position != CurrentCell.RowIndex)
            {
                syncing = true;
                try { bs.Position = CurrentCell.RowIndex; } finally { syncing = false; }
            }
            if (!syncing)
                RowColChange?.Invoke(this, EventArgs.Empty);
            // The owner-drawn style of a row may depend on the current row.
            Invalidate();
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            try
            {
                object item = ItemAt(e.RowIndex + Rows.Fixed);
                object v = item == null ? null : ((PropertyDescriptor)Columns[e.ColumnIndex].Tag).GetValue(item);
                e.Value = v is DBNull ? null : v;
            }
            catch (Exception)
            {
                e.Value = null;
            }
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            object item = ItemAt(e.RowIndex + Rows.Fixed);
            var pd = (PropertyDescriptor)Columns[e.ColumnIndex].Tag;
            if (item == null || pd.IsReadOnly)
                return;
            try
            {
                Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                object v = e.Value == null || (e.Value is string s && s.Length == 0 && t != typeof(string)) ? (object)DBNull.Value : Convert.ChangeType(e.Value, t, CultureInfo.CurrentCulture);
                pd.SetValue(item, v is DBNull && !(item is DataRowView) ? null : v);
                (item as IEditableObject)?.EndEdit();
            }
            catch (Exception)
            {
            }
        }

        // A checkbox is switched here and written to the data at once: Mono's own checkbox editing
        // needs two clicks and writes the old value back when the cell is left.
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.Button == MouseButtons.Left)
                ToggleCheck(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && CurrentCell != null && ToggleCheck(CurrentCell.RowIndex, CurrentCell.ColumnIndex))
                e.Handled = true;
        }

        private bool ToggleCheck(int row, int col)
        {
            object item = ItemAt(row + Rows.Fixed);
            if (ReadOnly || item == null || col < 0 || !(Columns[col] is DataGridViewCheckBoxColumn) || !(Columns[col].Tag is PropertyDescriptor pd) || pd.IsReadOnly)
                return false;
            pd.SetValue(item, !(pd.GetValue(item) is bool b && b));
            (item as IEditableObject)?.EndEdit();
            InvalidateCell(col, row);
            return true;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.Value is decimal d)
            {
                e.Value = d.ToString("#,##0.00##", CultureInfo.CurrentCulture);
                e.FormattingApplied = true;
            }
            else if (e.Value is DateTime t)
            {
                e.Value = t.TimeOfDay == TimeSpan.Zero ? t.ToShortDateString() : t.ToString("g");
                e.FormattingApplied = true;
            }
            if (DrawMode != DrawModeEnum.OwnerDraw || OwnerDrawCell == null || e.RowIndex < 0)
                return;
            var a = new OwnerDrawCellEventArgs(e.RowIndex + Rows.Fixed, e.ColumnIndex + 1, Styles.Normal);
            try
            {
                OwnerDrawCell(this, a);
            }
            catch (Exception)
            {
                // A handler that fails on a cell leaves it in the normal style.
                a.Style = null;
            }
            a.Style?.ApplyTo(e.CellStyle);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (bs == null || e.Button != MouseButtons.Left || !(Columns[e.ColumnIndex].Tag is PropertyDescriptor pd))
                return;
            DataGridViewColumn dc = Columns[e.ColumnIndex];
            var dir = dc.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            object current = bs.Position >= 0 && bs.Position < bs.Count ? bs[bs.Position] : null;
            try
            {
                if (bs.List is DataView)
                    bs.Sort = "[" + pd.Name + "]" + (dir == ListSortDirection.Ascending ? " ASC" : " DESC");
                else
                    bs.ApplySort(pd, dir);
            }
            catch (Exception)
            {
                return;
            }
            foreach (DataGridViewColumn c in Columns)
                c.HeaderCell.SortGlyphDirection = SortOrder.None;
            dc.HeaderCell.SortGlyphDirection = dir == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            int i = current == null ? -1 : bs.IndexOf(current);
            if (i >= 0)
                bs.Position = i;
            Refill();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Unhook();
            base.Dispose(disposing);
        }
    }
}
