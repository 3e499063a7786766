/*
 * Exposes each option of the supertonemap_opencl filter as a typed nullable property over the
 * filter's Options store, which is split into Int, Double and PixFmt collections by value type.
 * Each getter and setter uses the same key string that OptionDefinitions in the other part of the
 * class declares, so renaming a key on only one side breaks the link. The DefaultValue attributes
 * repeat the defaults given in those definitions.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    public sealed partial class supertonemap_opencl : VideoFilterBase
    {
        /// <summary>The tonemap option</summary>
        [Description("Tonemap algorithm selection")]
        [DefaultValue(0)]
        public tonemapEnum? tonemap
        {
            // The value passes through int? with no range check, because C# enum casts do not
            // check ranges, so a stored number outside 0..6 comes back as an unnamed tonemapEnum
            // value.
            get => (tonemapEnum?)Options.Int["tonemap"];
            set => Options.Int["tonemap"] = (int?)value;
        }

        /// <summary>The transfer option</summary>
        [Description("Set transfer characteristic")]
        [DefaultValue(1)]
        public transferEnum? transfer
        {
            get => (transferEnum?)Options.Int["transfer"];
            set => Options.Int["transfer"] = (int?)value;
        }

        /// <summary>The t option</summary>
        [Description("Set transfer characteristic")]
        [DefaultValue(1)]
        public tEnum? TransferAlias
        {
            // This is stored under the short key "t", separate from "transfer", so the two
            // properties read and write independent entries even though their values and
            // description match.
            get => (tEnum?)Options.Int["t"];
            set => Options.Int["t"] = (int?)value;
        }

        /// <summary>The matrix option</summary>
        [Description("Set colorspace matrix")]
        [DefaultValue(-1)]
        public matrixEnum? matrix
        {
            // The default of -1 has no named member in matrixEnum. C# still allows the cast, so if
            // -1 is stored, the getter yields an unnamed value rather than failing.
            get => (matrixEnum?)Options.Int["matrix"];
            set => Options.Int["matrix"] = (int?)value;
        }

        /// <summary>The m option</summary>
        [Description("Set colorspace matrix")]
        [DefaultValue(-1)]
        public mEnum? MatrixAlias
        {
            get => (mEnum?)Options.Int["m"];
            set => Options.Int["m"] = (int?)value;
        }

        /// <summary>The primaries option</summary>
        [Description("Set color primaries")]
        [DefaultValue(-1)]
        public primariesEnum? primaries
        {
            get => (primariesEnum?)Options.Int["primaries"];
            set => Options.Int["primaries"] = (int?)value;
        }

        /// <summary>The p option</summary>
        [Description("Set color primaries")]
        [DefaultValue(-1)]
        public pEnum? PrimariesAlias
        {
            get => (pEnum?)Options.Int["p"];
            set => Options.Int["p"] = (int?)value;
        }

        /// <summary>The range option</summary>
        [Description("Set color range")]
        [DefaultValue(-1)]
        public rangeEnum? range
        {
            // rangeEnum gives tv and limited the value 1, and pc and full the value 2, so a value
            // read back here cannot tell which of the paired names was set.
            get => (rangeEnum?)Options.Int["range"];
            set => Options.Int["range"] = (int?)value;
        }

        /// <summary>The r option</summary>
        [Description("Set color range")]
        [DefaultValue(-1)]
        public rEnum? RangeAlias
        {
            get => (rEnum?)Options.Int["r"];
            set => Options.Int["r"] = (int?)value;
        }

        /// <summary>The format option</summary>
        [Description("Output pixel format")]
        public Media.Model.Enums.ColorFormats? format
        {
            // This property uses the PixFmt collection and the shared ColorFormats type directly,
            // so no cast is needed. It declares no DefaultValue because its definition's default
            // is null.
            get => Options.PixFmt["format"];
            set => Options.PixFmt["format"] = value;
        }

        /// <summary>The peak option</summary>
        [Description("Signal peak override")]
        [DefaultValue(0)]
        public double? peak
        {
            get => Options.Double["peak"];
            set => Options.Double["peak"] = value;
        }

        /// <summary>The param option</summary>
        [Description("Tonemap parameter")]
        public double? param
        {
            // There is no DefaultValue here, matching the null default and null lower bound in its
            // definition.
            get => Options.Double["param"];
            set => Options.Double["param"] = value;
        }

        /// <summary>The desat option</summary>
        [Description("Desaturation parameter")]
        [DefaultValue(0.5D)]
        public double? desat
        {
            get => Options.Double["desat"];
            set => Options.Double["desat"] = value;
        }
    }
}
