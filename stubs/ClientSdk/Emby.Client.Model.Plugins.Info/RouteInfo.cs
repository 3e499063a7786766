// Stand-in for the client app: a page route that a plug-in adds to the app (page, controller, menu entry).
namespace Emby.Client.Model.Plugins.Info
{
    public class RouteInfo
    {
        public string Path { get; set; }

        public string Transition { get; set; }

        public string Controller { get; set; }

        public string ControllerType { get; set; }

        public string Type { get; set; }

        public string Title { get; set; }

        public string Category { get; set; }

        public string ThumbImage { get; set; }

        public string Icon { get; set; }

        public bool SettingsTheme { get; set; }

        public bool AdjustHeaderForEmbeddedScroll { get; set; }

        public int Order { get; set; }

        public bool ClearBackdrop { get; set; }
    }
}
