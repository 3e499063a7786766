namespace Emby.Web.GenericUI.Model.Enums
{
    /// <summary>
    /// None is 0, so a view that sets no close action gets this value.
    /// </summary>
    public enum UiQueryCloseAction
    {
        /// <summary>
        /// The none
        /// </summary>
        None = 0,

        /// <summary>
        /// The ask save if changes were made
        /// </summary>
        AskSaveWhenChanged = 1,

        /// <summary>
        /// The ask save always
        /// </summary>
        AskSaveAlways = 2
    }
}
