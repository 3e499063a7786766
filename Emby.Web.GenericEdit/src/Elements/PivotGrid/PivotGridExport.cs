using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.PivotGrid
{
    /// <summary>
    /// Null members leave the client widget's own defaults in force.
    /// </summary>
    public class PivotGridExport
    {
        /// <summary>
        /// Specifies whether an end user can export to Excel or not
        /// </summary>
        [DefaultValue(null)]
        public bool? enabled { get; set; }

        /// <summary>
        /// Specifies a file name for the document
        /// </summary>
        [DefaultValue(null)]
        public string fileName { get; set; }

        /// <summary>
        /// <para>Specifies whether the component should ignore Microsoft Excel errors. Applies only when the 'exporting' event is handled and the component exports a data set in the XLSX format (not PivotGrid).</para>
        /// <para></para>
        /// <para>If this property is set to true, the component performs only basic checks for potential Microsoft Excel errors. Such checks include data corruption checks, conversion to a Base64 string, and so on.</para>
        /// <para></para>
        /// <para>If the property is set to false, the component performs more thorough error checks, such as checking a URL against the list of Microsoft Excel limitations. Although this operation helps prevent file corruption or unexpected behaviors, it may significantly decrease the export operation speed.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? ignoreExcelErrors { get; set; }
    }
}
