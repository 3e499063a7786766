/*
 * Selection settings for a grid; the main GridOptions constructor sets only mode, single or
 * multiple from its multiSelect flag, and leaves the rest null.
 */
namespace Emby.Web.GenericEdit.Elements.Grid {
    public class GridSelection {
        public bool? allowSelectAll { get; set; }
        public enum SelectionMode { none, single, multiple }
        public SelectionMode? mode { get; set; }
        public bool? deferred { get; set; }
        public enum SelectAllMode { allPages, page }
        public SelectAllMode? selectAllMode { get; set; }
        public enum ShowCheckBoxesMode { onClick, none, always, onLongTap }
        public ShowCheckBoxesMode? showCheckBoxesMode { get; set; }
    }
}
