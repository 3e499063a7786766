using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members leave the client widget's own defaults in force.
    /// </summary>
    public class GridColumnFixing
    {
        /// <summary>
        /// Null texts keep the widget's built-in menu captions.
        /// </summary>
        public class GridColumnFixingTexts
        {
            /// <summary>
            /// Customizes the text displayed in the column's context menu that fixes a column.
            /// </summary>
            public string fix { get; set; }
            /// <summary>
            /// Customizes the text of the context menu item that fixes a column to the left edge of the widget.
            /// </summary>
            public string leftPosition { get; set; }
            /// <summary>
            /// Customizes the text of the context menu item that fixes a column to the right edge of the widget.
            /// </summary>
            public string rightPosition { get; set; }
            /// <summary>
            /// Customizes the text displayed in the column's context menu that unfixes a column.
            /// </summary>
            public string unfix { get; set; }
        }

        /// <summary>
        /// <para>Specifies whether the column fixing functionality is enabled and available.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? enabled { get; set; }

        /// <summary>
        /// <para>Changes the text of the end user's hints that accompany column fixing.</para>
        /// <para>The texts object is used to minify the following hints:</para>
        /// </summary>
        [DefaultValue(null)]
        public GridColumnFixingTexts texts { get; set; }
    }
}
