/*
 * Describes the JPEG 2000 encoder to the shared VideoEncoderBase: no general or threading
 * capabilities, no hardware devices, ten accepted pixel formats and a static table of eight option
 * definitions. Each typed property reads or writes the inherited Options store under the same key
 * its definition uses, and enum-typed properties are cast to and from the stored int. The
 * DefaultValue attributes on the properties repeat the defaults in the table, so a default changed
 * in one place has to be changed in the other to stay consistent.
 */
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Sealed and serializable; its encoder-specific values are kept in the inherited Options store
    /// and reached through the properties below.
    /// </summary>
    [Serializable]
    public sealed class jpeg2000 : VideoEncoderBase
    {
        private const AvOptionFlags   ConstFlags1      = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
        private const string          ConstKey         = "jpeg2000";
        private const string          ConstDescription = "JPEG 2000";
        private const GeneralCaps     ConstGeneralCaps = GeneralCaps.None;
        /// <summary>
        /// ThreadingCaps.None, unlike the Frame setting the other two encoders here declare.
        /// </summary>
        private const ThreadingCaps   ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        /// <summary>
        /// Eight formats are little-endian; rgb48 and gray16 are the only big-endian entries.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(ColorFormats.rgb24, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gray, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv420p, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv422p, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv410p, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv411p, Endian.LittleEndian),
            new PixelFormat(ColorFormats.pal8, Endian.LittleEndian),
            new PixelFormat(ColorFormats.rgb48, Endian.BigEndian),
            new PixelFormat(ColorFormats.gray16, Endian.BigEndian)
        };

        /// <summary>
        /// Passes the same static arrays and definition table on every construction; the key is
        /// given as a literal with the same text as ConstKey.
        /// </summary>
        public jpeg2000() : base("jpeg2000", ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        { }

        /// <summary>
        /// format defaults to 1, which is formatEnum.jp2 rather than the first member; pred and
        /// prog default to 0 (dwt97int and lrcp). Tile sizes default to 256 with a minimum of 1,
        /// sop and eph accept only 0 or 1, and layer_rates is a free string with no default value.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefEnum("format", "Codec Format", 1, ConstFlags1,  0,  1,  default, new EnumValueCollection
                {
                    { (int) formatEnum.j2k , "j2k" , default, ConstFlags1 }
                  , { (int) formatEnum.jp2 , "jp2" , default, ConstFlags1 }
                })
              , new OptionDefInt("tile_width", "Tile Width", 256, ConstFlags1,  1, default)
              , new OptionDefInt("tile_height", "Tile Height", 256, ConstFlags1,  1, default)
              , new OptionDefEnum("pred", "DWT Type", 0, ConstFlags1,  0,  1,  default, new EnumValueCollection
                {
                    { (int) predEnum.dwt97int, "dwt97int", default, ConstFlags1 }
                  , { (int) predEnum.dwt53  , "dwt53"  , default, ConstFlags1 }
                })
              , new OptionDefInt("sop", "SOP marker", 0, ConstFlags1,  0,  1)
              , new OptionDefInt("eph", "EPH marker", 0, ConstFlags1,  0,  1)
              , new OptionDefEnum("prog", "Progression Order", 0, ConstFlags1,  0,  4,  default, new EnumValueCollection
                {
                    { (int) progEnum.lrcp, "lrcp", default, ConstFlags1 }
                  , { (int) progEnum.rlcp, "rlcp", default, ConstFlags1 }
                  , { (int) progEnum.rpcl, "rpcl", default, ConstFlags1 }
                  , { (int) progEnum.pcrl, "pcrl", default, ConstFlags1 }
                  , { (int) progEnum.cprl, "cprl", default, ConstFlags1 }
                })
              , new OptionDefString("layer_rates", "Layer Rates", default, ConstFlags1)
            };

        /// <summary>
        /// Stored as 0 for j2k and 1 for jp2; these numbers must stay aligned with the format
        /// definition's 0 to 1 range and its value table.
        /// </summary>
        public enum formatEnum
        {
            /// <summary>The j2k value</summary>
            [Description("The j2k value")]
            j2k, 
            /// <summary>The jp2 value</summary>
            [Description("The jp2 value")]
            jp2
        };

        /// <summary>Codec Format</summary>
        [Description("Codec Format")]
        [DefaultValue(1)]
        public formatEnum? format { get => (formatEnum?) Options.Int["format"]; set => Options.Int["format"] = (int?) value; }

        /// <summary>Tile Width</summary>
        [Description("Tile Width")]
        [DefaultValue(256)]
        public int? tile_width { get => Options.Int["tile_width"]; set => Options.Int["tile_width"] = value; }

        /// <summary>Tile Height</summary>
        [Description("Tile Height")]
        [DefaultValue(256)]
        public int? tile_height { get => Options.Int["tile_height"]; set => Options.Int["tile_height"] = value; }

        /// <summary>
        /// dwt97int is 0 and dwt53 is 1, matching the pred range of 0 to 1 in the table; this pred
        /// is a different enum from the prediction types of the other encoders even though the key
        /// is the same.
        /// </summary>
        public enum predEnum
        {
            /// <summary>The dwt97int value</summary>
            [Description("The dwt97int value")]
            dwt97int, 
            /// <summary>The dwt53 value</summary>
            [Description("The dwt53 value")]
            dwt53
        };

        /// <summary>DWT Type</summary>
        [Description("DWT Type")]
        [DefaultValue(0)]
        public predEnum? pred { get => (predEnum?) Options.Int["pred"]; set => Options.Int["pred"] = (int?) value; }

        /// <summary>SOP marker</summary>
        [Description("SOP marker")]
        [DefaultValue(0)]
        public int? sop { get => Options.Int["sop"]; set => Options.Int["sop"] = value; }

        /// <summary>EPH marker</summary>
        [Description("EPH marker")]
        [DefaultValue(0)]
        public int? eph { get => Options.Int["eph"]; set => Options.Int["eph"] = value; }

        /// <summary>
        /// Five members numbered 0 to 4 in declared order, matching the prog range; inserting a
        /// member anywhere but the end would shift every later number.
        /// </summary>
        public enum progEnum
        {
            /// <summary>The lrcp value</summary>
            [Description("The lrcp value")]
            lrcp, 
            /// <summary>The rlcp value</summary>
            [Description("The rlcp value")]
            rlcp, 
            /// <summary>The rpcl value</summary>
            [Description("The rpcl value")]
            rpcl, 
            /// <summary>The pcrl value</summary>
            [Description("The pcrl value")]
            pcrl, 
            /// <summary>The cprl value</summary>
            [Description("The cprl value")]
            cprl
        };

        /// <summary>Progression Order</summary>
        [Description("Progression Order")]
        [DefaultValue(0)]
        public progEnum? prog { get => (progEnum?) Options.Int["prog"]; set => Options.Int["prog"] = (int?) value; }

        /// <summary>Layer Rates</summary>
        [Description("Layer Rates")]
        public string layer_rates { get => Options.String["layer_rates"]; set => Options.String["layer_rates"] = value; }
    }
}
