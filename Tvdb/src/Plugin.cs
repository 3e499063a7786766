using System.Collections.Generic;
using MediaBrowser.Common.Configuration;

namespace Tvdb
{
    /// <summary>
    /// The plug-in: the name its providers go by, and its configuration, kept by the server as the named
    /// configuration "tvdb".
    /// </summary>
    public class Plugin : IConfigurationFactory
    {
        public const string ConfigurationKey = "tvdb";

        public static string StaticName => "TheTVDB";

        public IEnumerable<ConfigurationStore> GetConfigurations()
        {
            yield return new ConfigurationStore
            {
                Key = ConfigurationKey,
                ConfigurationType = typeof(PluginConfiguration)
            };
        }
    }

    /// <summary>
    /// Where the metadata service answers and how to sign in to it.
    /// </summary>
    public class PluginConfiguration
    {
        public string BaseUrl { get; set; }

        public string ApiKey { get; set; }

        public string Pin { get; set; }
    }
}
