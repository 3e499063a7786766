// Stand-in for the server core: facts about the machine the server runs on, read from the runtime.
using System.Runtime.InteropServices;
using MediaBrowser.Model.System;

namespace MediaBrowser.ServerCore
{
    public class EnvironmentInfo : IEnvironmentInfo
    {
        public OperatingSystem OperatingSystem => global::System.OperatingSystem.IsWindows()
            ? OperatingSystem.Windows
            : global::System.OperatingSystem.IsMacOS() ? OperatingSystem.OSX : OperatingSystem.Linux;

        public string OperatingSystemVersion => RuntimeInformation.OSDescription;

        public Architecture OsArchitecture => RuntimeInformation.OSArchitecture;

        public Architecture ProcessArchitecture => RuntimeInformation.ProcessArchitecture;
    }
}
