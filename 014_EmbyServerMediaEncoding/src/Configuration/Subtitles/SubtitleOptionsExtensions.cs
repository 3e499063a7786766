using System;
using Emby.Ffmpeg.Lib.SubtitleFilters;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles;

/// <summary>
/// Maps configuration enums onto the FFmpeg subtitle filter library's enums.
/// </summary>
public static class SubtitleOptionsExtensions
{
    /// <summary>
    /// Any value without a mapping throws ArgumentOutOfRangeException, so a new enum member must
    /// also be added to the matching switch here.
    /// </summary>
    public static textmod.modeEnum ToffEnum(this SubtitleTextModModes textModMode)
    {
        return textModMode switch
        {
            SubtitleTextModModes.ToUpper => textmod.modeEnum.UPPERCASE,
            SubtitleTextModModes.ToLower => textmod.modeEnum.LOWERCASE,
            SubtitleTextModModes.ReplaceChars => textmod.modeEnum.REPLACE_CHARS,
            SubtitleTextModModes.RemoveChars => textmod.modeEnum.REMOVE_CHARS,
            SubtitleTextModModes.ReplaceWords => textmod.modeEnum.REPLACE_WORDS,
            SubtitleTextModModes.RemoveWords => textmod.modeEnum.REMOVE_WORDS,
            _ => throw new ArgumentOutOfRangeException(nameof(textModMode), textModMode, null)
        };
    }

    /// <summary>
    /// Same rule: an unmapped censor mode throws.
    /// </summary>
    public static censor.modeEnum ToffEnum(this SubtitleCensorModes censorModes)
    {
        return censorModes switch
        {
            SubtitleCensorModes.KeepFirstLast => censor.modeEnum.KEEP_FIRST_LAST,
            SubtitleCensorModes.KeepFirst => censor.modeEnum.KEEP_FIRST,
            SubtitleCensorModes.All => censor.modeEnum.CENSOR_ALL,
            _ => throw new ArgumentOutOfRangeException(nameof(censorModes), censorModes, null)
        };
    }

    /// <summary>
    /// Same rule: an unmapped speaker prefix mode throws.
    /// </summary>
    public static showspeaker.formatEnum ToffEnum(this SubtitleSpeakerPrefixMode prefixMode)
    {
        return prefixMode switch
        {
            SubtitleSpeakerPrefixMode.SquareBrackets => showspeaker.formatEnum.SQUARED,
            SubtitleSpeakerPrefixMode.RoundBrackets => showspeaker.formatEnum.ROUNDED,
            SubtitleSpeakerPrefixMode.Colon => showspeaker.formatEnum.COLON,
            SubtitleSpeakerPrefixMode.Plain => showspeaker.formatEnum.PLAIN,
            _ => throw new ArgumentOutOfRangeException(nameof(prefixMode), prefixMode, null)
        };
    }
}
