/*
 * Wraps ffmpeg's colormatrix filter, which converts between color matrices on yuv420p or yuv422p
 * frames. The static constructor registers src and dst, each with a default of -1 and a range of
 * -1 to 7. Each lists eight names whose numbers come from casts of srcEnum and dstEnum. Several
 * names share a number, so a value read back equals every alias with that number. Both properties
 * store ints and cast them to their enum.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class colormatrix : VideoFilterBase
    {
        #region Constructors

        /// <summary>
        /// Every entry in both option definitions uses this flag pair.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        // Base Elements
        private const string ConstKey = "colormatrix";
        private const string ConstDescription = "Convert color matrix";

        // Pins
        private static readonly InputPin[] ConstInputs =
        {
            // InputPin 0
            new VideoInputPin("default", 0, new[] { ColorFormats.yuv420p, ColorFormats.yuv422p}),

        };
        /// <summary>
        /// Input and output use the same two planar YUV formats.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            // OutputPin 0
            new VideoOutputPin("default", 0, new[] { ColorFormats.yuv420p, ColorFormats.yuv422p}),
        };

        // Supports Slices
        private const bool ConstSliceThreading = true;
        // Supports Timeline
        private const bool ConstTimeline = true;
        // Supports Commands
        private const bool ConstCommands = false;

        static colormatrix()
        {
            var a = new OptionDefCollection();
            // Numbers come from srcEnum casts, so bt470, bt470bg, smpte170m and bt601 are all
            // registered as 2. Editing srcEnum changes what this definition maps each name to.
            a.Add(new OptionDefEnum("src", "set source color matrix", -1, ConstFlags1, -1, 7, null, new EnumValueCollection { { (int)srcEnum.bt709, "bt709", "Set BT.709 colorspace", ConstFlags1 }, { (int)srcEnum.bt470, "bt470", "Set BT.470 colorspace", ConstFlags1 }, { (int)srcEnum.bt470bg, "bt470bg", "Set BT.470 colorspace", ConstFlags1 }, { (int)srcEnum.smpte170m, "smpte170m", "Set SMTPE-170M colorspace", ConstFlags1 }, { (int)srcEnum.smpte240m, "smpte240m", "Set SMPTE-240M colorspace", ConstFlags1 }, { (int)srcEnum.fcc, "fcc", "Set FCC colorspace", ConstFlags1 }, { (int)srcEnum.bt601, "bt601", "Set BT.601 colorspace", ConstFlags1 }, { (int)srcEnum.bt2020, "bt2020", "Set BT.2020 colorspace", ConstFlags1 }, }));
            // Built from dstEnum rather than srcEnum, so the two enums must be kept identical for
            // src and dst to accept the same numbers.
            a.Add(new OptionDefEnum("dst", "set destination color matrix", -1, ConstFlags1, -1, 7, null, new EnumValueCollection { { (int)dstEnum.bt709, "bt709", "Set BT.709 colorspace", ConstFlags1 }, { (int)dstEnum.bt470, "bt470", "Set BT.470 colorspace", ConstFlags1 }, { (int)dstEnum.bt470bg, "bt470bg", "Set BT.470 colorspace", ConstFlags1 }, { (int)dstEnum.smpte170m, "smpte170m", "Set SMTPE-170M colorspace", ConstFlags1 }, { (int)dstEnum.smpte240m, "smpte240m", "Set SMPTE-240M colorspace", ConstFlags1 }, { (int)dstEnum.fcc, "fcc", "Set FCC colorspace", ConstFlags1 }, { (int)dstEnum.bt601, "bt601", "Set BT.601 colorspace", ConstFlags1 }, { (int)dstEnum.bt2020, "bt2020", "Set BT.2020 colorspace", ConstFlags1 }, }));
            OptionDefinitions = a;
        }

        /// <summary>
        /// The literals true, true, false equal ConstSliceThreading, ConstTimeline and
        /// ConstCommands, in that order.
        /// </summary>
        public colormatrix()
            : base(
                  ConstKey,
                  ConstDescription,
                  ConstInputs,
                  ConstOutputs,
                  true,
                  true,
                  false,
                  OptionDefinitions)
        { }
        #endregion

        #region Option Definitions

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Option Properties

        /// <summary>
        /// Four members share the value 2, so srcEnum.bt601 == srcEnum.bt470 is true. ToString on a
        /// value of 2 may give any one of those four names.
        /// </summary>
        public enum srcEnum
        {
            [Description("Set BT.709 colorspace")]
            bt709 = 0,
            [Description("Set BT.470 colorspace")]
            bt470 = 2,
            [Description("Set BT.470 colorspace")]
            bt470bg = 2,
            [Description("Set SMTPE-170M colorspace")]
            smpte170m = 2,
            [Description("Set SMPTE-240M colorspace")]
            smpte240m = 3,
            [Description("Set FCC colorspace")]
            fcc = 1,
            [Description("Set BT.601 colorspace")]
            bt601 = 2,
            [Description("Set BT.2020 colorspace")]
            bt2020 = 4
        }

        /// <summary>
        /// The default of -1 matches the option definition but has no named member, so an option
        /// holding -1 reads back as an unnamed srcEnum value.
        /// </summary>
        [Description("Set source color matrix")]
        [DefaultValue(-1)]
        public srcEnum? src
        {
            // Null stays null. Otherwise the int is cast, so a stored 1 reads as fcc and a stored
            // 2 equals bt470, bt470bg, smpte170m and bt601 alike.
            get => Options.Int[nameof(src)] == null
                   ? null
                   : (srcEnum?)Options.Int[nameof(src)];
            // Writing srcEnum.smpte170m stores 2, the same int that bt601 stores.
            set => Options.Int[nameof(src)] = value == null ? null : (int?)value;
        }

        /// <summary>
        /// Same members and numbers as srcEnum, used only by dst and by the dst definition.
        /// </summary>
        public enum dstEnum
        {
            [Description("Set BT.709 colorspace")]
            bt709 = 0,
            [Description("Set BT.470 colorspace")]
            bt470 = 2,
            [Description("Set BT.470 colorspace")]
            bt470bg = 2,
            [Description("Set SMTPE-170M colorspace")]
            smpte170m = 2,
            [Description("Set SMPTE-240M colorspace")]
            smpte240m = 3,
            [Description("Set FCC colorspace")]
            fcc = 1,
            [Description("Set BT.601 colorspace")]
            bt601 = 2,
            [Description("Set BT.2020 colorspace")]
            bt2020 = 4
        }

        [Description("Set destination color matrix")]
        [DefaultValue(-1)]
        public dstEnum? dst
        {
            // Follows the src pattern: null reads as null, and a stored 4 reads as bt2020.
            get => Options.Int[nameof(dst)] == null
                   ? null
                   : (dstEnum?)Options.Int[nameof(dst)];
            // Writing null clears the option. Writing dstEnum.smpte240m stores 3.
            set => Options.Int[nameof(dst)] = value == null ? null : (int?)value;
        }
        #endregion
    }
}
