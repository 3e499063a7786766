/*
 * Describes a single button editor; it adds nothing to EditorBase beyond the ButtonItem type.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorButtonItem : EditorBase
    {
        public EditorButtonItem()
        {
        }

        public EditorButtonItem(string name, string parentId) : base(EditorTypes.ButtonItem, name, parentId)
        {
        }
    }
}
