namespace Emby.Web.GenericUI.Model.Enums
{
    /// <summary>
    /// This is the dialog size requested for a view. AutoFit is 0, so an unset field takes that
    /// value.
    /// </summary>
    public enum UiDialogSize
    {
        /// <summary>
        /// The automatic fit to content size
        /// </summary>
        AutoFit = 0,

        /// <summary>
        /// The small
        /// </summary>
        Small = 1,

        /// <summary>
        /// The medium
        /// </summary>
        Medium = 2,

        /// <summary>
        /// The medium tall
        /// </summary>
        MediumTall = 3,

        /// <summary>
        /// The full screen minus border
        /// </summary>
        FullScreenBorder = 4,

        /// <summary>
        /// The full screen
        /// </summary>
        FullScreen = 5
    }
}
