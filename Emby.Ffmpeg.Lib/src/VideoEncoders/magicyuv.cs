namespace Emby.Ffmpeg.Lib.VideoEncoders;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using System.ComponentModel;

/// <summary>
/// "magicyuv"
/// MagicYUV video (encoders)
///
/// General Capabilities: DR1
/// Threading Capabilities: FRAME
/// Supported Hardware Devices: None
/// Supported Pixel Formats: gbrp, gbrap, yuv422p, yuv420p, yuv444p, yuva444p, gray
/// </summary>
[System.Serializable]
public sealed class magicyuv : VideoEncoderBase
{
    // Flags
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;

    // Given
    private const string ConstKey = "magicyuv";
    private const string ConstDescription = "MagicYUV video";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
    /// <summary>
    /// An empty array rather than null, so the encoder lists no hardware devices.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = [];
    /// <summary>
    /// These are the pixel formats handed to the base as accepted input. The list mirrors the class
    /// summary, so change both together.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = [
        new PixelFormat(ColorFormats.gbrp, Endian.Unspecified),
        new PixelFormat(ColorFormats.gbrap, Endian.Unspecified),
        new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified),
        new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
        new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified),
        new PixelFormat(ColorFormats.yuva444p, Endian.Unspecified),
        new PixelFormat(ColorFormats.gray, Endian.Unspecified)
        ];

    /// <summary>
    /// Initializes a new instance of the <see cref="magicyuv"/> class.
    /// </summary>
    public magicyuv() :
        base(key: ConstKey,
            description: ConstDescription,
            generalCaps: ConstGeneralCaps,
            threadingCaps: ConstThreadingCaps,
            hwDevices: ConstHwDevices,
            pixelFormats: ConstPixelFormats,
            optionDefinitions: OptionDefinitions)
    { }

    /// <summary>
    /// Gets the <see cref="OptionDefCollection" />.
    /// </summary>
    public new static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefEnum("pred", "Prediction method", 1, ConstFlags1, 1, 3, null, new EnumValueCollection {
            { 1, "left", null, ConstFlags1 },
            { 2, "gradient", null, ConstFlags1 },
            { 3, "median", null, ConstFlags1 } })
    };

    /// <summary>
    /// Prediction method
    /// </summary>
    [Description("Prediction method")]
    [DefaultValue(1)]
    public predEnum? pred
    {
        // A null in the store stays null through the nullable cast, so an unset option reads as
        // null rather than left. Stored integers map onto predEnum only because its values 1 to 3
        // match the pred entries in OptionDefinitions; keep the two in step.
        get => (predEnum?)Options.Int["pred"];
        // Assigning null puts null into the int store. This cast does not itself check the 1 to 3
        // range declared in OptionDefinitions.
        set => Options.Int["pred"] = (int?)value;
    }

    #region Inner Types

    /// <summary>
    /// Enum "pred":
    /// </summary>
    public enum predEnum
    {
        /// <summary>
        /// The left value
        /// </summary>
        [Description("The left value")]
        left = 1,
        /// <summary>
        /// The gradient value
        /// </summary>
        [Description("The gradient value")]
        gradient = 2,
        /// <summary>
        /// The median value
        /// </summary>
        [Description("The median value")]
        median = 3
    }
    #endregion Inner Types
}
