/*
 * Editing options for the grid: which of adding, deleting and updating are allowed, the edit mode
 * and refresh mode, how editing starts, icon use and the action texts. form and popup are untyped
 * objects passed on as given.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridEditing
    {
        public bool? highlightEditableColumns { get; set; }
        public bool? allowAdding { get; set; }
        public bool? allowDeleting { get; set; }
        public bool? allowUpdating { get; set; }
        public object form { get; set; }
        public GridEditMode? mode { get; set; }
        public object popup { get; set; }
        public GridEditRefreshMode? refreshMode { get; set; }
        public bool? selectTextOnEditStart { get; set; }
        public string startEditAction { get; set; }
        public DxGridEditingTexts texts { get; set; }
        public bool? useIcons { get; set; }

        public enum GridEditMode
        {
            row,
            batch,
            cell,
            form,
            popup
        }

        public enum GridEditRefreshMode
        {
            full,
            reshape,
            repaint
        }
    }
}
