using System;
using System.Diagnostics.CodeAnalysis;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// The <see cref="mjpegb" /> class.
/// Implements the <see cref="VideoDecoderBase" />
/// </summary>
/// <seealso cref="VideoDecoderBase" />
[Serializable]
[SuppressMessage("Style", "IDE1006: Benennungsstile", Justification = "Matching decoder name")]
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Matching decoder name")]
public sealed class mjpegb : VideoDecoderBase
{
	/// <summary>
	/// The key must equal the FFmpeg decoder name; the lowercase class name mirrors it, which is
	/// why the naming warnings are suppressed.
	/// </summary>
	private const string ConstKey = "mjpegb";
	private const string ConstDescription = "Apple MJPEG-B";
    /// <summary>
    /// Starting from 0 lets each flag sit on its own line. This decoder declares only direct
    /// rendering.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = 0
        | GeneralCaps.DR1
        ;

    // ReSharper disable once UnusedMember.Local
    private const ThreadingCaps ConstThreadingCaps = 0
        | ThreadingCaps.None
        ;

    /// <summary>
    /// No hardware device is declared, so this is a software-only decoder entry.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = { };

    /// <summary>
    /// No output pixel formats are listed; the empty array goes to the base constructor unchanged.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// Initializes a new instance of the <see cref="mjpegb"/> class.
    /// </summary>
    public mjpegb()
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
