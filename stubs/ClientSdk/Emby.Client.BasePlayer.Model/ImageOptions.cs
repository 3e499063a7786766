// Stand-in for the client app: the options of an image URL (type, tag, height).
namespace Emby.Client.BasePlayer.Model
{
    public class ImageOptions
    {
        public string Type { get; set; }

        public string Tag { get; set; }

        public int? Height { get; set; }
    }
}
