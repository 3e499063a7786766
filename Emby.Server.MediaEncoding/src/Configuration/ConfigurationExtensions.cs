/*
 * Gives typed shortcuts to the media-encoding settings, which come in two kinds. Persisted
 * settings are read from the server configuration manager by their store key and typed through
 * GetConfiguration<T>. Runtime editors are read from their option managers and downcast from
 * IEditableObject. Each key must match the Key that a ConfigurationStore registers. Each cast
 * needs the manager to return that concrete options type, or an InvalidCastException is thrown.
 */
namespace Emby.Server.MediaEncoding.Configuration
{
    using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
    using Emby.Server.MediaEncoding.Configuration.CodecParameters;
    using Emby.Server.MediaEncoding.Configuration.Subtitles;
    using Emby.Server.MediaEncoding.Configuration.ToneMapping;
    using Emby.Server.MediaEncoding.Unified.Ffmpeg;
    using MediaBrowser.Common.Configuration;
    using MediaBrowser.Controller.Configuration;
    using MediaBrowser.Controller.MediaEncoding;
    using MediaBrowser.Model.Configuration;

    public static class ConfigurationExtensions
    {
        public static EncodingOptions GetEncodingOptions(this IServerConfigurationManager configurationManager)
        {
            // The literal "encoding" must stay in step with the Key set in
            // EncodingConfigurationStore.
            return
                configurationManager.GetConfiguration<EncodingOptions>(
                    "encoding");
        }

        public static FfmpegConfiguration GetFfmpegOptions(this IServerConfigurationManager configurationManager)
        {
            // Uses the public constant on the store rather than a literal, so the key is defined
            // in one place.
            return configurationManager.GetConfiguration<FfmpegConfiguration>(
                    FfmpegConfigurationStore.ConfigurationKey);
        }

        public static EncodingDiagnosticOptions GetEncodingDiagnosticOptions(this IEncodingDiagnosticOptionsManager optionsManager)
        {
            return (EncodingDiagnosticOptions)optionsManager.GetOptions();
        }

        /// <summary>
        /// Helper to get current ToneMap options
        /// </summary>
        public static ToneMapOptions GetToneMapOptions(this IEncodingToneMapOptionsManager optionsManager)
        {
            // When ToneMapOptionsManager is the implementation, each call reloads the enable
            // switches from the encoding options and coerces unsupported variants. It can also
            // throw while codec initialization is incomplete.
            return (ToneMapOptions)optionsManager.GetOptions();
        }

        public static SubtitleOptions GetSubtitleOptions(this IEncodingSubtitleOptionsManager optionsManager)
        {
            return (SubtitleOptions)optionsManager.GetOptions();
        }

        public static CodecParameterOptions GetCodecParameterOptions(this IServerConfigurationManager configurationManager)
        {
            return configurationManager.GetConfiguration<CodecParameterOptions>(
                    "codecparameters");
        }
    }
}
