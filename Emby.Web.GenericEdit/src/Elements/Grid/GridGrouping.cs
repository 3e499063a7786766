using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members leave the client widget's own defaults in force.
    /// </summary>
    public class GridGrouping
    {
        /// <summary>
        /// Member names are sent as lower-case text to the client.
        /// </summary>
        public enum GroupExpandMode
        {
            /// <summary>
            /// Expands or collapses a group if the end-user clicks its expand/collapse button.
            /// </summary>
            buttonClick,
            /// <summary>
            /// Expands or collapses a group by clicking anywhere on the group row.
            /// </summary>
            rowClick
        }

        /// <summary>
        /// <para>Specifies whether the end user can collapse groups.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? allowCollapsing { get; set; }

        /// <summary>
        /// <para>Specifies whether all groups are initially expanded.</para>
        /// <para></para>
        /// <para>When false, all groups are initially collapsed.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? autoExpandAll { get; set; }

        /// <summary>
        /// <para>Specifies whether to display the context menu with ungroup commands or not.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? contextMenuEnabled { get; set; }

        /// <summary>
        /// <para>Changes the text in drag panel.</para>
        /// </summary>
        [DefaultValue(null)]
        public GridGroupingTexts texts { get; set; }
    }
}
