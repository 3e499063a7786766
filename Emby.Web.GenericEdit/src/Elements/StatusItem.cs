namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Status item for UI display.
    /// </summary>
    public class StatusItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StatusItem() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public StatusItem(string caption, string statusText)
        {
            // Status is left at the zero value of ItemStatus. Use the three-argument constructor
            // when a specific status is needed.
            Caption = caption;
            StatusText = statusText;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public StatusItem(string caption, string statusText, ItemStatus status)
        {
            // This is the same as the two-argument constructor but also sets Status.
            // CanHideInCompactView stays false either way.
            Caption = caption;
            StatusText = statusText;
            Status = status;
        }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public ItemStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the status text.
        /// </summary>
        public string StatusText { get; set; }

        /// <summary>
        /// Gets or sets whether status item can be hidden in the compact view panel.
        /// Only used if is in a <see cref="Lists.SubMenuList"/> item.
        /// </summary>
        public bool CanHideInCompactView { get; set; }
    }
}
