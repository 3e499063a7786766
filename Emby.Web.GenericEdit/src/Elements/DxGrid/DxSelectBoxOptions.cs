/*
 * Holds select box options, including a nested popup options object for its drop-down.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxSelectBoxOptions
    {
        public bool? searchEnabled { get; set; }
        public ApplyValueModes? applyValueMode { get; set; }
        public DxGridPopupOptions dropDownOptions { get; set; }
        public string itemTemplate { get; set; }
        public string fieldTemplate { get; set; }
        public string valueChangeEvent { get; set; }

        /// <summary>
        /// DxGridOptions uses instantly for the editors of lookup and boolean columns.
        /// </summary>
        public enum ApplyValueModes
        {
            instantly,
            useButtons,
        }
    }
}
