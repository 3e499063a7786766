// Stand-in for the client app: the subtitle text sizes of the web app's settings.
namespace Emby.Client.JsModules.Modules.Common.UserSettings
{
    public enum SubtitleTextSize
    {
        verySmall,
        small,
        medium,
        large,
        verylarge,
        surdimensionado
    }
}
