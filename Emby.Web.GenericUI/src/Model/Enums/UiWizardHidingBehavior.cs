namespace Emby.Web.GenericUI.Model.Enums
{
    /// <summary>
    /// AutoCancel is 0, so a wizard that sets no hiding behavior gets this value.
    /// </summary>
    public enum UiWizardHidingBehavior
    {
        /// <summary>
        /// The automatic cancel run time
        /// </summary>
        AutoCancel = 0,

        /// <summary>
        /// The automatic to background
        /// </summary>
        AutoBackground = 1,

        /// <summary>
        /// The ask cancel background
        /// </summary>
        AskCancel = 2,

        /// <summary>
        /// The ask to background
        /// </summary>
        AskBackground = 3
    }
}
