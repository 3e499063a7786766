// Stand-in for the server core: the configuration manager. The main configuration is system.json and each named
// configuration <key>.json in the configuration folder; a missing file gives a new default object.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Serialization;

namespace MediaBrowser.ServerCore
{
    public class ConfigurationManager : IServerConfigurationManager
    {
        private readonly IJsonSerializer _json;
        private readonly List<ConfigurationStore> _stores = new List<ConfigurationStore>();
        private readonly ConcurrentDictionary<string, object> _configurations = new ConcurrentDictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public ConfigurationManager(IServerApplicationPaths applicationPaths, IJsonSerializer json)
        {
            ApplicationPaths = applicationPaths;
            _json = json;
            Directory.CreateDirectory(applicationPaths.ConfigurationDirectoryPath);
            Configuration = Load(GetPath("system"), typeof(ServerConfiguration)) as ServerConfiguration;
        }

        public event EventHandler<ConfigurationUpdateEventArgs> NamedConfigurationUpdated;

        public IServerApplicationPaths ApplicationPaths { get; }

        public IApplicationPaths CommonApplicationPaths => ApplicationPaths;

        public ServerConfiguration Configuration { get; private set; }

        public void AddParts(IEnumerable<IConfigurationFactory> factories)
        {
            lock (_stores)
            {
                _stores.AddRange(factories.SelectMany(f => f.GetConfigurations()));
            }
        }

        public object GetConfiguration(string key)
        {
            return _configurations.GetOrAdd(key, k => Load(GetPath(k), GetStore(k).ConfigurationType));
        }

        public void SaveConfiguration(string key, object configuration)
        {
            var store = GetStore(key);
            if (!store.ConfigurationType.IsInstanceOfType(configuration))
            {
                throw new ArgumentException("Expected configuration type is " + store.ConfigurationType.Name);
            }

            (store as IValidatingConfiguration)?.Validate(GetConfiguration(key), configuration);
            File.WriteAllText(GetPath(key), _json.SerializeToString(configuration));
            _configurations[key] = configuration;
            NamedConfigurationUpdated?.Invoke(this, new ConfigurationUpdateEventArgs { Key = key, NewConfiguration = configuration });
        }

        public void SaveConfiguration()
        {
            File.WriteAllText(GetPath("system"), _json.SerializeToString(Configuration));
        }

        private ConfigurationStore GetStore(string key)
        {
            lock (_stores)
            {
                return _stores.FirstOrDefault(s => string.Equals(s.Key, key, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("Unknown configuration key: " + key);
            }
        }

        private string GetPath(string key) => Path.Combine(ApplicationPaths.ConfigurationDirectoryPath, key.ToLowerInvariant() + ".json");

        private object Load(string path, Type type)
        {
            return File.Exists(path) ? _json.DeserializeFromString(File.ReadAllText(path), type) : Activator.CreateInstance(type);
        }
    }
}
