namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Item for showing 'section' caption on panel.
    /// </summary>
    public class CaptionItem
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value><c>true</c> if this instance is visible; otherwise, <c>false</c>.</value>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CaptionItem() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public CaptionItem(string caption)
        {
            // Only Caption is set. IsVisible stays true from its initializer, both icon properties
            // stay null, and CanHideInCompactView stays false unless assigned afterwards.
            Caption = caption;
        }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        public IconNames? Icon { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        public StandardIcons? StandardIcon { get; set; }

        /// <summary>
        /// Gets or sets whether caption can be hidden in the compact view panel.
        /// Only used if is in a <see cref="Lists.SubMenuList"/> item.
        /// </summary>
        public bool CanHideInCompactView { get; set; }
    }
}
