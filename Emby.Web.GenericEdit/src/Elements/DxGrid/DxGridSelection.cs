/*
 * Holds row selection options and the enums for the selection, select-all and checkbox display
 * modes.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridSelection
    {
        public bool? allowSelectAll { get; set; }
        /// <summary>
        /// DxGridOptions sets single or multiple here from its multiSelect argument.
        /// </summary>
        public SelectionMode? mode { get; set; }
        public bool? deferred { get; set; }
        public SelectAllMode? selectAllMode { get; set; }
        /// <summary>
        /// Null unless set; the grid options constructor never assigns it.
        /// </summary>
        public ShowCheckBoxesMode? showCheckBoxesMode { get; set; }

        public enum SelectAllMode
        {
            allPages,
            page,
        }

        public enum SelectionMode
        {
            none,
            single,
            multiple
        }

        public enum ShowCheckBoxesMode
        {
            onClick,
            none,
            always,
            onLongTap,
        }
    }
}
