/*
 * Describes an item list editor; only the ItemList type sets it apart from EditorBase.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorItemList : EditorBase
    {
        public EditorItemList()
        {
        }

        public EditorItemList(string name, string parentId) : base(EditorTypes.ItemList, name, parentId)
        {
        }
    }
}
