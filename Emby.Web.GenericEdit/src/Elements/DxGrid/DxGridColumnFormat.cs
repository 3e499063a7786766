/*
 * Describes how a column's values are formatted: a format type, an optional precision and a
 * currency string. DxColumnBuilder uses the decimal type with a precision for floating-point
 * numbers, and shortTime for TimeSpan.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridColumnFormat
    {
        public DxGridColumnFormat(FormatType type, int? precision = null)
        {
            this.type = type;
            this.precision = precision;
        }

        /// <summary>
        /// Leaves type at the enum's default value, its first member billions, and precision null.
        /// </summary>
        public DxGridColumnFormat()
        {
        }

        public FormatType type { get; set; }
        public int? precision { get; set; }
        public string currency { get; set; }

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
    }
}
