namespace Emby.Web.GenericUI.Model.Enums
{
    /// <summary>
    /// Enum UICommandType
    /// </summary>
    public enum UICommandType
    {
        /// <summary>
        /// The custom (on page command)
        /// </summary>
        Custom = 0,

        /// <summary>
        /// The cancel dialog / wizard command
        /// </summary>
        WizardCancel = 1,

        /// <summary>
        /// The back command
        /// </summary>
        WizardBack = 2,

        /// <summary>
        /// The next command
        /// </summary>
        WizardNext = 3,

        /// <summary>
        /// The finish command
        /// </summary>
        WizardFinish = 4,

        /// <summary>
        /// The dialog cancel command
        /// </summary>
        DialogCancel = 5,

        /// <summary>
        /// The dialog ok command
        /// </summary>
        DialogOk = 6,

        /// <summary>
        /// The save of the page data command
        /// </summary>
        PageSave = 7,

        /// <summary>
        /// The page back navigation command
        /// </summary>
        PageBack = 8,

        /// <summary>
        /// Generic UI wizard custom button 1
        /// </summary>
        WizardButton1 = 9,

        /// <summary>
        /// Generic UI wizard custom button 2
        /// </summary>
        WizardButton2 = 10,

        /// <summary>
        /// Generic UI wizard custom button 3
        /// </summary>
        WizardButton3 = 11
    }
}
