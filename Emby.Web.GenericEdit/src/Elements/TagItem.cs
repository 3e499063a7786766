namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Tag item for UI display.
    /// </summary>
    public class TagItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TagItem()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TagItem(string text, TagTypes tagType, string color = null)
        {
            Text = text;
            TagType = tagType;
            // color defaults to null, so a tag built without it has no explicit color. No
            // constructor sets Icon or StandardIcon; they must be assigned afterwards.
            Color = color;
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the type of the tag.
        /// </summary>
        public TagTypes TagType { get; set; }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        public IconNames? Icon { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        public StandardIcons? StandardIcon { get; set; }
    }
}
