using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members leave the client widget's own defaults in force.
    /// </summary>
    public class GridColumnChooser
    {
        public enum ColumnChooserMode
        {
            /// <summary>
            /// End users can drag columns from the chooser and drop them on the grid.
            /// </summary>
            dragAndDrop,
            /// <summary>
            /// End users can select columns in the chooser to hide and show in the grid.
            /// </summary>
            select
        }

        /// <summary>
        /// <para>Specifies whether allow search in the column chooser.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? allowSearch { get; set; }

        /// <summary>
        /// <para>Specifies a hint that appears in the search box if no search string is currently entered.</para>
        /// </summary>
        [DefaultValue(null)]
        public string emptyPanelText { get; set; }

        /// <summary>
        /// <para>Specifies whether the column chooser is enabled.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? enabled { get; set; }

        /// <summary>
        /// <para>Specifies the column chooser's height.</para>
        /// <para></para>
        /// <para>The data grid's height can accommodate the column chooser if the grid's allowColumnReordering property is true.</para>
        /// </summary>
        [DefaultValue(null)]
        public int? height { get; set; }

        /// <summary>
        /// <para>Specifies the end user's way of working with the column chooser.</para>
        /// </summary>
        [DefaultValue(null)]
        public ColumnChooserMode? mode { get; set; }

        /// <summary>
        /// <para>Specifies the amount of time in milliseconds between the moment when a user stops typing in the search editor and search initialization.</para>
        /// </summary>
        [DefaultValue(null)]
        public int? searchTimeout { get; set; }

        /// <summary>
        /// <para>Specifies the column chooser's title.</para>
        /// </summary>
        [DefaultValue(null)]
        public string title { get; set; }

        /// <summary>
        /// <para>Specifies the column chooser's width.</para>
        /// </summary>
        [DefaultValue(null)]
        public int? width { get; set; }
    }
}
