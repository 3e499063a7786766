using System.Collections.Generic;

namespace Emby.Web.GenericEdit.Elements.List
{

    /// <summary>
    /// All in one style list item.
    /// Will pick the best look to fit this data, especially if it is a child item
    /// displayed on an <see cref="Emby.Web.GenericEdit.Elements.Lists.SubMenuList"/>.
    /// </summary>
    public class GenericListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GenericListItem()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GenericListItem(IconNames icon, string primaryText, string secondaryText)
        {
            // Only the IconNames icon is set, so StandardIcon stays null. IconMode stays
            // LargeInCircle and Status stays Unavailable from their initializers, so a new item
            // reports Unavailable until Status is changed.
            Icon = icon;
            PrimaryText = primaryText;
            // Tag, Button1, Button2, Toggle and SubItems all stay null. Per the Toggle property
            // comment, Button2 must remain null for Toggle to be shown, and PercentComplete is
            // only used when HasPercentage is set to true.
            SecondaryText = secondaryText;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GenericListItem(StandardIcons icon, string primaryText, string secondaryText)
        {
            // This overload sets StandardIcon instead of Icon, leaving Icon null, so an item built
            // by either constructor has exactly one kind of icon. Assigning the other one
            // afterwards gives the item both.
            StandardIcon = icon;
            PrimaryText = primaryText;
            SecondaryText = secondaryText;
        }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        public TagItem Tag { get; set; }

        /// <summary>
        /// Gets or sets the icon mode. Default is <see cref="ItemListIconMode.LargeInCircle"/>.
        /// </summary>
        public ItemListIconMode IconMode { get; set; } = ItemListIconMode.LargeInCircle;

        /// <summary>
        /// Gets or sets the status. Default is <see cref="ItemStatus.Unavailable"/>.
        /// </summary>
        public ItemStatus Status { get; set; } = ItemStatus.Unavailable;

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        public IconNames? Icon { get; set; }

        /// <summary>
        /// Gets or sets the standard icon.
        /// </summary>
        public StandardIcons? StandardIcon { get; set; }

        /// <summary>
        /// Gets or sets the primary text.
        /// If <see cref="ShowSecondaryFirst"/> is <c>true</c> this is shown below <see cref="SecondaryText"/>.
        /// </summary>
        public string PrimaryText { get; set; }

        /// <summary>
        /// Gets or sets the secondary text.
        /// </summary>
        public string SecondaryText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show the secondary text value before the primary.
        /// </summary>
        public bool ShowSecondaryFirst { get; set; }

        /// <summary>
        /// Gets or sets whether a percentage is to be shown.
        /// </summary>
        public bool HasPercentage { get; set; }

        /// <summary>
        /// Gets or sets the progress percentage. Only used when <see cref="HasPercentage"/> = <c>true</c>.
        /// </summary>
        public int PercentComplete { get; set; }

        /// <summary>
        /// Gets or sets the hyperlink value. If <c>null</c> primary and secondary text are not hyperlinks.
        /// </summary>
        public string HyperLink { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to create a hyperlink that goes to an external URI (website).
        /// Default is <c>false</c>.
        /// </summary>
        public bool HyperLinkTargetExternal { get; set; }

        /// <summary>
        /// Gets or sets button 1 (first button) details.
        /// </summary>
        public ButtonItem Button1 { get; set; }

        /// <summary>
        /// Gets or sets button 2 (second button) details.
        /// </summary>
        public ButtonItem Button2 { get; set; }

        /// <summary>
        /// Gets or sets button 2 as a toggle button. To show this toggle button, Button2 should not be specified.
        /// </summary>
        public ToggleButtonItem Toggle { get; set; }

        /// <summary>
        /// Gets or sets the sub items.
        /// </summary>
        public List<GenericListItem> SubItems { get; set; }
    }
}
