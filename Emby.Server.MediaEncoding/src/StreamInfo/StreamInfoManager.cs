/*
 * Fills in a media stream's readable language and title fields. SetDynamicValues first sets
 * DisplayLanguage from the localization lookup. It then builds DisplayTitle through
 * GetDisplayTitle, which reads that language back through GetDisplayLanguage and joins a
 * space-separated label whose parts depend on the stream type. Audio and subtitle titles start
 * with the language, video titles start with a resolution tier, and attachment titles use the file
 * name. When the original-track-titles setting is on and the stream has a title, that title
 * replaces the generated technical parts and the bracketed flags.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Globalization;

namespace Emby.Server.MediaEncoding.StreamInfo;

/// <summary>
/// The StreamInfoManager class.
/// </summary>
public sealed class StreamInfoManager : IStreamInfoManager
{
    private readonly IServerConfigurationManager configurationManager;
    private readonly ILocalizationManager localizationManager;

    /// <summary>
    /// Initializes a new instance of the <see cref="StreamInfoManager" /> class.
    /// </summary>
    /// <param name="configurationManager">The IServerConfigurationManager.</param>
    /// <param name="localizationManager">The ILocalizationManager.</param>
    public StreamInfoManager(
        IServerConfigurationManager configurationManager,
        ILocalizationManager localizationManager)
    {
        this.configurationManager = configurationManager;
        this.localizationManager = localizationManager;
    }

    /// <inheritdoc/>
    public void SetDynamicValues(MediaStream stream)
    {
        // A match from the lookup takes precedence. Without a match, the stream keeps its existing
        // DisplayLanguage unless its code is "zxx".
        CultureDto language = localizationManager.FindLanguageInfo(stream);
        if (language is not null)
        {
            stream.DisplayLanguage = language.DisplayName;
        }
        else if (string.Equals(stream.Language, "zxx", System.StringComparison.OrdinalIgnoreCase))
        {
            stream.DisplayLanguage = "No linguistic content";
        }

        // This must run after DisplayLanguage is set, because GetDisplayLanguage returns a
        // non-empty DisplayLanguage before trying any other source.
        stream.DisplayTitle = GetDisplayTitle(stream);
    }

    /// <summary>
    /// Falls back in order through the existing DisplayLanguage, the culture's display name and the
    /// raw language code. After that, audio and subtitle streams get "Und" and every other type
    /// gets null.
    /// </summary>
    private string GetDisplayLanguage(MediaStream stream)
    {
        if (!string.IsNullOrEmpty(stream.DisplayLanguage))
        {
            return stream.DisplayLanguage;
        }

        CultureDto culture = localizationManager.FindLanguageInfo(stream);
        if (culture is not null)
        {
            return culture.DisplayName;
        }

        string language = stream.Language;
        if (!string.IsNullOrEmpty(language))
        {
            return language;
        }

        if (stream.Type == MediaStreamType.Audio || stream.Type == MediaStreamType.Subtitle)
        {
            // GetDisplayTitle compares against "und" ignoring case, so this placeholder is never
            // shown in a title.
            return "Und";
        }

        return null;
    }

    private string GetDisplayTitle(MediaStream stream)
    {
        // This is true only when the server setting is on and the title is non-empty.
        bool useOriginalTitle = configurationManager.Configuration.EnableOriginalTrackTitles && !string.IsNullOrEmpty(stream.Title);
        string language = GetDisplayLanguage(stream);

        if (stream.Type == MediaStreamType.Audio)
        {
            List<string> attributes = new List<string>();

            if (!string.IsNullOrEmpty(language)
                && !string.Equals(language, "und", System.StringComparison.OrdinalIgnoreCase))
            {
                attributes.Add(language);
            }

            if (useOriginalTitle)
            {
                attributes.Add(stream.Title);
            }
            else
            {
                // The codec is shown unless it is dca or dts and a profile exists, in which case
                // the profile text is used instead. For example, codec "ac3" gives "AC3".
                if (!string.IsNullOrEmpty(stream.Codec)
                    && (string.IsNullOrEmpty(stream.Profile) || !(string.Equals(stream.Codec, "dca", System.StringComparison.OrdinalIgnoreCase) || string.Equals(stream.Codec, "dts", System.StringComparison.OrdinalIgnoreCase))))
                {
                    attributes.Add(GetAudioCodecFriendlyName(stream.Codec));
                }
                else
                {
                    // This is reached when the codec is empty, or when it is dca/dts with a
                    // profile. A profile of "lc" is left out.
                    if (!string.IsNullOrEmpty(stream.Profile)
                        && !string.Equals(stream.Profile, "lc", System.StringComparison.OrdinalIgnoreCase))
                    {
                        attributes.Add(stream.Profile);
                    }
                }

                // The layout wins over the channel count, and a count appears only when it is
                // positive. For example, 6 channels with no layout gives "6 ch".
                if (!string.IsNullOrEmpty(stream.ChannelLayout))
                {
                    attributes.Add(stream.ChannelLayout);
                }
                else if (stream.Channels is not null && stream.Channels > 0)
                {
                    attributes.Add(stream.Channels.Value.ToString(CultureInfo.InvariantCulture) + " ch");
                }
            }

            List<string> flags = [];

            // Example: an English AC3 track with layout "5.1" that is marked default gives
            // "English AC3 5.1 (Default)", with "Default" localized.
            if (!useOriginalTitle)
            {
                if (stream.IsDefault)
                {
                    flags.Add(localizationManager.GetLocalizedString("Default"));
                }
            }

            if (flags.Count > 0)
            {
                attributes.Add("(" + string.Join(" ", flags.ToArray()) + ")");
            }

            return string.Join(" ", attributes.ToArray());
        }

        if (stream.Type == MediaStreamType.Subtitle)
        {
            List<string> attributes = [];

            if (!string.IsNullOrEmpty(language)
                && !string.Equals(language, "und", System.StringComparison.OrdinalIgnoreCase))
            {
                attributes.Add(language);
            }

            if (useOriginalTitle)
            {
                attributes.Add(stream.Title);
            }

            List<string> flags = [];
            // Flags keep the fixed order SDH, Default, Forced, codec. For example, an English
            // hearing-impaired default track with codec "srt" gives "English (SDH Default SRT)".
            if (!useOriginalTitle)
            {
                if (stream.IsHearingImpaired)
                {
                    flags.Add("SDH");
                }

                if (stream.IsDefault)
                {
                    flags.Add(localizationManager.GetLocalizedString("Default"));
                }

                if (stream.IsForced)
                {
                    flags.Add(localizationManager.GetLocalizedString("Forced"));
                }

                if (!string.IsNullOrEmpty(stream.Codec))
                {
                    flags.Add(stream.Codec.ToUpperInvariant());
                }
            }

            if (flags.Count > 0)
            {
                attributes.Add("(" + string.Join(" ", flags.ToArray()) + ")");
            }

            return string.Join(" ", attributes.ToArray());
        }

        if (stream.Type == MediaStreamType.Video)
        {
            List<string> attributes = [];

            if (useOriginalTitle)
            {
                attributes.Add(stream.Title);
            }
            else
            {
                // This is null when width or height is missing, so the title then starts with the
                // range or the codec.
                string resolutionText = GetResolutionText(stream);
                if (!string.IsNullOrEmpty(resolutionText))
                {
                    attributes.Add(resolutionText);
                }

                // The range is appended only when it is non-empty and not "SDR".
                string videoRange = stream.GenerateVideoRange(true);
                if (!string.IsNullOrEmpty(videoRange)
                    && !string.Equals(videoRange, "SDR", System.StringComparison.OrdinalIgnoreCase))
                {
                    attributes.Add(videoRange);
                }

                if (!string.IsNullOrEmpty(stream.Codec))
                {
                    attributes.Add(stream.Codec.ToUpperInvariant());
                }
            }

            return string.Join(" ", attributes.ToArray());
        }

        // An attachment without a path, like any type not handled above, ends in null.
        if (stream.Type == MediaStreamType.Attachment)
        {
            List<string> attributes = [];

            if (!string.IsNullOrEmpty(stream.Path))
            {
                attributes.Add(Path.GetFileNameWithoutExtension(stream.Path));
            }

            if (attributes.Count > 0)
            {
                return string.Join(" ", attributes.ToArray());
            }
        }

        return null;
    }

    /// <summary>
    /// Maps dca to "DTS" and upper-cases any other codec. An empty codec gives an empty string.
    /// </summary>
    private static string GetAudioCodecFriendlyName(string codec)
    {
        if (string.IsNullOrEmpty(codec))
        {
            return string.Empty;
        }

        if (string.Equals(codec, "dca", System.StringComparison.OrdinalIgnoreCase))
        {
            return "DTS";
        }

        return codec.ToUpperInvariant();
    }

    /// <summary>
    /// Tiers are tested from largest to smallest and the first match wins; most tiers accept either
    /// width or height. For example, 1920x800 gives 1080p, 720x576 gives 576p through its height,
    /// 720x480 gives 480p through its width, and 640x360 gives SD. Missing dimensions give null,
    /// and 4K and 8K carry no interlace suffix.
    /// </summary>
    private static string GetResolutionText(MediaStream stream)
    {
        if (stream is not { Width: not null, Height: not null })
        {
            return null;
        }

        int pixelsWidth = stream.Width.Value;
        int pixelsHeight = stream.Height.Value;

        if (pixelsWidth >= 7000 || pixelsHeight >= 4000)
        {
            return "8K";
        }

        if (pixelsWidth >= 3800 || pixelsHeight >= 2000)
        {
            return "4K";
        }

        // This tier checks width only, so a 1920x1440 frame falls to 1080 through its height.
        if (pixelsWidth >= 2500)
        {
            return stream.IsInterlaced ? "1440i" : "1440p";
        }

        if (pixelsWidth >= 1900 || pixelsHeight >= 1000)
        {
            return stream.IsInterlaced ? "1080i" : "1080p";
        }

        if (pixelsWidth >= 1260 || pixelsHeight >= 700)
        {
            return stream.IsInterlaced ? "720i" : "720p";
        }

        // This tier checks height only, so 720x480 passes it and reaches the 480 tier through its
        // width.
        if (pixelsHeight >= 570)
        {
            return stream.IsInterlaced ? "576i" : "576p";
        }

        if (pixelsWidth >= 700 || pixelsHeight >= 440)
        {
            return stream.IsInterlaced ? "480i" : "480p";
        }

        return "SD";
    }
}
