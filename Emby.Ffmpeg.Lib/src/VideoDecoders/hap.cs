/*
 * Describes the Hap decoder to the wrapper with a key, a description and capability flags. It
 * passes empty hardware device and pixel format lists and an empty option definition collection to
 * VideoDecoderBase, so it exposes no typed option properties.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;


namespace Emby.Ffmpeg.Lib.VideoDecoders;
[Serializable]
public sealed class hap : VideoDecoderBase
{
    private const string ConstKey = "hap";
    private const string ConstDescription = "Vidvox Hap";
    private const GeneralCaps ConstGeneralCaps = (GeneralCaps.DR1 | GeneralCaps.Delay);
    private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.Frame | ThreadingCaps.Slice);
    /// <summary>
    /// Empty, but still shared by every instance.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = System.Array.Empty<Media.Model.Types.PixelFormat>();

    public hap() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

}
