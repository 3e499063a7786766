/*
 * Describes the plane extraction video filter. It has one default video input, a dynamic output
 * pin in place of a fixed video pin, and a single flags option that chooses which planes to
 * extract. planesEnum gives each plane its own bit. The planes property converts between that enum
 * and the option's string form through FlagsConverter, parsing on read and formatting on write. No
 * slice threading, timeline or command support is declared.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class extractplanes : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = VideoParam | Filtering;
        private const string ConstKey = "extractplanes";
        private const string ConstDescription = "Extract planes as grayscale frames";

        /// <summary>
        /// The input pin lists an empty format array rather than specific formats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, new ColorFormats[]{})
        };

        /// <summary>
        /// The output is a DynamicOutputPin instead of a VideoOutputPin with listed formats.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new DynamicOutputPin()
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Flags allows members to be combined with bitwise OR: for example, Luma | Alpha is 1 | 64
        /// = 65, while none (0) means no bit is set.
        /// </summary>
        [Flags]
        public enum planesEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Set luma plane")]
            Luma = 1 << 0,
            [Description("Set u plane")]
            ChromaU = 1 << 1,
            [Description("Set v plane")]
            ChromaV = 1 << 2,
            [Description("Set red plane")]
            Red = 1 << 3,
            [Description("Set green plane")]
            Green = 1 << 4,
            [Description("Set blue plane")]
            Blue = 1 << 5,
            [Description("Set alpha plane")]
            Alpha = 1 << 6,
        }

        public static OptionDefCollection OptionDefinitions { get; }

        static extractplanes()
        {
            var options = new OptionDefCollection();
            // The default is null rather than a flag string, and the seven flag names are listed
            // in the same order as the planesEnum bits, from y for Luma (bit 0) to a for Alpha
            // (bit 6).
            options.Add(new OptionDefFlags("planes", "set planes", null, VideoParam | Filtering, new FlagValueCollection
            {
                { "y", "set luma plane", VideoParam | Filtering },
                { "u", "set u plane", VideoParam | Filtering },
                { "v", "set v plane", VideoParam | Filtering },
                { "r", "set red plane", VideoParam | Filtering },
                { "g", "set green plane", VideoParam | Filtering },
                { "b", "set blue plane", VideoParam | Filtering },
                { "a", "set alpha plane", VideoParam | Filtering }
            }));
            OptionDefinitions = options;
        }

        public extractplanes() :
                base(
                    ConstKey,
                    ConstDescription,
                    ConstInputs,
                    ConstOutputs,
                    ConstSliceThreading,
                    ConstTimeline,
                    ConstCommands,
                    OptionDefinitions)
        {
        }

        /// <summary>
        /// DefaultValue(null) matches the null default registered for the option in the static
        /// constructor.
        /// </summary>
        [Description("Set planes")]
        [DefaultValue(null)]
        public extractplanes.planesEnum? planes
        {
            // Reads the raw flags string for planes and parses it into planesEnum?, so the result
            // depends on FlagsConverter handling the names registered in the FlagValueCollection.
            get { return FlagsConverter.ParseAsFlags<extractplanes.planesEnum>(Options.Flags["planes"]); }
            // Converts the nullable enum back to a flags string, so the option store keeps the
            // text form rather than the enum value.
            set { Options.Flags["planes"] = FlagsConverter.ToFlagsString(value); }
        }
    }
}
