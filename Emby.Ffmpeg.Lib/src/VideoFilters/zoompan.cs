/*
 * Describes the zoompan filter to the filter model. It declares one video input pin and one video
 * output pin, each listing no color formats, and all three capability flags set to false. A static
 * OptionDefCollection declares seven options: five expression strings, an image size and a frame
 * rate. The constructor hands these to VideoFilterBase. Each typed property reads or writes its
 * value through the matching inherited Options indexer: String for the expressions, ImageSize for
 * s and VideoRate for fps.
 */
using System.ComponentModel;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;
using System.Drawing;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters {
    /// <summary>
    /// Only instance state is serialized. The pins and option definitions are static and shared by
    /// every zoompan object.
    /// </summary>
    [Serializable]
    public sealed class zoompan : VideoFilterBase
    {
        /// <summary>
        /// This flag set is applied to all seven option definitions.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;
        private const string ConstKey = @"zoompan";
        private const string ConstDescription = @"Apply Zoom & Pan effect";
        /// <summary>
        /// The format arrays on both pins are empty, whereas yadif and yaepblur enumerate their
        /// formats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new VideoInputPin(@"default", 0, new ColorFormats[] { }),
        };
        private static readonly OutputPin[] ConstOutputs = {
            new VideoOutputPin(@"default", 0, new ColorFormats[] { }),
        };
        /// <summary>
        /// Unlike yadif and yaepblur, all three capability booleans passed to the base are false
        /// here.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public zoompan()
            : base(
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
        /// Every option defaults to null, so nothing holds a value until it is set. zoom and z are
        /// two separate entries with the same description. The expression options are kept as plain
        /// strings, and this class neither parses nor evaluates them.
        /// </summary>
        public static OptionDefCollection OptionDefinitions {
            get;
        } = new OptionDefCollection
            {
                new OptionDefString(
                    key: @"zoom",
                    description: @"set the zoom expression",
                    defaultValue: null,
                    flags: ConstFlags1,
                    @unit: null),
                new OptionDefString(
                    key: @"z",
                    description: @"set the zoom expression",
                    defaultValue: null,
                    flags: ConstFlags1,
                    @unit: null),
                new OptionDefString(
                    key: @"x",
                    description: @"set the x expression",
                    defaultValue: null,
                    flags: ConstFlags1,
                    @unit: null),
                new OptionDefString(
                    key: @"y",
                    description: @"set the y expression",
                    defaultValue: null,
                    flags: ConstFlags1,
                    @unit: null),
                new OptionDefString(
                     key: @"d",
                     description: @"set the duration expression",
                     defaultValue: null,
                     flags: ConstFlags1,
                     @unit: null),
                new OptionDefImageSize(
                     key: @"s",
                     description: @"set the output image size",
                     defaultValue: null,
                     flags: ConstFlags1,
                     @unit: null),
                new OptionDefIntVideoRate(key: @"fps",
                    description: @"set the output framerate",
                    defaultValue: null,
                    flags: ConstFlags1)
            };

        [Description(@"Set the zoom expression")]
        [DefaultValue(null)]
        public string zoom {
            // The expression text passes through unchanged in both directions.
            get => Options.String[@"zoom"];
            set => Options.String[@"zoom"] = value;
        }

        [Description(@"Set the zoom expression")]
        [DefaultValue(null)]
        public string z {
            // Reads and writes its own key "z", separate from "zoom".
            get => Options.String[@"z"];
            set => Options.String[@"z"] = value;
        }

        [Description(@"Set the x expression")]
        [DefaultValue(null)]
        public string x {
            get => Options.String[@"x"];
            set => Options.String[@"x"] = value;
        }

        [Description(@"Set the y expression")]
        [DefaultValue(null)]
        public string y {
            get => Options.String[@"y"];
            set => Options.String[@"y"] = value;
        }

        [Description(@"Set the duration expression")]
        [DefaultValue(null)]
        public string d {
            get => Options.String[@"d"];
            set => Options.String[@"d"] = value;
        }

        /// <summary>
        /// Size here is System.Drawing.Size, stored as a nullable value through the ImageSize
        /// indexer; null leaves the size unset.
        /// </summary>
        [Description(@"Set the output image size")]
        [DefaultValue(null)]
        public Size? s {
            get => Options.ImageSize[@"s"];
            set => Options.ImageSize[@"s"] = value;
        }

        /// <summary>
        /// A Rational? stored through the VideoRate indexer, matching the OptionDefIntVideoRate
        /// definition registered under "fps".
        /// </summary>
        [Description(@"Set the output framerate")]
        [DefaultValue(null)]
        public Rational? fps {
            get => Options.VideoRate[@"fps"];
            set => Options.VideoRate[@"fps"] = value;
        }

        }
}
