/*
 * Describes an image encoder registered under the key "pam" for VideoEncoderBase. Static constants
 * and arrays hold its capabilities, hardware devices and accepted pixel formats, and the
 * parameterless constructor passes them, with the literal key and description, to the base
 * constructor. It exposes no tunable options, so OptionDefinitions is an empty collection shared
 * by every instance.
 */
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;
    using Emby.Media.Model.Types;

    /// <summary>
    /// PAM (Portable AnyMap) image Video encoder.
    /// </summary>
    [System.Serializable]
    public sealed class pam : VideoEncoderBase
    {
		private const string ConstKey = "pam";
		private const string ConstDescription = "PAM (Portable AnyMap) image";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

		/// <summary>
		/// An empty array, not null, so the base class receives a device list with zero entries.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

		/// <summary>
		/// Nine accepted input formats. The 16-bit-per-sample entries (rgb48, rgba64, gray16, ya16)
		/// are BigEndian, while the 8-bit and monob entries leave byte order Unspecified.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
		{
			new PixelFormat(ColorFormats.rgb24, Endian.Unspecified),
			new PixelFormat(ColorFormats.rgba, Endian.Unspecified),
			new PixelFormat(ColorFormats.rgb48, Endian.BigEndian),
			new PixelFormat(ColorFormats.rgba64, Endian.BigEndian),
			new PixelFormat(ColorFormats.gray, Endian.Unspecified),
			new PixelFormat(ColorFormats.ya8, Endian.Unspecified),
			new PixelFormat(ColorFormats.gray16, Endian.BigEndian),
			new PixelFormat(ColorFormats.ya16, Endian.BigEndian),
			new PixelFormat(ColorFormats.monob, Endian.Unspecified),
		};

		/// <summary>
		/// Constructors the pam class.
		/// </summary>
		public pam()
        : base("pam", "PAM (Portable AnyMap) image", ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        { }

		/// <summary>
		/// Gets the option definitions of the pam class.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
