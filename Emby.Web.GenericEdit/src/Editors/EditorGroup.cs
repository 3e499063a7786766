/*
 * Describes a titled group that holds child editors and an optional title button.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorGroup : EditorBase
    {
        public EditorGroup()
        {
        }

        public EditorGroup(string title, EditorBase[] editorItems, string name, string parentId, EditorButtonItem titleButton) : base(EditorTypes.Group, name, parentId)
        {
            // Replaces the DisplayName that the base constructor derived from name, so the title
            // is shown instead.
            DisplayName = title;
            EditorItems = editorItems;
            TitleButton = titleButton;
        }

        public EditorButtonItem TitleButton { get; set; }

        public EditorBase[] EditorItems { get; set; }
    }
}
