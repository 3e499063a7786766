/*
 * Describes the H.264 decoder to the wrapper as constant data: a key, a description, capability
 * flags, empty hardware device and pixel format lists and a static option definition list, all
 * handed to the VideoDecoderBase constructor. The typed properties then read and write the
 * inherited Options store by property name, so each property name has to match a definition key.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders;
[Serializable]
public sealed class h264 : VideoDecoderBase
{
    private const AvOptionFlags ConstFlags1 = (AvOptionFlags.VideoParam | AvOptionFlags.Decoding | AvOptionFlags.Export);
    private const AvOptionFlags ConstFlags2 = (AvOptionFlags.VideoParam | AvOptionFlags.Decoding);
    private const string ConstKey = "h264";
    private const string ConstDescription = "H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10";
    /// <summary>
    /// Bit flags combined with OR; unlike hap, this set includes AvoidProbing.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = (GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.AvoidProbing);
    private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.Frame | ThreadingCaps.Slice);

    /// <summary>
    /// Array.Empty returns a shared zero-length array, so no hardware devices or pixel formats are
    /// listed and nothing is allocated per instance.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = System.Array.Empty<Media.Model.Types.PixelFormat>();

    public h264() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Built once per type; every instance receives this same collection through the constructor.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefBool(key: "is_avc",description: "Is avc",defaultValue: false, flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding),
            new OptionDefInt(key: "nal_length_size",description: "Nal_length_size",defaultValue: 0, flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding),
            new OptionDefBool(key: "enable_er",description: "Enable error resilience on damaged frames (unsafe)",defaultValue: null, flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding),
            new OptionDefInt(key: "x264_build",description: "Assume this x264 version if no x264 version found in any SEI",defaultValue: -1, flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding)
        };

    #region IOptions

    [Description("Is avc")]
    [DefaultValue(false)]
    public bool? is_avc { get => Options.Bool[nameof(is_avc)]; set => Options.Bool[nameof(is_avc)] = value; }

    [Description("Nal_length_size")]
    [DefaultValue(0)]
    public int? nal_length_size { get => Options.Int[nameof(nal_length_size)]; set => Options.Int[nameof(nal_length_size)] = value; }

    [Description("Enable error resilience on damaged frames (unsafe)")]
    [DefaultValue(null)]
    public bool? enable_er { get => Options.Bool[nameof(enable_er)]; set => Options.Bool[nameof(enable_er)] = value; }

    [Description("Assume this x264 version if no x264 version found in any SEI")]
    [DefaultValue(-1)]
    public int? x264_build { get => Options.Int[nameof(x264_build)]; set => Options.Int[nameof(x264_build)] = value; }

    #endregion IOptions

}
