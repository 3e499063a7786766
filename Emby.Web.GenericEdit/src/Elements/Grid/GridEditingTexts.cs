namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members keep the widget's built-in captions.
    /// </summary>
    public class GridEditingTexts
    {
        /// <summary>
        /// <para>Customizes the text of the toolbar button that adds a new data row.</para>
        /// <para></para>
        /// <para>Same as the addRow option of grid.getStateOptions().localization.messages</para>
        /// </summary>
        public string addRow { get; set; }
            
        /// <summary>
        /// <para>Customizes the text of the Reset button in the confirmation window that appears when the editing.allowUpdating option is true, the editing.mode is "batch", and there are changes to save.</para>
        /// <para></para>
        /// <para>This confirmation window appears when a user navigates away from the widget by changing the page size or page index, switching pages, expanding a row, or clicking the Clear Sorting or Clear Grouping buttons.</para>
        /// </summary>
        public string cancelAllChanges { get; set; }

        /// <summary>
        /// <para>Customizes the text of a tooltip for the editor cancellation button.</para>
        /// <para></para>
        /// <para>Appears only when the editing.useIcons property is true.</para>
        /// </summary>
        public string cancelRowChanges { get; set; }

        /// <summary>
        /// Asks the confirmation window’s message on whether to delete the row’s records.
        /// </summary>
        public string confirmDeleteMessage { get; set; }

        /// <summary>
        /// Asks the confirmation window’s title on whether to delete the row’s records.
        /// </summary>
        public string confirmDeleteTitle { get; set; }

        /// <summary>
        /// Customizes the text of the toolbar button that deletes a data row.
        /// </summary>
        public string deleteRow { get; set; }

        /// <summary>
        /// <para>Customizes the text of the toolbar button that edits a data row.</para>
        /// <para></para>
        /// <para>Applicable if editing.mode is either "popup" or "form".</para>
        /// </summary>
        public string editRow { get; set; }

        /// <summary>
        /// <para>Customizes text displayed on the Save button in the confirmation window that appears when the editing.allowUpdating option is true, the editing.mode is "batch", and there are changes to save.</para>
        /// <para></para>
        /// <para>This confirmation window appears when a user navigates away from the widget by changing the page size or page index, switching pages, expanding a row, or clicking the Clear Sorting or Clear Grouping buttons.</para>
        /// </summary>
        public string saveAllChanges { get; set; }

        /// <summary>
        /// <para>Customizes the text of a tooltip for the editor saving button.</para>
        /// <para></para>
        /// <para>Appears only when the editing.useIcons property is true.</para>
        /// </summary>
        public string saveRowChanges { get; set; }

        /// <summary>
        /// Customizes the text of the toolbar button that undeletes a data row.
        /// </summary>
        public string undeleteRow { get; set; }

        /// <summary>
        /// <para>Customizes the text of the Cancel button displayed in the confirmation window that appears when:</para>
        /// <para></para>
        /// <para>the editing.allowUpdating option is true</para>
        /// <para></para>
        /// <para>the editing.mode is "batch"</para>
        /// <para></para>
        /// <para>the grid has pending unsaved changes</para>
        /// <para></para>
        /// <para>This confirmation window appears when a user navigates away from the widget by changing the page size or page index, switching pages, expanding a row, or clicking the Clear Sorting or Clear Grouping buttons.</para>
        /// </summary>
        public string validationCancelChanges { get; set; }
    }
}
