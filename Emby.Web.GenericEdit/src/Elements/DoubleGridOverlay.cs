namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Help overylay detials for a double grid or other elements that allows this.
    /// </summary>
    public class DoubleGridOverlay
    {
        /// <summary>
        /// Gets or sets the text to display on the left (source) overlay.
        /// Markdown supported.
        /// </summary>
        public string LeftText { get; set; }

        /// <summary>
        /// Gets or sets the text to display on the right (destination) overlay.
        /// Markdown supported.
        /// </summary>
        public string RightText { get; set; }
    }
}
