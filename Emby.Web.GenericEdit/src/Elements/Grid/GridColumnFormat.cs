using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Number or date display format sent to the client.
    /// </summary>
    public class GridColumnFormat
    {
        /// <summary>
        /// Member names are sent as lower-case text and must match the client's format names.
        /// </summary>
        public enum FormatType
        {
            billions,
            currency,
            day,
            @decimal,
            exponential,
            fixedPoint,
            largeNumber,
            longDate,
            longTime,
            millions,
            millisecond,
            month,
            monthAndDay,
            monthAndYear,
            percent,
            quarter,
            quarterAndYear,
            shortDate,
            shortTime,
            thousands,
            trillions,
            year,
            dayOfWeek,
            hour,
            longDateLongTime,
            minute,
            second,
            shortDateShortTime
        }

        /// <summary>
        /// Needed when the object is created without arguments, such as on deserialization.
        /// </summary>
        public GridColumnFormat() { }

        /// <summary>
        /// Precision null leaves the digit count to the client; ColumnBuilder passes the decimal
        /// count here.
        /// </summary>
        public GridColumnFormat(FormatType type, int? precision = null)
        {
            this.type = type;
            this.precision = precision;
        }

        /// <summary>
        /// <para>Specifies the format used to output column values.</para>
        /// </summary>
        public FormatType type { get; set; }

        /// <summary>
        /// <para>Specifies the number of digits in fractional part</para>
        /// </summary>
        [DefaultValue(null)]
        public int? precision { get; set; }

        /// <summary>
        /// <para>Specifies the currency format in this column.</para>
        /// </summary>
        [DefaultValue(null)]
        public string currency { get; set; }
    }
}
