/*
 * Describes the libxvid MPEG-4 part 2 encoder, which declares no general, threading or hardware
 * capabilities and accepts only yuv420p. It defines seven options, each read and written as an
 * integer through the base class's Options.Int indexer. The ssim option is an enumeration stored
 * as an integer, and the nested ssimEnum mirrors its three values so the property can convert
 * between them with plain casts.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Encoders;
using ComponentModel = System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class libxvid : VideoEncoderBase
    {
        #region constants
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "libxvid";
        private const string ConstDescription = "libxvidcore MPEG-4 part 2";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// Only one pixel format is declared, with unspecified endianness.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified) };

        /// <summary>
        /// The static OptionDefinitions table is initialized before any instance exists, so passing
        /// it here shares one table across all libxvid objects.
        /// </summary>
        public libxvid()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        { }
        #endregion constants
        #region option definitions
        /// <summary>
        /// Four options (lumi_aq, variance_aq, gmc, mpeg_quant) are 0..1 switches stored as int
        /// rather than bool. ssim_acc spans 0..4 with default 2, and me_quality spans 0..6 with
        /// default 4.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(
                key: "lumi_aq",
                description: "Luminance masking AQ",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 1),
            new OptionDefInt(
                key: "variance_aq",
                description: "Variance AQ",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 1),
            new OptionDefEnum(
                key: "ssim",
                description: "Show SSIM information to stdout",
                values: new EnumValueCollection {
                    { 0, "off", null, ConstFlags1 },
                    { 1, "avg", null, ConstFlags1 },
                    { 2, "frame", null, ConstFlags1 },
                },
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 2),
            new OptionDefInt(
                key: "ssim_acc",
                description: "SSIM accuracy",
                defaultValue: 2,
                flags: ConstFlags1,
                min: 0,
                max: 4),
            new OptionDefInt(
                key: "gmc",
                description: "use GMC",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 1),
            new OptionDefInt(
                key: "me_quality",
                description: "Motion estimation quality",
                defaultValue: 4,
                flags: ConstFlags1,
                min: 0,
                max: 6),
            new OptionDefInt(
                key: "mpeg_quant",
                description: "Use MPEG quantizers instead of H.263",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 1),
        };
        #endregion option definitions
        #region basic options
        /// <summary>
        /// The 0..1 range lives only in the definition; this property's int? type accepts any
        /// integer or null.
        /// </summary>
        [ComponentModel::DefaultValue(0)]
        [ComponentModel::Description("Luminance masking AQ")]
        public int? lumi_aq { get => Options.Int["lumi_aq"]; set => Options.Int["lumi_aq"] = value; }
        [ComponentModel::DefaultValue(0)]
        [ComponentModel::Description("Variance AQ")]
        public int? variance_aq { get => Options.Int["variance_aq"]; set => Options.Int["variance_aq"] = value; }
        /// <summary>
        /// The getter casts the stored int? to ssimEnum? and the setter casts back. Null therefore
        /// passes through as null and a stored 2 reads as frame, while a number outside 0..2 still
        /// casts, because C# enum casts do not check range.
        /// </summary>
        [ComponentModel::DefaultValue(0)]
        [ComponentModel::Description("Show SSIM information to stdout")]
        public ssimEnum? ssim { get => (ssimEnum?)Options.Int["ssim"]; set => Options.Int["ssim"] = (int?)value; }
        [ComponentModel::DefaultValue(2)]
        [ComponentModel::Description("SSIM accuracy")]
        public int? ssim_acc { get => Options.Int["ssim_acc"]; set => Options.Int["ssim_acc"] = value; }
        [ComponentModel::DefaultValue(0)]
        [ComponentModel::Description("Use GMC")]
        public int? gmc { get => Options.Int["gmc"]; set => Options.Int["gmc"] = value; }
        /// <summary>
        /// The attribute default of 4 and the definition default are separate literals, so a change
        /// to one must be copied to the other by hand.
        /// </summary>
        [ComponentModel::DefaultValue(4)]
        [ComponentModel::Description("Motion estimation quality")]
        public int? me_quality { get => Options.Int["me_quality"]; set => Options.Int["me_quality"] = value; }
        [ComponentModel::DefaultValue(0)]
        [ComponentModel::Description("Use MPEG quantizers instead of H.263")]
        public int? mpeg_quant { get => Options.Int["mpeg_quant"]; set => Options.Int["mpeg_quant"] = value; }
        #endregion basic options
        #region constants
        /// <summary>
        /// Member values must stay equal to the integers in the ssim EnumValueCollection (0, 1, 2),
        /// because the ssim property converts by cast and not by name.
        /// </summary>
        public enum ssimEnum
        {
            [ComponentModel::Description("The off value")]
            @off = 0,
            [ComponentModel::Description("The avg value")]
            avg = 1,
            [ComponentModel::Description("The frame value")]
            frame = 2,
        }
        #endregion constants
    }
}
