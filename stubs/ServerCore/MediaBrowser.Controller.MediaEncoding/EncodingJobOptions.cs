// Stand-in for the server core: the options of a conversion (progressive audio or video file).
namespace MediaBrowser.Controller.MediaEncoding
{
    public class EncodingJobOptions : BaseEncodingJobOptions
    {
        public string OutputDirectory { get; set; }

        public string LogFileNamePrefix { get; set; }
    }
}
