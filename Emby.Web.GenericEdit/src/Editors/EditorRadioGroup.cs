/*
 * Describes a radio button group whose options can be given directly and whose items source is
 * named by an id.
 */
using Emby.Web.GenericEdit.Common;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorRadioGroup : EditorBase
    {
        public EditorRadioGroup()
        {
        }

        public EditorRadioGroup(string name, string parentId) : base(EditorTypes.RadioGroup, name, parentId)
        {
        }

        public EditorRadioGroup(IList<EditorRadioOption> radioOptions, string name, string parentId, string itemsSourceId) : base(EditorTypes.RadioGroup, name, parentId)
        {
            // Stored as passed, unlike EditorSelectBase, which combines its source ids with
            // parentId.
            ItemsSourceId = itemsSourceId;
            EmptyItemTitle = string.Empty;
            // ToArray copies the options, and a null list throws ArgumentNullException.
            RadioOptions = radioOptions.ToArray();
        }

        public string ItemsSourceId { get; set; }
        public string EmptyItemTitle { get; set; }

        public EditorRadioOption[] RadioOptions { get; set; }
    }
}
