/*
 * Describes an editor for a file path; only the FilePath type sets it apart from EditorBase.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorFilePicker : EditorBase
    {
        public EditorFilePicker()
        {
        }

        public EditorFilePicker(string name, string parentId) : base(EditorTypes.FilePath, name, parentId)
        {
        }
    }
}
