/*
 * Editor entry of the status item type, adding nothing beyond what its base takes from the name
 * and parent id.
 */
using Emby.Web.GenericEdit.Common;
using MediaBrowser.Model.Attributes;

namespace Emby.Web.GenericEdit.Editors
{
    [Editor(EditorTypes.StatusItem)]
    public class EditorStatusItem : EditorBase
    {
        public EditorStatusItem() { }
        public EditorStatusItem(string name, string parentId) : base(EditorTypes.StatusItem, name, parentId)
        {
        }
    }
}
