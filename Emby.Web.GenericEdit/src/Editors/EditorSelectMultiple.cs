/*
 * Describes a multi-select editor whose MultiLine is always true.
 */
using Emby.Web.GenericEdit.Common;
using System.Collections.Generic;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorSelectMultiple : EditorSelectBase
    {
        public EditorSelectMultiple()
        {
        }

        public EditorSelectMultiple(IList<EditorSelectOption> selectOptions, string name, string parentId, string staticItemsSourceId, string itemsSourceId) : base(name, parentId, EditorTypes.SelectMultiple, selectOptions, staticItemsSourceId, itemsSourceId)
        {
            // Starts at one line; the parameterless constructor leaves it null.
            lineCount = 1;
        }

        public string EmptyItemTitle { get; set; }
        /// <summary>
        /// Overrides only the getter, so an assignment reaches the base setter but reads still
        /// return true.
        /// </summary>
        public override bool MultiLine => true;

        private int? lineCount;
        public override int? LineCount
        {
            get => lineCount;

            set
            {
                // Null assignments are ignored, so once a count is set it never returns to null.
                if (value != null)
                {
                    lineCount = value;
                }
            }
        }
    }
}
