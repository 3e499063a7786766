namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Label item for UI display.
    /// </summary>
    public class LabelItem
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value><c>true</c> if this instance is visible; otherwise, <c>false</c>.</value>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public LabelItem() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public LabelItem(string text)
        {
            // Only Text is set. HyperLink and both icons stay null, IsVisible stays true, and
            // CanHideInCompactView stays false, so the label is not hidden in a compact
            // SubMenuList view unless that is set.
            Text = text;
        }

        /// <summary>
        /// Gets or sets the text (markdown).
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the hyperlink.
        /// </summary>
        public string HyperLink { get; set; }


        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        public IconNames? Icon { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        public StandardIcons? StandardIcon { get; set; }

        /// <summary>
        /// Gets or sets whether label can be hidden in the compact view panel.
        /// Only used if is in a <see cref="Lists.SubMenuList"/> item.
        /// </summary>
        public bool CanHideInCompactView { get; set; }
    }
}
