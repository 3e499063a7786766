// Stand-in for the server core: the configuration manager (the main configuration and the named ones).
using System;
using System.Collections.Generic;

namespace MediaBrowser.Common.Configuration
{
    public interface IConfigurationManager
    {
        event EventHandler<ConfigurationUpdateEventArgs> NamedConfigurationUpdated;

        IApplicationPaths CommonApplicationPaths { get; }

        void AddParts(IEnumerable<IConfigurationFactory> factories);

        object GetConfiguration(string key);

        void SaveConfiguration(string key, object configuration);

        void SaveConfiguration();
    }
}
