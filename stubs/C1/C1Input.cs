// Stand-in for the ComponentOne C1Input library (namespace C1.Win.C1Input), which no package registry
// serves. It is written from the program's callers only and has just the members they reach.
// The edits are TextBoxes: Value follows the typed text (read at any time, also inside a Leave
// handler), the text shows the display format when the box is left and a plain edit format inside it.
// Empty text, or the NullText, is a null value (DBNull).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    /// <summary>
    /// Imitates the ComponentOne input edits with a shared TextBox base that keeps the stored value
    /// apart from the shown text. Typing only marks the box as edited; the next read of Value,
    /// entry or leave parses the trimmed text through the subclass's TryParse. ShowValue writes the
    /// formatted value back under a guard flag, so its own text change does not count as an edit.
    /// The numeric and date edits plug in by overriding Normalize, TryParse, Format and EmptyValue.
    /// A failed parse keeps the previous value. The date edit adds a calendar drop-down, opened by
    /// its button, F4 or Alt+Down, whose Today and Clear entries set Value directly.
    /// </summary>
    public enum FormatTypeEnum { DefaultFormat = 0, CustomFormat = 1, UseEvent = 2, GeneralNumber = 3, Currency = 4 }

    [Flags]
    public enum DropDownControlButtonFlags { None = 0, DropDown = 1 }

    /// <summary>Keys the numeric edit takes besides digits. The program sets 232, which includes both.</summary>
    [Flags]
    public enum NumericInputKeyFlags { None = 0, Minus = 8, Decimal = 32 }

    [Flags]
    public enum FormatInfoInheritFlags { None = 0 }

    [Flags]
    public enum ParseInfoInheritFlags { None = 0 }

    public class FormatInfo
    {
        /// <summary>DefaultFormat means: the edit's own FormatType.</summary>
        public FormatTypeEnum FormatType { get; set; }
        public FormatInfoInheritFlags Inherit { get; set; }
    }

    public class ParseInfo
    {
        public FormatTypeEnum FormatType { get; set; }
        public ParseInfoInheritFlags Inherit { get; set; }
    }

    public class DropDownButtonImages
    {
        public Image DropImage { get; set; }
        public Image ModalImage { get; set; }
    }

    public class UIStrings
    {
        /// <summary>Entries "Key:Text"; the date edit takes its "Today" and "Clear" button texts from the first two.</summary>
        public string[] Content { get; set; }
    }

    public class DateEditMonthCalendar
    {
        public UIStrings UIStrings { get; } = new UIStrings();
    }

    public class C1TextBox : TextBox, ISupportInitialize
    {
        private object value = DBNull.Value;
        private bool edited, showing;
        private string nullText = "", customFormat;
        private FormatTypeEnum formatType;

        public string NullText { get => nullText; set { nullText = value ?? ""; ShowValue(Focused); } }
        public bool EmptyAsNull { get; set; }
        public FormatTypeEnum FormatType { get => formatType; set { formatType = value; ShowValue(Focused); } }
        public string CustomFormat { get => customFormat; set { customFormat = value; ShowValue(Focused); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public ParseInfo ParseInfo { get; } = new ParseInfo();

        /// <summary>The value, or DBNull when the box is empty.</summary>
        public virtual object Value
        {
            get
            {
                if (edited)
                    Commit();
                return value;
            }
            set
            {
                this.value = value == null || value is DBNull ? DBNull.Value : Normalize(value);
                ShowValue(Focused);
            }
        }

        public void BeginInit() { }

        public void EndInit() => ShowValue(Focused);

        protected virtual object Normalize(object v) => v;

        protected virtual bool TryParse(string text, out object v)
        {
            v = text;
            return true;
        }

        protected virtual string Format(object v, bool editing) => Convert.ToString(v, CultureInfo.CurrentCulture);

        /// <summary>The value of an emptied box.</summary>
        protected virtual object EmptyValue => EmptyAsNull ? DBNull.Value : value;

        private void Commit()
        {
            edited = false;
            string t = Text.Trim();
            if (t.Length == 0 || t == nullText.Trim())
                value = EmptyValue;
            else if (TryParse(t, out object v))
                value = v;
        }

        private void ShowValue(bool editing)
        {
            showing = true;
            try { Text = value is DBNull ? (editing ? "" : nullText) : Format(value, editing); }
            finally { showing = false; }
            edited = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!showing)
                edited = true;
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (edited)
                Commit();
            ShowValue(true);
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Commit();
            ShowValue(false);
            base.OnLeave(e);
        }
    }

    public class C1NumericEdit : C1TextBox
    {
        public DropDownControlButtonFlags VisibleButtons { get; set; }
        public DropDownButtonImages ButtonImages { get; } = new DropDownButtonImages();
        public NumericInputKeyFlags NumericInputKeys { get; set; } = NumericInputKeyFlags.Minus | NumericInputKeyFlags.Decimal;
#pragma warning disable 67
        /// <summary>Raised by a Modal button, which this stand-in does not show.</summary>
        public event EventHandler ModalButtonClick;
#pragma warning restore 67

        protected override object Normalize(object v) => Convert.ToDecimal(v, CultureInfo.CurrentCulture);

        protected override object EmptyValue => EmptyAsNull ? DBNull.Value : (object)0m;

        /// <summary>Takes the culture's format with or without group separators and currency symbol; '.' and ',' both work as the decimal point.</summary>
        protected override bool TryParse(string text, out object v)
        {
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            string t = text.Replace(nf.CurrencySymbol, "").Replace("\u00A0", "").Replace(" ", "");
            int dot = t.LastIndexOf('.'), comma = t.LastIndexOf(',');
            if (dot >= 0 && comma >= 0)
                t = dot > comma ? t.Replace(",", "") : t.Replace(".", "");
            t = t.Replace(".", nf.NumberDecimalSeparator).Replace(",", nf.NumberDecimalSeparator);
            bool ok = decimal.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d);
            v = d;
            return ok;
        }

        protected override string Format(object v, bool editing)
        {
            decimal d = (decimal)v;
            FormatTypeEnum type = DisplayFormat.FormatType != FormatTypeEnum.DefaultFormat ? DisplayFormat.FormatType : FormatType;
            if (editing)
                return d.ToString(type == FormatTypeEnum.Currency ? "0.00##" : "0.##########");
            if (type == FormatTypeEnum.Currency)
                return d.ToString("N2");
            if (type == FormatTypeEnum.CustomFormat && !string.IsNullOrEmpty(CustomFormat))
                return d.ToString(CustomFormat);
            return d.ToString("0.##########");
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            if (e.KeyChar == '-' && (NumericInputKeys & NumericInputKeyFlags.Minus) != 0 && SelectionStart == 0)
                return;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if ((e.KeyChar == '.' || e.KeyChar == ',') && (NumericInputKeys & NumericInputKeyFlags.Decimal) != 0
                && !Text.Remove(SelectionStart, SelectionLength).Contains(sep))
                SelectedText = sep;
            e.Handled = true;
        }
    }

    public class C1DateEdit : C1TextBox
    {
        private readonly Button button;
        private ToolStripDropDown drop;
        private MonthCalendar calendar;

        public C1DateEdit()
        {
            button = new Button { Dock = DockStyle.Right, Width = 18, TabStop = false, Cursor = Cursors.Default, Text = "▼", Font = new Font(FontFamily.GenericSansSerif, 6f) };
            button.Click += (s, e) => OpenCalendar();
            Controls.Add(button);
        }

        public DateEditMonthCalendar Calendar { get; } = new DateEditMonthCalendar();
        public DropDownButtonImages ButtonImages { get; } = new DropDownButtonImages();

        protected override object Normalize(object v) => Convert.ToDateTime(v, CultureInfo.CurrentCulture);

        protected override bool TryParse(string text, out object v)
        {
            bool ok = DateTime.TryParseExact(text, string.IsNullOrEmpty(CustomFormat) ? "d" : CustomFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d)
                      || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d);
            v = d;
            return ok;
        }

        protected override string Format(object v, bool editing)
        {
            DateTime d = (DateTime)v;
            return FormatType == FormatTypeEnum.CustomFormat && !string.IsNullOrEmpty(CustomFormat) ? d.ToString(CustomFormat) : d.ToShortDateString();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (ButtonImages.DropImage != null)
            {
                button.Image = ButtonImages.DropImage;
                button.Text = "";
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                OpenCalendar();
                e.Handled = true;
            }
        }

        /// <summary>Opens a month calendar below the box, with "Today" and "Clear" buttons.</summary>
        private void OpenCalendar()
        {
            if (ReadOnly || !Enabled)
                return;
            if (drop == null)
            {
                calendar = new MonthCalendar { MaxSelectionCount = 1 };
                calendar.DateSelected += (s, e) => Choose(e.Start);
                drop = new ToolStripDropDown();
                drop.Items.Add(new ToolStripControlHost(calendar));
                drop.Items.Add(UIText(0, "Dziś"), null, (s, e) => Choose(DateTime.Today));
                drop.Items.Add(UIText(1, "Wyczyść"), null, (s, e) => Choose(DBNull.Value));
            }
            calendar.SetDate(Value is DateTime d ? d : DateTime.Today);
            drop.Show(this, 0, Height);
        }

        private void Choose(object v)
        {
            Value = v;
            drop.Close();
            Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                drop?.Dispose();
            base.Dispose(disposing);
        }

        private string UIText(int i, string fallback)
        {
            string[] c = Calendar.UIStrings.Content;
            if (c == null || c.Length <= i || c[i] == null)
                return fallback;
            int colon = c[i].IndexOf(':');
            return colon < 0 ? c[i] : c[i].Substring(colon + 1);
        }
    }
}
