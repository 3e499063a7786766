/*
 * Grouping options: collapsing, auto-expanding all groups, the context menu, whether a button
 * click or a row click expands a group, and the grouping texts.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridGrouping
    {
        public bool? allowCollapsing { get; set; }
        public bool? autoExpandAll { get; set; }
        public bool? contextMenuEnabled { get; set; }
        public GroupExpandMode? expandMode { get; set; }
        public DxGridGroupingTexts texts { get; set; }

        public enum GroupExpandMode
        {
            buttonClick,
            rowClick
        }
    }
}
