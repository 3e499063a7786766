using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members leave the client widget's own defaults in force.
    /// </summary>
    public class GridEditing
    {
        /// <summary>
        /// Member names are sent as lower-case text and must match the client's mode names.
        /// </summary>
        public enum GridEditMode
        {
            /// <summary>
            /// An end user saves/cancels changes separately for each row.
            /// </summary>
            row,
            /// <summary>
            /// An end user makes changes in multiple rows and saves/cancels changes separately for all rows. The grid requests a single batch of changes.
            /// </summary>
            batch,
            /// <summary>
            /// An end user makes changes in multiple rows and saves/cancels changes separately for all rows. The grid requests changes in individual cells sequentially.
            /// </summary>
            cell,
            /// <summary>
            /// <para>An end user edits a row in a form outside the data grid.</para>
            /// <para></para>
            /// <para>Deprecated starting from v21.1 Popup and form (deprecated in 21.1) Use the popup and Popup.form nested properties instead.</para>
            /// </summary>
            form,
            /// <summary>
            /// <para>An end user edits a row in a popup outside the data grid.</para>
            /// <para></para>
            /// <para>Deprecated starting from v21.1 Popup and form (deprecated in 21.1) Use the popup and Popup.form nested properties instead.</para>
            /// </summary>
            popup
        }

        /// <summary>
        /// Names are passed as the client's refresh mode values.
        /// </summary>
        public enum GridEditRefreshMode
        {
            /// <summary>
            /// <para>The grid completely reloads all structure - rows and columns.</para>
            /// </summary>
            full,
            /// <summary>
            /// <para>The grid reloads only columns.</para>
            /// <para></para>
            /// <para>Use this mode if edited rows do not change row heights and do not use the "full" refresh mode for consumed data fields.</para>
            /// </summary>
            reshape,
            /// <summary>
            /// <para>The grid reloads cells only.</para>
            /// <para></para>
            /// <para>Use this mode if edited rows do not change row heights and do not use the "full" or "reshape" refresh mode for consumed data fields.</para>
            /// </summary>
            repaint
        }

        /// <summary>
        /// Specifies whether the data grid highlights cells that can be edited.
        /// </summary>
        [DefaultValue(null)]
        public bool? highlightEditableColumns { get; set; }

        /// <summary>
        /// Specifies whether users can add new data records.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowAdding { get; set; }

        /// <summary>
        /// Specifies whether users can delete data records.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowDeleting { get; set; }

        /// <summary>
        /// Specifies whether users can update data records.
        /// </summary>
        [DefaultValue(null)]
        public bool? allowUpdating { get; set; }

        /// <summary>
        /// <para>Configures an editing form.</para>
        /// </summary>
        [DefaultValue(null)]
        public object form { get; set; }

        /// <summary>
        /// Specifies the editing mode.
        /// </summary>
        [DefaultValue(null)]
        public GridEditMode? mode { get; set; }

        /// <summary>
        /// <para>Configures an editing popup.</para>
        /// </summary>
        [DefaultValue(null)]
        public object popup { get; set; }

        /// <summary>
        /// Specifies how to refresh the grid when the refresh() method is called. The method is called automatically when some actions are performed.
        /// </summary>
        [DefaultValue(null)]
        public GridEditRefreshMode? refreshMode { get; set; }

        /// <summary>
        /// Specifies whether to select text when the editor is in the editing state.
        /// </summary>
        [DefaultValue(null)]
        public bool? selectTextOnEditStart { get; set; }

        /// <summary>
        /// Specifies the event that will trigger editing.
        /// </summary>
        [DefaultValue(null)]
        public string startEditAction { get; set; }

        /// <summary>
        /// Changes editing-related texts.
        /// </summary>
        [DefaultValue(null)]
        public GridEditingTexts texts { get; set; }

        /// <summary>
        /// Specifies whether the editor should display icons to save or cancel applied changes.
        /// </summary>
        [DefaultValue(null)]
        public bool? useIcons { get; set; }
    }
}
