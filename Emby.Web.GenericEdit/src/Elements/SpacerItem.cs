namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Spacer item for UI display.
    /// This item provides a line/seperator or blank for spacing between
    /// sections.
    /// </summary>
    public class SpacerItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SpacerItem() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public SpacerItem(Common.SpacerSize spacerSize)
        {
            // Without this constructor, Size holds the zero value of the SpacerSize enum. Pass a
            // size to choose the spacer explicitly.
            Size = spacerSize;
        }

        /// <summary>
        /// Gets or sets the size of the spacer.
        /// </summary>
        /// <value>The size.</value>
        public Common.SpacerSize Size { get; set; }

        /// <summary>
        /// Gets or sets whether spacer can be hidden in the compact view panel.
        /// Only used if is in a <see cref="Lists.SubMenuList"/> item.
        /// </summary>
        public bool CanHideInCompactView { get; set; }
    }
}
