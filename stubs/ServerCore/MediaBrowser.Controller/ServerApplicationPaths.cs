// Stand-in for the server core: its folders, all under the data folder given at the start.
using System.IO;
using MediaBrowser.Common.Configuration;

namespace MediaBrowser.Controller
{
    public class ServerApplicationPaths : IServerApplicationPaths
    {
        public ServerApplicationPaths(string programDataPath)
        {
            ProgramDataPath = programDataPath;
        }

        public string ProgramDataPath { get; }

        public string ProgramSystemPath => System.AppContext.BaseDirectory;

        public string DataPath => Path.Combine(ProgramDataPath, "data");

        public string TempDirectory => Path.Combine(ProgramDataPath, "temp");

        public string CachePath => Path.Combine(ProgramDataPath, "cache");

        public string ConfigurationDirectoryPath => Path.Combine(ProgramDataPath, "config");

        public string LogDirectoryPath => Path.Combine(ProgramDataPath, "logs");

        public string SubtitleFontsPath => Path.Combine(CachePath, "subtitlefonts");

        public string OcrDataPath => Path.Combine(ProgramDataPath, "ocr");

        public string GetTranscodingTempPath() => Path.Combine(ProgramDataPath, "transcoding-temp");
    }
}
