// Stand-in for the server core: what happens to a wizard that the user leaves.

namespace MediaBrowser.Model.Plugins.UI.Views.Enums
{
    public enum WizardHidingBehavior
    {
        AutoCancel,
        AutoBackgound,
        AutoAskCancel,
        AutoAskBakcgournd
    }
}
