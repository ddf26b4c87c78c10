using System;
using C1.Win.C1Input;

namespace Infra.Formy
{
    /// <summary>
    /// Pole daty: Value daje DateTime.MinValue, gdy pole jest puste; ValueNullable daje wtedy null.
    /// </summary>
    public class InfraDateEdit : C1DateEdit
    {
        public string _NazwaPola { get; set; }
        public bool _Wymagane { get; set; }

        public new DateTime Value
        {
            get { return base.Value is DateTime d ? d : DateTime.MinValue; }
            set { base.Value = value; }
        }

        public DateTime? ValueNullable
        {
            get { return base.Value is DateTime d ? d : (DateTime?)null; }
            set { base.Value = value.HasValue ? (object)value.Value : DBNull.Value; }
        }
    }
}
