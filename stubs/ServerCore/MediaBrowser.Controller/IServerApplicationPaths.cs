// Stand-in for the server core: the media server's folders.
using MediaBrowser.Common.Configuration;

namespace MediaBrowser.Controller
{
    public interface IServerApplicationPaths : IApplicationPaths
    {
        string ProgramDataPath { get; }

        /// <summary>The folder of the server's program files.</summary>
        string ProgramSystemPath { get; }

        string ConfigurationDirectoryPath { get; }

        string LogDirectoryPath { get; }

        /// <summary>The fonts extracted from media files for subtitle burn-in.</summary>
        string SubtitleFontsPath { get; }

        /// <summary>The OCR (tesseract) language models.</summary>
        string OcrDataPath { get; }

        /// <summary>The folder of transcoding and live stream temporary files.</summary>
        string GetTranscodingTempPath();
    }
}
