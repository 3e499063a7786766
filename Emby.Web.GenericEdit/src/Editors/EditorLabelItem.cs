/*
 * Describes a label editor; EditorBrowsable(Never) hides the class from IntelliSense completion
 * lists.
 */
using Emby.Web.GenericEdit.Common;
using System.ComponentModel;

namespace Emby.Web.GenericEdit.Editors
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class EditorLabelItem : EditorBase
    {
        public EditorLabelItem()
        {
        }

        public EditorLabelItem(string name, string parentId) : base(EditorTypes.LabelItem, name, parentId)
        {
        }
    }
}
