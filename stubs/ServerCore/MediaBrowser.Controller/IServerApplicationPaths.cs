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
    }
}
