/*
 * Describes an editor for a folder path; only the FolderPath type sets it apart from EditorBase.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorFolderPicker : EditorBase
    {
        public EditorFolderPicker()
        {
        }

        public EditorFolderPicker(string name, string parentId) : base(EditorTypes.FolderPath, name, parentId)
        {
        }
    }
}
