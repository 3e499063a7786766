/*
 * Text editor entry that adds an optional maximum length, a multi-line switch with an optional
 * line count, and a password flag to its base.
 */
using Emby.Web.GenericEdit.Common;
using MediaBrowser.Model.Attributes;

namespace Emby.Web.GenericEdit.Editors
{
    [Editor(EditorTypes.Text)]
    public class EditorText : EditorBase
    {
        public EditorText() { }
        public EditorText(string name, string parentId) : base(EditorTypes.Text, name, parentId)
        {
        }

        public int? MaxLength { get; set; }
        public bool MultiLine { get; set; }
        public int? LineCount { get; set; }
        public bool IsPassword { get; set; }
    }
}
