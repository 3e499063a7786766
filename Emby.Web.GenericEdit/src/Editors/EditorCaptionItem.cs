/*
 * Describes a caption editor; the Browsable(false) attribute hides the class from designers and
 * property grids.
 */
using Emby.Web.GenericEdit.Common;
using System.ComponentModel;

namespace Emby.Web.GenericEdit.Editors
{
    [Browsable(false)]
    public class EditorCaptionItem : EditorBase
    {
        public EditorCaptionItem()
        {
        }

        public EditorCaptionItem(string name, string parentId) : base(EditorTypes.CaptionItem, name, parentId)
        {
        }
    }
}
