/*
 * Converts the server's subtitle enums into the option enums of the ffmpeg subtitle filters
 * textmod, censor and showspeaker. Each mapping is a one-to-one switch. Any value without a case
 * throws ArgumentOutOfRangeException, so a member newly added to a source enum fails at conversion
 * until a case is added for it.
 */
using System;
using Emby.Ffmpeg.Lib.SubtitleFilters;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles;

public static class SubtitleOptionsExtensions
{
    public static textmod.modeEnum ToffEnum(this SubtitleTextModModes textModMode)
    {
        return textModMode switch
        {
            SubtitleTextModModes.ToUpper => textmod.modeEnum.to_upper,
            SubtitleTextModModes.ToLower => textmod.modeEnum.to_lower,
            SubtitleTextModModes.ReplaceChars => textmod.modeEnum.replace_chars,
            SubtitleTextModModes.RemoveChars => textmod.modeEnum.remove_chars,
            SubtitleTextModModes.ReplaceWords => textmod.modeEnum.replace_words,
            SubtitleTextModModes.RemoveWords => textmod.modeEnum.remove_words,
            _ => throw new ArgumentOutOfRangeException(nameof(textModMode), textModMode, null)
        };
    }

    /// <summary>
    /// For example, SubtitleCensorModes.KeepFirst becomes censor.modeEnum.keep_first, while a cast
    /// value such as (SubtitleCensorModes)99 throws.
    /// </summary>
    public static censor.modeEnum ToffEnum(this SubtitleCensorModes censorModes)
    {
        return censorModes switch
        {
            SubtitleCensorModes.KeepFirstLast => censor.modeEnum.keep_first_last,
            SubtitleCensorModes.KeepFirst => censor.modeEnum.keep_first,
            SubtitleCensorModes.All => censor.modeEnum.all,
            _ => throw new ArgumentOutOfRangeException(nameof(censorModes), censorModes, null)
        };
    }

    public static showspeaker.formatEnum ToffEnum(this SubtitleSpeakerPrefixMode prefixMode)
    {
        return prefixMode switch
        {
            SubtitleSpeakerPrefixMode.SquareBrackets => showspeaker.formatEnum.square_brackets,
            SubtitleSpeakerPrefixMode.RoundBrackets => showspeaker.formatEnum.round_brackets,
            SubtitleSpeakerPrefixMode.Colon => showspeaker.formatEnum.colon,
            SubtitleSpeakerPrefixMode.Plain => showspeaker.formatEnum.plain,
            _ => throw new ArgumentOutOfRangeException(nameof(prefixMode), prefixMode, null)
        };
    }
}
