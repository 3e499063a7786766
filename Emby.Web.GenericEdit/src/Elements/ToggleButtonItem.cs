namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Button item for UI display.
    /// </summary>
    public class ToggleButtonItem : ButtonItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ToggleButtonItem() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public ToggleButtonItem(string caption) : base(caption) { }


        /// <summary>
        /// Gets a value indicating whether to render as a toggle button.
        /// </summary>
        /// <value><c>true</c> if this instance is a toggle; otherwise, <c>false</c>.</value>
        public bool IsToogle => true;


        /// <summary>
        /// Gets or sets a value indicating whether this instance is checked.
        /// </summary>
        /// <value><c>true</c> if this instance is checked; otherwise, <c>false</c>.</value>
        public bool IsChecked { get; set; }

    }
}
