/*
 * Row drag-and-drop settings for a grid, with small nested types for the cursor offset and the
 * drop animation; most members are nullable and stay null until set.
 */
namespace Emby.Web.GenericEdit.Elements.Grid {
    public class GridRowDragging {
        /// <summary>
        /// Both coordinates are plain ints, so a new offset is 0, 0.
        /// </summary>
        public class xyOffset {
            public int x { get; set; }
            public int y { get; set; }
        }

        public bool? allowDropInsideItem { get; set; }
        public bool? allowReordering { get; set; }

        /// <summary>
        /// Unlike the nullable options, a new RowAnimation already holds type slide and duration
        /// 300.
        /// </summary>
        public class RowAnimation {
            public string type { get; set; } = "slide";
            public int duration { get; set; } = 300;
        }

        public RowAnimation animation { get; set; }

        public bool? autoScroll { get; set; }
        public string boundary { get; set; }
        public string container { get; set; }

        public xyOffset cursorOffset { get; set; }

        public object data { get; set; }

        public enum DragDirection { both, horizontal, vertical }
        public DragDirection? dragDirection { get; set; }

        public enum DropFeedbackMode { indicate, push }
        /// <summary>
        /// Nullable, so when left unset it holds no value rather than indicate.
        /// </summary>
        public DropFeedbackMode? dropFeedbackMode { get; set; }

        public bool? dropInsideItem { get; set; }
        public string filter { get; set; }
        public string group { get; set; }
        public string handle { get; set; }
        public double? scrollSensitivity { get; set; }
        public double? scrollSpeed { get; set; }
        public bool? showDragIcons { get; set; }
    }
}
