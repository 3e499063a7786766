// Stand-in for the server core: a named configuration (its key and type) that a configuration factory registers.
using System;

namespace MediaBrowser.Common.Configuration
{
    public class ConfigurationStore
    {
        public string Key { get; set; }

        public Type ConfigurationType { get; set; }
    }
}
