/*
 * Describes FFmpeg's hevc decoder to the base class through constants passed in the constructor.
 * It exposes two boolean options, each read and written in the inherited Options store under the
 * key given in its definition.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders;
/// <summary>
/// FFmpeg's software HEVC decoder with two display-window options and no hardware devices or pixel
/// formats listed.
/// </summary>
[Serializable]
public sealed class hevc : VideoDecoderBase
{
    private const AvOptionFlags ConstFlags1 = (AvOptionFlags.VideoParam | AvOptionFlags.Decoding);
    private const string ConstKey = "hevc";
    private const string ConstDescription = "HEVC (High Efficiency Video Coding)";
    private const GeneralCaps ConstGeneralCaps = (GeneralCaps.DR1 | GeneralCaps.Delay);
    private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.Frame | ThreadingCaps.Slice);

    /// <summary>
    /// Array.Empty returns a shared empty array, so these are empty rather than null.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = System.Array.Empty<Media.Model.Types.PixelFormat>();

    /// <summary>
    /// Static fields finish initializing before the first instance is built, so the arrays and
    /// OptionDefinitions declared around this constructor are already set when it runs.
    /// </summary>
    public hevc() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Both options default to false. Their keys must match the strings the properties use.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefBool(key: "apply_defdispwin",description: "Apply default display window from VUI",defaultValue: false, flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding),
            new OptionDefBool(key: "strict-displaywin",description: "Stricly apply default display window size",defaultValue: false, flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding)
        };

    #region IOptions

    [Description("Apply default display window from VUI")]
    [DefaultValue(false)]
    public bool? apply_defdispwin { get => Options.Bool[nameof(apply_defdispwin)]; set => Options.Bool[nameof(apply_defdispwin)] = value; }

    /// <summary>
    /// The key contains a hyphen, which a C# identifier cannot, so the property is named
    /// strict_displaywin and uses the literal key instead of nameof. Keep both strings in step.
    /// </summary>
    [Description("Stricly apply default display window size")]
    [DefaultValue(false)]
    public bool? strict_displaywin { get => Options.Bool["strict-displaywin"]; set => Options.Bool["strict-displaywin"] = value; }

    #endregion IOptions

}
