/*
 * Reuses the load form's flow for provodki: the constructor swaps in the table and a
 * four-parameter insert, and Parse turns each line into a date, account, contract and amount.
 */
namespace BradeVex
{
    using System;
    using System.Globalization;

    /// <summary>Loads the postings provodki from lines "data;schet;kontrakt;summa" (dd.MM.yyyy, decimal comma).</summary>
    public partial class XtraFormLoadData : XtraFormLoadCat
    {
        /// <summary>
        /// Only the decimal separator differs from the invariant defaults, so amounts must use a
        /// comma.
        /// </summary>
        private static readonly NumberFormatInfo DecimalComma = new NumberFormatInfo { NumberDecimalSeparator = "," };

        public XtraFormLoadData()
        {
            InitializeComponent();
            table = "provodki";
            insert = "insert into provodki (data, schet, kontrakt, summa) values (@data, @schet, @kontrakt, @summa)";
        }

        protected override object[] Parse(string[] fields)
        {
            DateTime data;
            decimal summa;
            // The contract may be empty but the account may not. Example: "05.11.2026;91;K9;12,34"
            // gives 5 Nov 2026 and 12.34m, while a dot, spaces or a thousands separator in the
            // amount make the line fail.
            return fields.Length == 4 && fields[1] != ""
                && DateTime.TryParseExact(fields[0], "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out data)
                && decimal.TryParse(fields[3], NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, DecimalComma, out summa)
                ? new object[] { data, fields[1], fields[2], summa } : null;
        }
    }
}
