namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;
    using Emby.Media.Model.Types;

    /// <summary>
    /// PBM (Portable BitMap) image Video encoder.
    /// </summary>
    [System.Serializable]
    public sealed class pbm : VideoEncoderBase
    {
		private const string ConstKey = "pbm";
		private const string ConstDescription = "PBM (Portable BitMap) image";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

		/// <summary>
		/// Empty rather than null, as in pam. This image encoder names no hardware device.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

		/// <summary>
		/// MONOWHITE is the only accepted format, so other pixel formats must be converted first.
		/// pam takes MONOBLACK instead.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
		{
			new PixelFormat(ColorFormats.monow, Endian.Unspecified),
		};

		/// <summary>
		/// Constructors the pbm class.
		/// </summary>
		public pbm()
        : base("pbm", "PBM (Portable BitMap) image", ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        { }

		/// <summary>
		/// Gets the option definitions of the pbm class.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
