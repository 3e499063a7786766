// Stand-in for the server core: the size of a plug-in dialog.

namespace MediaBrowser.Model.Plugins.UI.Views.Enums
{
    public enum DialogSize
    {
        AutoFit,
        Small,
        Medium,
        MediumTall,
        FullScreenBorder,
        FullScreen
    }
}
