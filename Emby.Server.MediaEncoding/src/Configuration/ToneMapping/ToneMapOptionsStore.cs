/*
 * Registers ToneMapOptions under the key "tonemapping", which is the key ToneMapOptionsManager
 * uses when it loads and saves.
 */
namespace Emby.Server.MediaEncoding.Configuration.ToneMapping
{
    using MediaBrowser.Common.Configuration;

    public sealed class ToneMapOptionsStore : ConfigurationStore
    {
        public const string ToneMapOptionsKey = "tonemapping";

        public ToneMapOptionsStore()
        {
            this.ConfigurationType = typeof(ToneMapOptions);
            this.Key = ToneMapOptionsKey;
        }
    }
}
