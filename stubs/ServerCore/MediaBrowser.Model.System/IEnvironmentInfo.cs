// Stand-in for the server core: facts about the machine the server runs on.
namespace MediaBrowser.Model.System
{
    public interface IEnvironmentInfo
    {
        OperatingSystem OperatingSystem { get; }

        string OperatingSystemVersion { get; }

        global::System.Runtime.InteropServices.Architecture OsArchitecture { get; }

        global::System.Runtime.InteropServices.Architecture ProcessArchitecture { get; }
    }
}
