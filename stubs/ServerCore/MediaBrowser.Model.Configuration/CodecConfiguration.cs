// Stand-in for the server core: the saved settings of one codec.
namespace MediaBrowser.Model.Configuration
{
    public class CodecConfiguration
    {
        public string CodecId { get; set; }

        public bool IsEnabled { get; set; }

        public int Priority { get; set; }
    }
}
