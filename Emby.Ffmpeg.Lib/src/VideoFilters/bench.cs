/*
 * Describes the FFmpeg "bench" filter. It has one video pin in and one out for all formats, and
 * one enum option that sets whether an instance starts or stops the timer. The option is stored as
 * an integer in the base class's Options.Int store and shown to callers as actionEnum. So the
 * enum's numeric values must line up with the value table in the definition. The constructor
 * passes the static pins, flags and definitions to VideoFilterBase.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
        [Serializable]
        public sealed class bench : VideoFilterBase
        {
            #region Constants

            /// <summary>
            /// The flag set shared by the option definition and each of its enum values.
            /// </summary>
            private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

            private const string ConstKey = "bench";
            private const string ConstDescription = "Benchmark part of a filtergraph";

            #endregion

            #region Pins

            /// <summary>
            /// A single "default" pin at index 0 that takes every color format.
            /// </summary>
            private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin("default", 0, AllColorFormats)
            };

            private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin("default", 0, AllColorFormats)
            };

            #endregion

            #region OptionDefinitions

            /// <summary>
            /// An enum definition with default 0 and range 0 to 1. It passes no enum type, only an
            /// explicit value table: 0 is "start" and 1 is "stop". Each value carries the same
            /// flags.
            /// </summary>
            public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
                    {
                        new OptionDefEnum("action", "set action", 0,
                            ConstFlags1, 0, 1, null, new EnumValueCollection()
                        {
                            { 0, "start", "start timer", ConstFlags1 } ,
                            { 1, "stop", "stop timer", ConstFlags1 } ,
                        })
                    };

            #endregion

            #region Property accessors

            #region Generic

            #region action

            /// <summary>
            /// Available enum members of <see cref="actionEnum" />.
            /// </summary>
            public enum actionEnum
            {
                /// <summary>
                /// The members take 0 and 1 from their order of declaration, matching the value
                /// table above. Swapping them would reverse what a stored integer means.
                /// </summary>
                [Description("Start timer")]
                start,
                [Description("Stop timer")]
                stop
            }

            /// <remarks>
            /// Option '<c>action</c>'<br />
            /// Help text: <i>set action</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item><c>start</c> = <i>start timer</i></item>
            /// <item><c>stop</c> = <i>stop timer</i></item>
            /// </list>
            /// </remarks>
            [Description("Set action")]
            [DefaultValue(0)]
            public actionEnum? action
            {
                // The nullable casts keep null as null in both directions. Setting stop stores 1,
                // which matches the table's "stop" entry, and a stored 0 reads back as start.
                get => (actionEnum?)Options.Int["action"];
                set => Options.Int["action"] = (int?)value;
            }

            #endregion

            #endregion

            #endregion

            #region FFmpeg-related

            /// <summary>
            /// No slice threading, timeline or commands: all three flags passed to the base
            /// constructor are false.
            /// </summary>
            private const bool ConstSliceThreading = false;

            private const bool ConstTimeline = false;

            private const bool ConstCommands = false;

            /// <summary>
            /// Calls the constructor of the base class <see cref="VideoFilterBase" />/
            /// </summary>
            public bench()
                :
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,  ConstSliceThreading,ConstTimeline, ConstCommands, OptionDefinitions)
            { }

            #endregion
        }
    
}
