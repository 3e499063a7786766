/*
 * Supplies the configuration system with the media-encoding stores, each of which pairs a key with
 * the options type saved under it. The file system and application host are injected once and
 * passed on to the stores whose constructors take them.
 */
namespace Emby.Server.MediaEncoding.Configuration
{
    using System.Collections.Generic;

    using Emby.Server.MediaEncoding.Configuration.CodecParameters;
    using Emby.Server.MediaEncoding.Configuration.Subtitles;
    using Emby.Server.MediaEncoding.Configuration.ToneMapping;
    using MediaBrowser.Common.Configuration;
    using MediaBrowser.Controller;
    using MediaBrowser.Model.IO;

    public sealed class EncodingConfigurationFactory : IConfigurationFactory
    {
        private readonly IFileSystem fileSystem;

        private readonly IServerApplicationHost applicationHost;

        public EncodingConfigurationFactory(IFileSystem fileSystem, IServerApplicationHost applicationHost)
        {
            this.fileSystem = fileSystem;
            this.applicationHost = applicationHost;
        }

        public IEnumerable<ConfigurationStore> GetConfigurations()
        {
            // Every call builds a new array of five fresh store instances, so no store object is
            // shared between calls.
            return new ConfigurationStore[]
            {
                new EncodingConfigurationStore(this.fileSystem, this.applicationHost),
                new FfmpegConfigurationStore(this.fileSystem),
                new SubtitleOptionsStore(),
                new ToneMapOptionsStore(),
                new CodecParameterOptionsStore()
            };
        }
    }
}
