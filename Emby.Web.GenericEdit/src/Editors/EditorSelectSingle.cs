/*
 * Single-choice select editor that, whenever AllowEmpty is set, shows an extra empty-valued option
 * first, built anew on every read of the options.
 */
using Emby.Web.GenericEdit.Common;
using MediaBrowser.Model.Attributes;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Web.GenericEdit.Editors
{
    [Editor(EditorTypes.SelectSingle)]
    public class EditorSelectSingle : EditorSelectBase
    {
        /// <summary>
        /// Passes SelectSingle as the editor type to the base, along with the options and both item
        /// source ids.
        /// </summary>
        public EditorSelectSingle(IList<EditorSelectOption> selectOptions, string name, string parentId, string staticItemsSourceId, string itemsSourceId, bool showAsRadio) : base(name, parentId, EditorTypes.SelectSingle, selectOptions, staticItemsSourceId, itemsSourceId)
        {
            ShowAsRadio = showAsRadio;
            // The parameterless constructor leaves this null, so its empty option then has a null
            // name.
            EmptyItemTitle = string.Empty;
        }
        public EditorSelectSingle() { }
        public string EmptyItemTitle { get; set; }
        public bool ShowAsRadio { get; set; }

        public override EditorSelectOption[] SelectOptions
        { 
            get
            {
                if (AllowEmpty)
                {
                    var emptyOption = new EditorSelectOption(string.Empty, EmptyItemTitle);
                    var options = new List<EditorSelectOption> { emptyOption };
                    options.AddRange(base.SelectOptions);
                    return options.ToArray();
                }
                return base.SelectOptions;
            }
            set
            {
                base.SelectOptions = value;
                // if they have set an empty value then we must remove the one we set previously
                // otherwise we will have multiple empty values.
                if (AllowEmpty)
                {
                    // Only a leading option whose value is exactly the empty string is dropped, so
                    // writing back ["", "A"] stores ["A"], and reading again yields ["", "A"].
                    if (base.SelectOptions?.Length > 0 && base.SelectOptions[0].Value == string.Empty)
                    {
                        base.SelectOptions = base.SelectOptions.Skip(1).ToArray();
                    }
                }
            }
        }
    }
}
