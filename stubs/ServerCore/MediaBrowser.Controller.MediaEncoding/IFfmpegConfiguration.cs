// Stand-in for the server core: the paths and environment that the ffmpeg tools run with.
namespace MediaBrowser.Controller.MediaEncoding
{
    public interface IFfmpegConfiguration
    {
        string EncoderPath { get; }

        string ProbePath { get; }

        string DetectPath { get; }

        EnvironmentVariableSetting[] EnvironmentVariables { get; }

        bool ShowD3D9CodecVariants { get; }
    }
}
