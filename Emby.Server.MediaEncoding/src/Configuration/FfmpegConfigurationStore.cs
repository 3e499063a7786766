/*
 * Registers FfmpegConfiguration under the key "ffmpeg", which is exposed as ConfigurationKey for
 * lookups. It also validates new settings: the ffmpeg and ffprobe paths are required and must name
 * existing files. The detect path is optional but must exist when it is given.
 */
namespace Emby.Server.MediaEncoding.Configuration
{
    using Emby.Media.Common.Extensions;
    using Emby.Server.MediaEncoding.Unified.Ffmpeg;
    using MediaBrowser.Common.Configuration;
    using MediaBrowser.Model.IO;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.IO;

    public sealed class FfmpegConfigurationStore : ConfigurationStore, IValidatingConfiguration
    {
        public const string ConfigurationKey = "ffmpeg";

        private readonly IFileSystem fileSystem;

        public FfmpegConfigurationStore(IFileSystem fileSystem)
        {
            this.ConfigurationType = typeof(FfmpegConfiguration);
            this.Key = ConfigurationKey;
            this.fileSystem = fileSystem;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure: blank encoder path, blank
        /// probe path, missing encoder file, missing probe file, then missing detect file. Blank
        /// values raise ValidationException and missing files raise FileNotFoundException. The old
        /// configuration is never consulted, so every save checks the files again.
        /// </summary>
        public void Validate(object oldConfig, object newConfig)
        {
            var config = (FfmpegConfiguration)newConfig;

            if (string.IsNullOrWhiteSpace(config.EncoderPath))
            {
                throw new ValidationException("ffmpeg path must be specified");
            }

            if (string.IsNullOrWhiteSpace(config.ProbePath))
            {
                throw new ValidationException("ffprobe path must be specified");
            }

            if (!this.fileSystem.FileExists(config.EncoderPath))
            {
                throw new FileNotFoundException(
                    string.Format(CultureInfo.InvariantCulture, "{0} does not exist.", config.EncoderPath));
            }

            if (!this.fileSystem.FileExists(config.ProbePath))
            {
                throw new FileNotFoundException(
                    string.Format(CultureInfo.InvariantCulture, "{0} does not exist.", config.ProbePath));
            }

            // The detect path is checked only when IsNotEmpty reports a value, so leaving it empty
            // passes.
            if (config.DetectPath.IsNotEmpty() && !this.fileSystem.FileExists(config.DetectPath))
            {
                throw new FileNotFoundException(
                    string.Format(CultureInfo.InvariantCulture, "{0} does not exist.", config.DetectPath));
            }
        }
    }
}
