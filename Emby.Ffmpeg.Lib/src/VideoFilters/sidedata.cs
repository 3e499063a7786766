/*
 * Describes the sidedata video filter, which manipulates frame side data. Its key, description,
 * one video input pin, one video output pin and its threading, timeline and command flags are
 * constants handed to VideoFilterBase with a table of two enumerated options, mode and type. The
 * mode and type properties read and write those options as ints in the inherited Options store.
 * They cast the ints to the nested modeEnum and typeEnum, whose member numbers copy the table
 * entries.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

#pragma warning disable CS1591

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// The private constants and static members belong to the type, not to any serialized instance.
    /// </summary>
    [Serializable]
    public sealed class sidedata : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "sidedata";

        private const string ConstDescription = "Manipulate video frame side data";

        /// <summary>
        /// The input and output pins share the name default, the index 0 and the AllColorFormats
        /// set.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        [
            new VideoInputPin("default", 0, AllColorFormats)
        ];

        private static readonly OutputPin[] ConstOutputs =
        [
            new VideoOutputPin("default", 0, AllColorFormats)
        ];

        /// <summary>
        /// Slice threading and runtime commands are off; timeline support is on.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        /// <summary>
        /// Each EnumValueCollection entry gives a number, name, description and flags. mode allows
        /// 0 to 1 with default 0 (select). type allows -1 to int.MaxValue with default -1, a number
        /// no entry names, so the range bounds alone accept numbers beyond the listed entries.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefEnum(
                key: "mode",
                description: "set a mode of operation",
                defaultValue: 0,
                min: 0,
                max: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                values: new EnumValueCollection
                {
                    { 0, "select",  "select frame", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "delete",  "delete side data", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefEnum(
                key: "type",
                description: "set side data type",
                defaultValue: -1,
                min: -1,
                max: int.MaxValue,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                values: new EnumValueCollection
                {
                    { 0, "PANSCAN",  null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "A53_CC",  null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "STEREO3D",  null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    {3, "MATRIXENCODING", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {4, "DOWNMIX_INFO", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {5, "REPLAYGAIN", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {6, "DISPLAYMATRIX", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {7, "AFD", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {8, "MOTION_VECTORS", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {9, "SKIP_SAMPLES", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {10, "AUDIO_SERVICE_TYPE", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {11, "MASTERING_DISPLAY_METADATA", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {12, "GOP_TIMECODE", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {13, "SPHERICAL", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {14, "CONTENT_LIGHT_LEVEL", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {15, "ICC_PROFILE", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {16, "S12M_TIMECOD", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {17, "DYNAMIC_HDR_PLUS", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {18, "REGIONS_OF_INTEREST", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {22, "DETECTION_BOUNDING_BOXES", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {20, "SEI_UNREGISTERED", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                })
        };

        /// <summary>
        /// OptionDefinitions is a get-only static property initialized once, so every instance
        /// passes the same table object to the base constructor.
        /// </summary>
        public sidedata()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Values 0 and 1 match the select and delete entries of the mode table.
        /// </summary>
        public enum modeEnum
        {
            [Description("Select frame")]
            select = 0,

            [Description("Delete side data")]
            delete = 1
        }

        /// <summary>
        /// DefaultValue(0) documents select as the default; the attribute writes nothing to
        /// Options.
        /// </summary>
        [Description("Set a mode of operation")]
        [DefaultValue(0)]
        public modeEnum? mode
        {
            // A null int yields null. Any other int casts without a check, so a value outside 0
            // and 1 gives an unnamed modeEnum.
            get => (modeEnum?)Options.Int[nameof(mode)];
            set => Options.Int[nameof(mode)] = (int?)value;
        }

        /// <summary>
        /// Member numbers follow the type table. 19 and 21 appear in neither, so a stored 19 or 21
        /// casts to an unnamed typeEnum.
        /// </summary>
        public enum typeEnum
        {
            [Description("The PANSCAN value")]
            PANSCAN = 0,

            [Description("The A53_CC value")]
            A53_CC = 1,

            [Description("The STEREO3D value")]
            STEREO3D = 2,

            [Description("The MATRIXENCODING value")]
            MATRIXENCODING = 3,

            [Description("The DOWNMIX_INFO value")]
            DOWNMIX_INFO = 4,

            [Description("The REPLAYGAIN value")]
            REPLAYGAIN = 5,

            [Description("The DISPLAYMATRIX value")]
            DISPLAYMATRIX = 6,

            [Description("The AFD value")]
            AFD = 7,

            [Description("The MOTION_VECTORS value")]
            MOTION_VECTORS = 8,

            [Description("The SKIP_SAMPLES value")]
            SKIP_SAMPLES = 9,

            [Description("The AUDIO_SERVICE_TYPE value")]
            AUDIO_SERVICE_TYPE = 10,

            [Description("The MASTERING_DISPLAY_METADATA value")]
            MASTERING_DISPLAY_METADATA = 11,

            [Description("The GOP_TIMECODE value")]
            GOP_TIMECODE = 12,

            [Description("The SPHERICAL value")]
            SPHERICAL = 13,

            [Description("The CONTENT_LIGHT_LEVEL value")]
            CONTENT_LIGHT_LEVEL = 14,

            [Description("The ICC_PROFILE value")]
            ICC_PROFILE = 15,

            [Description("The S12M_TIMECOD value")]
            S12M_TIMECOD = 16,

            [Description("The DYNAMIC_HDR_PLUS value")]
            DYNAMIC_HDR_PLUS = 17,

            [Description("The REGIONS_OF_INTEREST value")]
            REGIONS_OF_INTEREST = 18,

            /// <summary>
            /// Declared ahead of SEI_UNREGISTERED, as in the table; the explicit numbers, not the
            /// order, decide each member's value.
            /// </summary>
            [Description("The DETECTION_BOUNDING_BOXES value")]
            DETECTION_BOUNDING_BOXES = 22,

            [Description("The SEI_UNREGISTERED value")]
            SEI_UNREGISTERED = 20
        }

        [Description("Set side data type")]
        [DefaultValue(-1)]
        public typeEnum? type
        {
            // If -1 is stored, the getter returns (typeEnum)(-1), which has no named member,
            // rather than null or an exception.
            get => (typeEnum?)Options.Int[nameof(type)];
            set => Options.Int[nameof(type)] = (int?)value;
        }
    }
}
