// ReSharper disable InconsistentNaming

namespace Emby.Web.GenericEdit.Elements.Grid {
    /// <summary>
    /// Popup settings in which every member is nullable or a reference, so any option not set stays
    /// null; SelectBoxOptions carries one as its dropDownOptions.
    /// </summary>
    public class GridPopupOptions {
        public GridPopupOptions() { }


        /// <summary>
        /// Reuses the SelectBoxOptions.ApplyValueModes enum, so its values are instantly and
        /// useButtons.
        /// </summary>
        public SelectBoxOptions.ApplyValueModes? applyValueMode { get; set; }

        // ReSharper disable once InconsistentNaming
        public string accessKey { get; set; }
        public bool? closeOnOutsideClick { get; set; }
        public object animation { get; set; }
        public object container { get; set; }
        public object contentTemplate { get; set; }
        public bool? deferRendering { get; set; }
        public bool? disabled { get; set; }
        public bool? dragEnabled { get; set; }
        public object elementAttr { get; set; }
        public bool? focusStateEnabled { get; set; }
        public bool? fullScreen { get; set; }
        /// <summary>
        /// Height, width and their limits are whole numbers, while tabIndex below is a double.
        /// </summary>
        public int? height { get; set; }
        public string hint { get; set; }
        public bool? hoverStateEnabled { get; set; }
        public object keyboardNavigation { get; set; }
        public int? maxHeight { get; set; }
        public int? maxWidth { get; set; }
        public int? minHeight { get; set; }
        public int? minWidth { get; set; }
        public object position { get; set; }
        public bool? renderAsync { get; set; }
        public bool? repaintChangesOnly { get; set; }
        public bool? rowAlternationEnabled { get; set; }
        /// <summary>
        /// Takes the same GridRowDragging type that GridOptions uses for its rowDragging.
        /// </summary>
        public GridRowDragging rowDragging { get; set; }
        /// <summary>
        /// resizeEnabled and rtlEnabled are typed as object, so any value can be assigned to them.
        /// </summary>
        public object resizeEnabled { get; set; }
        public object rtlEnabled { get; set; }
        public bool? shading { get; set; }
        public string shadingColor { get; set; }
        public bool? showCloseButton { get; set; }
        public bool? showTitle { get; set; }
        public double? tabIndex { get; set; }
        public string title { get; set; }
        public bool? visible { get; set; }
        public int? width { get; set; }
    }
}
