// Stand-in for the server core: a running subtitle conversion that writes to a file.
namespace MediaBrowser.Controller.MediaEncoding
{
    public interface ISubtitleConversionJob
    {
        string OutputPath { get; }

        bool IsCompleted { get; }
    }
}
