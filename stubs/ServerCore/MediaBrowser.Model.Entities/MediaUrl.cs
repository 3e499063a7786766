// Stand-in for the server core: a link to a video on the web, such as a trailer.
namespace MediaBrowser.Model.Entities
{
    public class MediaUrl
    {
        public string Name { get; set; }

        public string Url { get; set; }
    }
}
