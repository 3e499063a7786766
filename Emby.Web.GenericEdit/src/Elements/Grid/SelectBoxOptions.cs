/*
 * Select-box editor settings; GridOptions gives lookup and boolean columns one with search off and
 * values applied instantly, and dropDownOptions holds popup settings.
 */
namespace Emby.Web.GenericEdit.Elements.Grid {
    public class SelectBoxOptions {
        public enum ApplyValueModes { instantly, useButtons }

        public bool? searchEnabled { get; set; }
        public ApplyValueModes? applyValueMode { get; set; }
        public GridPopupOptions dropDownOptions { get; set; }
        public string itemTemplate { get; set; }
        public string fieldTemplate { get; set; }
        public string valueChangeEvent { get; set; }
    }
}
