// Stand-in for the server core: the live TV configuration (named configuration "livetv").
namespace MediaBrowser.Model.LiveTv
{
    public class LiveTvOptions
    {
        /// <summary>How many minutes of a live stream's buffer are kept; null or 0 keeps all.</summary>
        public int? BufferLimitInMinutes { get; set; }
    }
}
