using System.Linq;

namespace Emby.Web.GenericEdit.Elements.PivotGrid
{
    /// <summary>
    /// Property names are kept lower case to match the client pivot grid's option keys.
    /// </summary>
    public class PivotGridField
    {
        /// <summary>Specifies text within the field's header</summary>
        public string caption { get; set; }

        /// <summary>Specifies the data field from which to take values to process as field values or to compare with the filter values.</summary>
        public string dataField { get; set; }

        /// <summary>Specifies where to place a field in the PivotGrid.</summary>
        public string area { get; set; }

        /// <summary>Specifies the field's summary type.</summary>
        public string summaryType { get; set; }

        /// <summary>
        /// Specifies the data type of field values.
        /// </summary>
        public string dataType { get; set; }

        /// <summary>
        /// Specifies the sort order of field values.
        /// </summary>
        public string sortOrder { get; set; }
    }
}
