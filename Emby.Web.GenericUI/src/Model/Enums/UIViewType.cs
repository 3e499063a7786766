using System.ComponentModel;

namespace Emby.Web.GenericUI.Model.Enums
{
    /// <summary>
    /// Enum UIViewType
    /// </summary>
    public enum UIViewType
    {
        /// <summary>
        /// The regular page
        /// </summary>
        [Description("RegularPage")]
        RegularPage = 0,

        /// <summary>
        /// The modal dialog
        /// </summary>
        [Description("Dialog")]
        Dialog = 1,

        /// <summary>
        /// The wizard dialog
        /// </summary>
        [Description("Wizard")]
        Wizard = 2
    }
}
