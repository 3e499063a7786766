// ReSharper disable InconsistentNaming

namespace Emby.Web.GenericEdit.Elements.Grid {
    /// <summary>
    /// Scrolling settings for a grid; the main GridOptions constructor sets the modes to virtual,
    /// the scrollbar to always and preloadEnabled to false.
    /// </summary>
    public class GridScrolling {
        /// <summary>
        /// The @ prefix lets the C# keyword virtual be used as an enum member name.
        /// </summary>
        public enum ColumnRenderingMode { standard, @virtual }
        public ColumnRenderingMode? columnRenderingMode { get; set; }

        public enum ScrollingMode { standard, infinite, @virtual }
        public ScrollingMode? mode { get; set; }

        public bool? preloadEnabled { get; set; }

        public enum RowRenderingMode { standard, @virtual}
        public RowRenderingMode? rowRenderingMode { get; set; }

        public bool? scrollByContent { get; set; }
        public bool? scrollByThumb { get; set; }
        
        public enum ShowScrollbarMode { always, never, onHover, onScroll}
        public ShowScrollbarMode? showScrollbar { get; set; }
        /// <summary>
        /// useNative is a string rather than a bool.
        /// </summary>
        public string useNative { get; set; }
        public int? minTimeout { get; set; }
        public int? renderingThreshold { get; set; }
        public int? timeout { get; set; }
        public int? updateTimeout { get; set; }
        public int? rowPageSize { get; set; }

        public bool? removeInvisiblePages { get; set; }

    }
}
