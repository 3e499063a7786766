/*
 * Describes the addroi video filter: one default video input and one default video output over all
 * color formats, plus six options, namely the region's x, y, w and h as strings, a rational
 * qoffset and a clear flag. The parameterless constructor hands the key, description, pins and the
 * static OptionDefinitions to VideoFilterBase with slice threading, timeline and command support
 * all false. Each property reads or writes the base Options store using the same key as its
 * definition.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Add region of interest to frame
    /// </summary>
    [Serializable]
    public sealed class addroi : VideoFilterBase
    {
        /// <summary>
        /// Flags shared by all six option definitions, marking each one as a video parameter used
        /// in filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "addroi";
        private const string ConstDescription = "Add region of interest to frame";
        /// <summary>
        /// Static input pin array, built once for the type and shared by every instance; its single
        /// pin is named default and accepts AllColorFormats.
        /// </summary>
        private static readonly Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs =
        {
            new Model.Features.Filters.Pins.VideoInputPin("default", 0, AllColorFormats)
        };
        /// <summary>
        /// The single output pin mirrors the input, also named default and accepting
        /// AllColorFormats.
        /// </summary>
        private static readonly Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs =
        {
            new Model.Features.Filters.Pins.VideoOutputPin("default", 0, AllColorFormats)
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("x", "Region distance from left edge of frame.", null, ConstFlags1),
            new OptionDefString("y", "Region distance from top edge of frame.", null, ConstFlags1),
            new OptionDefString("w", "Region width.", null, ConstFlags1),
            new OptionDefString("h", "Region height.", null, ConstFlags1),
            new OptionDefRational(
                "qoffset",
                "Quantisation offset to apply in the region.",
                new Rational(0),
                ConstFlags1,
                new Rational(-1),
                new Rational(1)),
            new OptionDefBool(
                "clear",
                "Remove any existing regions of interest before adding the new one.",
                false,
                "False",
                ConstFlags1)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="addroi"/> class.
        /// </summary>
        public addroi() : base(
            ConstKey,
            ConstDescription,
            ConstInputs,
            ConstOutputs,
            false,
            false,
            false,
            OptionDefinitions)
        {

        }

        /// <summary>
        /// Region distance from left edge of frame.
        /// </summary>
        [Description("Region distance from left edge of frame.")]
        [DefaultValue(null)]
        public string x
        {
            // Position and size are kept as text with a null default, so this class stores
            // whatever expression or number the caller supplies without parsing it.
            get { return Options.String["x"]; }
            set { Options.String["x"] = value; }
        }

        /// <summary>
        /// Region distance from top edge of frame.
        /// </summary>
        [Description("Region distance from top edge of frame.")]
        [DefaultValue(null)]
        public string y
        {
            // Stored under key y in the same string store as x, w and h.
            get { return Options.String["y"]; }
            set { Options.String["y"] = value; }
        }

        /// <summary>
        /// Region width.
        /// </summary>
        [Description("Region width.")]
        [DefaultValue(null)]
        public string w
        {
            get { return Options.String["w"]; }
            set { Options.String["w"] = value; }
        }

        /// <summary>
        /// Region height.
        /// </summary>
        [Description("Region height.")]
        [DefaultValue(null)]
        public string h
        {
            get { return Options.String["h"]; }
            set { Options.String["h"] = value; }
        }

        /// <summary>
        /// Quantisation offset to apply in the region.
        /// </summary>
        [Description("Quantisation offset to apply in the region.")]
        [DefaultValue(0)]
        public Rational? qoffset
        {
            // Reads qoffset from the rational store; the definition bounds it to -1 through 1 with
            // a default of 0, so for example -1/2 lies in range while 3/2 does not.
            get { return Options.Rational["qoffset"]; }
            set { Options.Rational["qoffset"] = value; }
        }

        /// <summary>
        /// Remove any existing regions of interest before adding the new one.
        /// </summary>
        [Description("Remove any existing regions of interest before adding the new one.")]
        [DefaultValue(false)]
        public bool? clear
        {
            // Reads the clear flag; its definition gives a default of false together with the text
            // form "False".
            get { return Options.Bool["clear"]; }
            set { Options.Bool["clear"] = value; }
        }
    }
}
