// Stand-in for the client app: the user's subtitle appearance settings, named as the web app names them.
namespace Emby.Client.JsModules.Modules.Common.UserSettings
{
    public class SubtitleStyles
    {
        public SubtitleTextSize textSize { get; set; }

        public string textColor { get; set; }

        public string textBackground { get; set; }

        public float textBackgroundOpacity { get; set; }
    }
}
