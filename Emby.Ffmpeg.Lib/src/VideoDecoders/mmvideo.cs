using System;
using System.Diagnostics.CodeAnalysis;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// The <see cref="mmvideo" /> class.
/// Implements the <see cref="VideoDecoderBase" />
/// </summary>
/// <seealso cref="VideoDecoderBase" />
[Serializable]
[SuppressMessage("Style", "IDE1006: Benennungsstile", Justification = "Matching decoder name")]
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Matching decoder name")]
public sealed class mmvideo : VideoDecoderBase
{
	/// <summary>
	/// Must equal the FFmpeg decoder name; the class name mirrors it.
	/// </summary>
	private const string ConstKey = "mmvideo";
	private const string ConstDescription = "American Laser Games MM Video";
    /// <summary>
    /// Only direct rendering is declared.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = 0
        | GeneralCaps.DR1
        ;

    // ReSharper disable once UnusedMember.Local
    private const ThreadingCaps ConstThreadingCaps = 0
        | ThreadingCaps.None
        ;

    /// <summary>
    /// No hardware device is declared, so this entry describes a software decoder.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = { };

    /// <summary>
    /// No output pixel formats are listed. The option collection below is likewise empty, so this
    /// decoder exposes no settings.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// Initializes a new instance of the <see cref="mmvideo"/> class.
    /// </summary>
    public mmvideo()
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
