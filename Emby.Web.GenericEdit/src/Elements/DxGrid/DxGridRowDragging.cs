/*
 * Holds row drag-and-drop options, with nested types for the cursor offset and the animation, and
 * two enums.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridRowDragging
    {
        public bool? allowDropInsideItem { get; set; }
        public bool? allowReordering { get; set; }
        /// <summary>
        /// Null until assigned; a new RowAnimation starts with slide and 300.
        /// </summary>
        public RowAnimation animation { get; set; }
        public bool? autoScroll { get; set; }
        public string boundary { get; set; }
        public string container { get; set; }
        /// <summary>
        /// Not nullable; a new xyOffset has x and y at zero.
        /// </summary>
        public xyOffset cursorOffset { get; set; }
        public object data { get; set; }
        public DragDirection? dragDirection { get; set; }
        public DropFeedbackMode? dropFeedbackMode { get; set; }
        public bool? dropInsideItem { get; set; }
        public string filter { get; set; }
        public string group { get; set; }
        public string handle { get; set; }
        public double? scrollSensitivity { get; set; }
        public double? scrollSpeed { get; set; }
        public bool? showDragIcons { get; set; }

        public class xyOffset
        {
            public int x { get; set; }
            public int y { get; set; }
        }

        public class RowAnimation
        {
            /// <summary>
            /// These initializers give every new instance a type and a duration even when the
            /// caller sets neither.
            /// </summary>
            public string type { get; set; } = "slide";
            public int duration { get; set; } = 300;
        }

        /// <summary>
        /// Enum members keep their lowercase names as they stand.
        /// </summary>
        public enum DropFeedbackMode
        {
            indicate,
            push,
        }

        public enum DragDirection
        {
            both,
            horizontal,
            vertical
        }
    }
}
