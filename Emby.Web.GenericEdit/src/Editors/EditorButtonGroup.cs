/*
 * Describes a group of button editors, kept as a list copied from the sequence given.
 */
using Emby.Web.GenericEdit.Common;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorButtonGroup : EditorBase
    {
        public EditorButtonGroup()
        {
        }

        public EditorButtonGroup(IEnumerable<EditorButtonItem> buttonItems, string name, string parentId) : base(EditorTypes.ButtonGroup, name, parentId)
        {
            // ToList copies the buttons, and a null sequence throws ArgumentNullException.
            EditorItems = buttonItems.ToList();
        }

        public bool IsBottomPanel { get; set; }
        public List<EditorButtonItem> EditorItems { get; set; }
    }
}
