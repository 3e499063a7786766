using System.Collections.Generic;

namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Button item for UI display.
    /// </summary>
    public class ButtonItem
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value><c>true</c> if this instance is visible; otherwise, <c>false</c>.</value>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public ButtonItem() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public ButtonItem(string caption)
        {
            // Only Caption is set here. IsEnabled and IsVisible keep their true defaults from the
            // property initializers, and Data1, Data2, icons and sub menu all stay null.
            Caption = caption;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ButtonItem(List<ButtonItem> subMenuButtons)
        {
            // A sub menu button always gets the context menu standard icon. Caption stays null, so
            // the button has no text unless Caption is assigned afterwards.
            StandardIcon = StandardIcons.ContextMenu;
            // The list reference is stored, not copied, so later changes to the caller's list also
            // change this button's sub menu. A null list leaves the button with no sub menu.
            SubMenuButtons = subMenuButtons;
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
        /// Gets or sets the Data1. A generic string, its meaning determined by the <see cref="ButtonItem"/>. 
        /// Warning: this is a public API used in thousands of places, use a ButtonItemExtra for new variables !
        /// </summary>
        public string Data1 { get; set; }

        /// <summary>
        /// Gets or sets the CommandId (Data1). A generic string, its meaning determined by the <see cref="ButtonItem"/>.
        /// </summary>
        public string CommandId
        {
            // CommandId has no storage of its own. Reading or writing it reads or writes Data1, so
            // setting both keeps only whichever value was written last.
            get => Data1;
            set => Data1 = value;
        }

        /// <summary>
        /// Gets or sets the Data2. A generic string, its meaning determined by the <see cref="ButtonItem"/>
        /// Warning: this is a public API used in thousands of places, use a ButtonItemExtra for new variables !
        /// </summary>        
        public string Data2 { get; set; }

        /// <summary>
        /// Gets or sets the ItemData (Data2). A generic string, its meaning determined by the <see cref="ButtonItem"/>.
        /// </summary>
        public string ItemData
        {
            // ItemData is an alias for Data2 in the same way, so ItemData and Data2 can never hold
            // different values.
            get => Data2;
            set => Data2 = value;
        }

        /// <summary>
        /// Gets or sets the confirmation prompt.
        /// </summary>
        public string ConfirmationPrompt { get; set; }

        /// <summary>
        /// Gets or sets whether button will be shown in the 'bottom' panel, for choices a user makes
        /// prior to committing to an action.
        /// Only generally used when button is created by an Edit module using an <see cref="Action"/>
        /// and may ask the viewer to confirm a choice/s.
        /// Only used when button creates a dialog.
        /// </summary>
        public bool CreateInBottomPanel { get; set; }

        /// <summary>
        /// Gets or sets button actions sub menu buttons.
        /// </summary>
        public List<ButtonItem> SubMenuButtons { get; set; }

        /// <summary>
        /// Gets or sets whether button has a simple yes/no or OK/cancel action and is appropriately tagged for
        /// display as a page button.
        /// When not true button can only be shown as a list item in a panel, not as a page button.
        /// Only used by page creation process when <see cref="ConfirmationPrompt"/> is used and Caption makes sense if
        /// rendered as text only.
        /// </summary>
        public bool CanShowAsPageButton { get; set; }

        /// <summary>
        /// Gets or sets whether button can be hidden in the compact view panel.
        /// Only used if is in a <see cref="Lists.SubMenuList"/> item.
        /// </summary>
        public bool CanHideInCompactView { get; set; }
    }
}
