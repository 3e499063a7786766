/*
 * Describes the animated PNG output format to MuxerBase and exposes two encoding options, a loop
 * count and a delay after the final frame. Typed properties read and write these options by name
 * in the shared Options store.
 */
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class apng : MuxerBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
    private const string ConstKey = "apng";
    private const string ConstDescription = "Animated Portable Network Graphics";
    /// <summary>
    /// The single extension is taken from ConstKey, so changing the key also changes the extension.
    /// </summary>
    private static readonly string[] ConstExtensions = { ConstKey };
    private const string ConstMimeType = "image/png";
    private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.apng;
    private static readonly AudioMediaTypes? ConstAudioCodec = default;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;

    #region Constructors

    public apng() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    /// <summary>
    /// plays is bounded to 0 through 65535 with a default of 1. final_delay runs from 0 to 65535
    /// with a default of 0, and each of these bounds is built by casting an integer to Rational.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefInt("plays", "Number of times to play the output: 0 - infinite loop, 1 - no loop", 1, ConstFlags1, 0, 65535),
        new OptionDefRational("final_delay", "Force delay after the last frame", (Rational)0, ConstFlags1, (Rational)0, (Rational)65535)
    };

    #endregion

    #region Properties

    /// <summary>
    /// Number of times to play the output: 0 - infinite loop, 1 - no loop
    /// </summary>
    [Description("Number of times to play the output: 0 - infinite loop, 1 - no loop")]
    [DefaultValue(1)]
    public int? plays
    {
        get => Options.Int[nameof(plays)];
        set => Options.Int[nameof(plays)] = value;
    }

    /// <summary>
    /// Force delay after the last frame
    /// </summary>
    [Description("Force delay after the last frame")]
    [DefaultValue(0)]
    public Rational? final_delay
    {
        // The DefaultValue attribute holds the int 0, while the option definition holds Rational
        // 0. These are separate literals, so changing one does not change the other.
        get => Options.Rational[nameof(final_delay)];
        set => Options.Rational[nameof(final_delay)] = value;
    }

    #endregion
}
