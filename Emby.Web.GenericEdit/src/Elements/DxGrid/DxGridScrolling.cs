/*
 * Holds scrolling and rendering options for the grid, with an enum for each mode; every option
 * stays null unless set.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridScrolling
    {
        public ColumnRenderingMode? columnRenderingMode { get; set; }
        public ScrollingMode? mode { get; set; }
        public bool? preloadEnabled { get; set; }
        public RowRenderingMode? rowRenderingMode { get; set; }
        public bool? scrollByContent { get; set; }
        public bool? scrollByThumb { get; set; }
        public ShowScrollbarMode? showScrollbar { get; set; }
        /// <summary>
        /// Typed as string, not bool?, so any text value can be assigned.
        /// </summary>
        public string useNative { get; set; }

        /// <summary>
        /// The timing and threshold values below are plain nullable integers.
        /// </summary>
        public int? minTimeout { get; set; }
        public int? renderingThreshold { get; set; }
        public int? timeout { get; set; }
        public int? updateTimeout { get; set; }
        public int? rowPageSize { get; set; }
        public bool? removeInvisiblePages { get; set; }

        public enum ColumnRenderingMode
        {
            standard,
            /// <summary>
            /// The @ prefix lets the C# keyword virtual serve as a member name; the member's name
            /// is virtual.
            /// </summary>
            @virtual,
        }

        public enum RowRenderingMode
        {
            standard,
            @virtual,
        }

        public enum ScrollingMode
        {
            standard,
            infinite,
            @virtual,
        }

        public enum ShowScrollbarMode
        {
            always,
            never,
            onHover,
            onScroll,
        }
    }
}
