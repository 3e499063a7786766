/*
 * Editor entry of the spacer item type, adding nothing beyond what its base takes from the name
 * and parent id.
 */
using Emby.Web.GenericEdit.Common;
using MediaBrowser.Model.Attributes;

namespace Emby.Web.GenericEdit.Editors
{
    [Editor(EditorTypes.SpacerItem)]
    public class EditorSpacerItem : EditorBase
    {
        public EditorSpacerItem()
        {

        }
        public EditorSpacerItem(string name, string parentId) : base(EditorTypes.SpacerItem, name, parentId)
        {
        }
    }
}
