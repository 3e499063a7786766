/*
 * Base for select editors: it stores the option list and two item source ids, both qualified by
 * the parent id, plus the line layout and the help mode.
 */
using Emby.Web.GenericEdit.Common;
using MediaBrowser.Model.Attributes;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Web.GenericEdit.Editors
{
    public abstract class EditorSelectBase : EditorBase
    {
        #region Constructors

        protected EditorSelectBase()
        {
        }

        protected EditorSelectBase(string name, string parentId, EditorTypes elementType, IList<EditorSelectOption> selectOptions, string staticItemsSourceId, string itemsSourceId) : base(elementType, name, parentId)
        {
            // Both ids pass through the same call that EditorBase.Id uses, so each can match the
            // Id of a sibling editor.
            ItemsSourceId = EditorHelpers.BuildEditorId(parentId, itemsSourceId);
            StaticItemsSourceId = EditorHelpers.BuildEditorId(parentId, staticItemsSourceId);
            // ToArray copies the options, and a null list throws ArgumentNullException.
            SelectOptions = selectOptions.ToArray();
        }

        #endregion

        public string ItemsSourceId { get; set; }
        public string StaticItemsSourceId { get; set; }

        public virtual bool MultiLine { get; set; }
        public virtual int? LineCount { get; set; }

        public virtual EditorSelectOption[] SelectOptions { get; set; }

        public SelectItemsHelpMode SelectItemsHelpMode { get; set; }
    }
}
