/*
 * Holds options for a popup, such as a select box drop-down, with every value nullable or
 * object-typed so that anything left unset stays null.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridPopupOptions
    {
        public DxGridPopupOptions()
        {
        }

        /// <summary>
        /// Reuses the apply value mode enum from DxSelectBoxOptions.
        /// </summary>
        public DxSelectBoxOptions.ApplyValueModes? applyValueMode { get; set; }
        public string accessKey { get; set; }
        public bool? closeOnOutsideClick { get; set; }
        /// <summary>
        /// Properties typed as object accept any value the caller assigns, such as a number, a
        /// string or a nested object.
        /// </summary>
        public object animation { get; set; }
        public object container { get; set; }
        public object contentTemplate { get; set; }
        public bool? deferRendering { get; set; }
        public bool? disabled { get; set; }
        public bool? dragEnabled { get; set; }
        public object elementAttr { get; set; }
        public bool? focusStateEnabled { get; set; }
        public bool? fullScreen { get; set; }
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
        /// Reuses the row dragging options type from the grid.
        /// </summary>
        public DxGridRowDragging rowDragging { get; set; }
        /// <summary>
        /// resizeEnabled and rtlEnabled are typed as object rather than bool?, so they take values
        /// of any type.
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
