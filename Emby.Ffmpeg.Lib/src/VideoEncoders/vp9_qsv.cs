/*
 * Describes the VP9 encoder that uses Intel Quick Sync hardware, handing its fixed key,
 * description, capability flags, QSV device list and accepted pixel formats to VideoEncoderBase
 * through the constructor. Each option property reads and writes a nullable value in the inherited
 * Options store under the same name as the property, so typed access and the name-keyed collection
 * stay in step. Enum options are stored as their integer values and cast back when read.
 */
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using System;
	using System.ComponentModel;
	using Emby.Ffmpeg.Model.Enums;
	using Emby.Ffmpeg.Model.Features.Encoders;
	using Mb = Emby.Ffmpeg.Model.Options.Collections;
	using Mo = Emby.Ffmpeg.Model.Options;
    using Emby.Media.Model.Types;

    [Serializable]
    public sealed class vp9_qsv : VideoEncoderBase
    {
        # region private fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
		private const string ConstKey = "vp9_qsv";
		private const string ConstDescription = "VP9 video (Intel Quick Sync Video acceleration)";
        /// <summary>
        /// Capability flags are combined bitwise; the encoder reports delay, hardware use and
        /// threads of its own.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.Hardware | GeneralCaps.OtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices =
            new HardwareDevice[] { HardwareDevice.Qsv, 
            };
        /// <summary>
        /// Accepted input formats in the order listed; only p010 carries an explicit little-endian
        /// byte order, the other entries leave it unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = 
            new PixelFormat[] { new PixelFormat(ColorFormats.Unknown, Endian.Unspecified), 
                                new PixelFormat(ColorFormats.nv12, Endian.Unspecified), 
                                new PixelFormat(ColorFormats.p010, Endian.LittleEndian), 
            };

        # endregion

        # region enums

		/// <summary>
		/// Values run opposite to the names' speed order: veryfast is 7 and veryslow is 1, so the
		/// preset DefaultValue of 4 corresponds to medium.
		/// </summary>
		public enum presetEnum
        {
            [Description("The veryfast value")] veryfast = 7, 
            [Description("The faster value")] faster = 6, 
            [Description("The fast value")] fast = 5, 
            [Description("The medium value")] medium = 4, 
            [Description("The slow value")] slow = 3, 
            [Description("The slower value")] slower = 2, 
            [Description("The veryslow value")] veryslow = 1, 
        }
        /// <summary>
        /// Profiles are numbered from 1, leaving 0 for unknown, which is what the profile
        /// DefaultValue of 0 maps to.
        /// </summary>
        public enum profileEnum
        {
            [Description("The unknown value")] unknown = 0, 
            [Description("The profile0 value")] profile0 = 1, 
            [Description("The profile1 value")] profile1 = 2, 
            [Description("The profile2 value")] profile2 = 3, 
            [Description("The profile3 value")] profile3 = 4, 
        }

        # endregion

        # region Class Constructor

        /// <summary>
        /// All arguments come from the static members above, so every instance is built from the
        /// same capabilities, formats and option definitions.
        /// </summary>
        public vp9_qsv() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        # endregion
        # region Option Definitions section

        /// <summary>
        /// Static and get-only, so one option definition collection is passed to the base
        /// constructor of every instance.
        /// </summary>
        public static Mb.OptionDefCollection OptionDefinitions
        {
            get;
        }

        # endregion
        # region Option Properties section
        /// <summary>
        /// As with the other option properties, null means no value is held in Options; the
        /// accessors themselves never apply the DefaultValue attribute.
        /// </summary>
        [Description("Maximum processing parallelism")]
        [DefaultValue(4)]
        public int? async_depth
        {
            get { return Options.Int["async_depth"]; }
            set { Options.Int["async_depth"] = value; }
        }
        [Description("Accuracy of the AVBR ratecontrol (unit of tenth of percent)")]
        [DefaultValue(1)]
        public int? avbr_accuracy
        {
            get { return Options.Int["avbr_accuracy"]; }
            set { Options.Int["avbr_accuracy"] = value; }
        }
        [Description("Convergence of the AVBR ratecontrol (unit of 100 frames)")]
        [DefaultValue(1)]
        public int? avbr_convergence
        {
            get { return Options.Int["avbr_convergence"]; }
            set { Options.Int["avbr_convergence"] = value; }
        }
        [Description("The preset")]
        [DefaultValue(4)]
        public presetEnum? preset
        {
            // Any stored integer is cast directly to presetEnum, so a stored 3 reads as slow and a
            // missing value reads as null.
            get { int? a = Options.Int["preset"]; return a.HasValue ? (presetEnum?)a : null; }
            // Setting null stores null; setting presetEnum.faster stores 6.
            set { Options.Int["preset"] = (int?)value; }
        }
        [Description("Forcing I frames as IDR frames")]
        [DefaultValue(false)]
        public bool? forced_idr
        {
            get { return Options.Bool["forced_idr"]; }
            set { Options.Bool["forced_idr"] = value; }
        }
        /// <summary>
        /// Unlike the other options, its declared default is null rather than a value.
        /// </summary>
        [Description("Enable low power mode(experimental: many limitations by mfx version, BRC modes, etc.)")]
        [DefaultValue(null)]
        public bool? low_power
        {
            get { return Options.Bool["low_power"]; }
            set { Options.Bool["low_power"] = value; }
        }
        [Description("The profile")]
        [DefaultValue(0)]
        public profileEnum? profile
        {
            // Same round trip as preset: profile2 is stored as 3, and 3 reads back as profile2.
            get { int? a = Options.Int["profile"]; return a.HasValue ? (profileEnum?)a : null; }
            set { Options.Int["profile"] = (int?)value; }
        }
        /// <summary>
        /// Tile counts pass through unchanged; these accessors apply no limits.
        /// </summary>
        [Description("Number of columns for tiled encoding")]
        [DefaultValue(0)]
        public int? tile_cols
        {
            get { return Options.Int["tile_cols"]; }
            set { Options.Int["tile_cols"] = value; }
        }
        [Description("Number of rows for tiled encoding")]
        [DefaultValue(0)]
        public int? tile_rows
        {
            get { return Options.Int["tile_rows"]; }
            set { Options.Int["tile_rows"] = value; }
        }

        # endregion
    }
}
