/*
 * Registers the subtitle settings under the key "subtitles" as SubtitleOptions. A new
 * configuration is validated by calling ValidateOrThrow on it, and the old configuration is
 * ignored.
 */
using MediaBrowser.Common.Configuration;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles;

public sealed class SubtitleOptionsStore : ConfigurationStore, IValidatingConfiguration
{
    public const string SubtitleOptionsKey = "subtitles";

    public SubtitleOptionsStore()
    {
        ConfigurationType = typeof(SubtitleOptions);
        Key = SubtitleOptionsKey;
    }

    public void Validate(object oldConfig, object newConfig)
    {
        ((SubtitleOptions)newConfig).ValidateOrThrow();
    }
}
