// Stand-in for the server core: which parts of a request's URL the log masks.
namespace MediaBrowser.Common.Net
{
    public class UrlLogSanitation
    {
        public bool SanitizeHost { get; set; }

        public bool SanitizePath { get; set; }
    }
}
