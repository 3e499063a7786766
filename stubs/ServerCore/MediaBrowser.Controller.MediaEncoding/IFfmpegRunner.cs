// Stand-in for the server core: a run of one of the ffmpeg tools.
namespace MediaBrowser.Controller.MediaEncoding
{
    public interface IFfmpegRunner
    {
        void Start(string commandLineArgs);
    }
}
