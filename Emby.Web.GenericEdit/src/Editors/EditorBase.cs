/*
 * Holds the fields shared by every editor descriptor: its kind, name, parent and display text,
 * plus an id derived from the parent and the name. Subclasses pass their own EditorTypes value
 * through the protected constructor.
 */
using Emby.Web.GenericEdit.Common;
using System.Collections.Generic;

namespace Emby.Web.GenericEdit.Editors
{
    public abstract class EditorBase
    {
        #region Constructors

        protected EditorBase()
        {
        }

        protected EditorBase(EditorTypes editorType, string name, string parentId)
        {
            EditorType = editorType;
            Name = name;
            // Computed once here, so later changes to Name do not update DisplayName.
            DisplayName = EditorHelpers.SplitByCasing(name);
            ParentId = parentId;
        }

        #endregion

        #region Basic Properties

        public EditorTypes EditorType { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// Recomputed on every read, so it follows any later change to ParentId or Name.
        /// </summary>
        public string Id => EditorHelpers.BuildEditorId(ParentId, Name);

        public virtual bool AllowEmpty { get; set; }
        public virtual bool IsReadOnly { get; set; }
        public virtual bool IsAdvanced { get; set; }
        public string DisplayName { get; set; }

        public string Description { get; set; }

        public bool FeatureRequiresPremiere { get; set; }
        public string ParentId { get; set; }

        public List<EditorButtonItem> ExtensionButtons { get; set; }

        /// <summary>
        /// Gets or sets the id of another editor whose Description is shown under a separator below this editor.
        /// </summary>
        public string DescriptionSourceId { get; set; }

        #endregion
    }
}
