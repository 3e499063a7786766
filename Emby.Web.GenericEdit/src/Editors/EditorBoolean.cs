/*
 * Describes a boolean editor, which never allows an empty value.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorBoolean : EditorBase
    {
        public EditorBoolean()
        {
        }

        public EditorBoolean(string name, string parentId) : base(EditorTypes.Boolean, name, parentId)
        {
        }

        /// <summary>
        /// Reads always return false, and any value assigned is discarded.
        /// </summary>
        public override bool AllowEmpty { get => false; set { } }
    }
}
