// Stand-in for the server core: the application host that resolves the core's services and the parts' exports.
using System;
using System.Collections.Generic;

namespace MediaBrowser.Common
{
    public interface IApplicationHost
    {
        string Name { get; }

        string SystemId { get; }

        MediaBrowser.Model.Updates.PackageVersionClass SystemUpdateLevel { get; }

        Version ApplicationVersion { get; }

        T Resolve<T>();

        /// <summary>Whether the program was started with this command-line option (e.g. -ignore_vaapi_enabled_flag).</summary>
        bool ContainsStartupOption(string option);

        IEnumerable<T> GetExports<T>(bool manageLifetime = true);
    }
}
