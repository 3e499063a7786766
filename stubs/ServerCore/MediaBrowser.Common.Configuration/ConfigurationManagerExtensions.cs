// Stand-in for the server core: the typed read of a named configuration.
namespace MediaBrowser.Common.Configuration
{
    public static class ConfigurationManagerExtensions
    {
        public static T GetConfiguration<T>(this IConfigurationManager manager, string key)
        {
            return (T)manager.GetConfiguration(key);
        }
    }
}
