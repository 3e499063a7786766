using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members leave the client widget's own defaults in force.
    /// </summary>
    public class GridExport
    {
        /// <summary>
        /// <para>Specifies whether the end-user can export grid data to a file.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? enabled { get; set; }

        /// <summary>
        /// <para>Specifies whether an export option is available when a user clicks the data grid's Export button in the group panel.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? allowExportSelectedData { get; set; }
    }
}
