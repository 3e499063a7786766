// Stand-in for the server core: a part's source of named configurations.
using System.Collections.Generic;

namespace MediaBrowser.Common.Configuration
{
    public interface IConfigurationFactory
    {
        IEnumerable<ConfigurationStore> GetConfigurations();
    }
}
