using System.ComponentModel;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.Serialization;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// ColumnBuilder fills dataSource with an array of select options, showing Name and storing
    /// Value.
    /// </summary>
    public class GridLookup
    {
        /// <summary>
        /// <para>Specifies whether a user can clear a column value.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? allowClearing { get; set; }

        /// <summary>
        /// Specifies a lookup’s datasource.
        /// </summary>
        [DefaultValue(null)]
        public object dataSource { get; set; }

        /// <summary>
        /// Specifies which data field provides the text to display in a lookup’s editing element.
        /// </summary>
        [DefaultValue(null)]
        public string displayExpr { get; set; }

        /// <summary>
        /// Specifies which data field should be treated as the key field for the datasource items.
        /// </summary>
        [DefaultValue(null)]
        public string valueExpr { get; set; }

        /// <summary>
        /// <para>Specifies the column by which the lookup data source must be filtered.</para>
        /// </summary>
        [DefaultValue(null)]
        public string filterByColumn { get; set; }

        /// <summary>
        /// <para>Specifies the field of the lookup data source item by which data should be filtered relative to the filterValue.</para>
        /// </summary>
        [DefaultValue(null)]
        public string filterField { get; set; }
    }
}
