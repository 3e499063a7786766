namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members keep the widget's built-in captions.
    /// </summary>
    public class GridGroupingTexts
    {
        /// <summary>
        /// Minifies the text of the "Group by this column" context menu item.
        /// </summary>
        public string groupByThisColumn { get; set; }

        /// <summary>
        /// <para>Minifies a tooltip that appears when the mouse pointer hovers over the expand button when a continued group row is partially visible due to vertical scrolling..</para>
        /// <para></para>
        /// <para>Applies only when the grouping.allowCollapsing option is true.</para>
        /// </summary>
        public string groupContinuedMessage { get; set; }

        /// <summary>
        /// <para>Minifies a tooltip that appears when the mouse pointer hovers over the collapse button when a group row is partially visible due to vertical scrolling.</para>
        /// <para></para>
        /// <para>Applies only when the grouping.allowCollapsing option is true.</para>
        /// </summary>
        public string groupContinuesMessage { get; set; }

        /// <summary>
        /// Minifies the text of the "Ungroup" context menu item.
        /// </summary>
        public string ungroup { get; set; }

        /// <summary>
        /// Minifies the text of the "Ungroup all" context menu item.
        /// </summary>
        public string ungroupAll { get; set; }

    }
}
