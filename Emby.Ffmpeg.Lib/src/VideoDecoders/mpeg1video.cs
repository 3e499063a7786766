using System;
using System.Diagnostics.CodeAnalysis;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// The <see cref="mpeg1video" /> class.
/// Implements the <see cref="VideoDecoderBase" />
/// </summary>
/// <seealso cref="VideoDecoderBase" />
[Serializable]
[SuppressMessage("Style", "IDE1006: Benennungsstile", Justification = "Matching decoder name")]
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Matching decoder name")]
public sealed class mpeg1video : VideoDecoderBase
{
	/// <summary>
	/// Must equal the FFmpeg decoder name, which the lowercase class name mirrors.
	/// </summary>
	private const string ConstKey = "mpeg1video";
	private const string ConstDescription = "MPEG-1 video";
    /// <summary>
    /// Adds horizontal-band drawing and truncated-input handling to direct rendering and delayed
    /// decoding; threading is slice-based.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = 0
        | GeneralCaps.DrawHorizBand
        | GeneralCaps.DR1
        | GeneralCaps.Delay
        | GeneralCaps.Truncated
        ;

    // ReSharper disable once UnusedMember.Local
    private const ThreadingCaps ConstThreadingCaps = 0
        | ThreadingCaps.Slice
        ;

    /// <summary>
    /// CUDA is declared as a hardware device even though this is not a separate hardware decoder
    /// entry.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = {

        // 0=CUDA
        HardwareDevice.Cuda};

    /// <summary>
    /// Output pixel formats are empty while a CUDA device is still listed above.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// Initializes a new instance of the <see cref="mpeg1video"/> class.
    /// </summary>
    public mpeg1video()
        : base(
        ConstKey,
        ConstDescription,
        ConstGeneralCaps,
        ConstThreadingCaps,
        ConstHwDevices,
        ConstPixelFormats,
        OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets the option definitions.
    /// </summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
