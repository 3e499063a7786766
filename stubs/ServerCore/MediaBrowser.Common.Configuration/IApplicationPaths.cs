// Stand-in for the server core: the folders the core keeps its files in.
namespace MediaBrowser.Common.Configuration
{
    public interface IApplicationPaths
    {
        string DataPath { get; }

        string TempDirectory { get; }

        string CachePath { get; }

        string ProgramDataPath { get; }
    }
}
