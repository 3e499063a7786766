/*
 * Describes a progress editor; only the ProgressItem type sets it apart from EditorBase.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorProgressItem : EditorBase
    {
        public EditorProgressItem()
        {
        }

        public EditorProgressItem(string name, string parentId) : base(EditorTypes.ProgressItem, name, parentId)
        {
        }
    }
}
