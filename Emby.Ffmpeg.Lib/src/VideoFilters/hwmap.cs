/*
 * Describes the hwmap filter, which maps hardware frames. Metadata plus three option definitions
 * go to the VideoFilterBase constructor. The mode, derive_device and reverse properties read and
 * write those options through the inherited Options store. The mode option is a flags value whose
 * nested modeEnum mirrors the four flag names listed in its definition, converted through
 * FlagsConverter in both directions.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    ///<summary>
    ///Originally from: https://ffmpeg.org/ffmpeg-all.html#hwmap
    ///Map hardware frames
    ///</summary>
    [System.Serializable]
    public sealed class hwmap : VideoFilterBase
    {
        /// <summary>
        /// read, write, overwrite and direct are powers of two named the same as the entries of the
        /// mode FlagValueCollection. A combined value such as read | write is therefore 1 + 2 = 3,
        /// and none (0) means no flag.
        /// </summary>
        [System.Flags]
        public enum modeEnum
        {
            [System.ComponentModel.Description("No flag is set")]
            none = 0, // None - No flag is set
            [System.ComponentModel.Description("Mapping should be readable")]
            read = 1, // 1 << 0 (read)
            [System.ComponentModel.Description("Mapping should be writeable")]
            write = 2, // 1 << 1 (write)
            [System.ComponentModel.Description("Mapping will always overwrite the entire frame")]
            overwrite = 4, // 1 << 2 (overwrite)
            [System.ComponentModel.Description("Mapping should not involve any copying")]
            direct = 8, // 1 << 3 (direct)
        }

        /// <summary>
        /// ConstFlags1 marks every option definition and flag value below as a video filtering
        /// parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "hwmap";
        private const string ConstDescription = "Map hardware frames";
        /// <summary>
        /// Input and output pins both accept the inherited AllColorFormats list.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, AllColorFormats),
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats),
        };
        /// <summary>
        /// Slice threading, timeline and commands are all reported as false.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        ///<summary>
        ///Constructors
        ///</summary>
        public hwmap() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        ///<summary>
        ///FFmpeg Option Definitions
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFlags("mode", "Frame mapping mode", null, ConstFlags1, new FlagValueCollection
            {
                { "read", "Mapping should be readable", ConstFlags1 },
                { "write", "Mapping should be writeable", ConstFlags1 },
                { "overwrite", "Mapping will always overwrite the entire frame", ConstFlags1 },
                { "direct", "Mapping should not involve any copying", ConstFlags1 },
            }),
            new OptionDefString("derive_device", "Derive a new device of this type", null, ConstFlags1),
            new OptionDefInt("reverse", "Map in reverse (create and allocate in the sink)", 0, ConstFlags1, 0, 1),
        };

        /// <summary>
        /// mode has a null default in both its definition and its attribute. A set value is turned
        /// into flag text by ToFlagsString and parsed back by ParseAsFlags on read.
        /// </summary>
        [System.ComponentModel.Description("Frame mapping mode")]
        [System.ComponentModel.DefaultValue(null)]
        public modeEnum? mode { get => Common.FlagsConverter.ParseAsFlags<modeEnum>(Options.Flags["mode"]); set => Options.Flags["mode"] = Common.FlagsConverter.ToFlagsString(value); }

        /// <summary>
        /// derive_device is plain text naming a device type. Its definition gives a null default,
        /// and it carries no DefaultValue attribute.
        /// </summary>
        [System.ComponentModel.Description("Derive a new device of this type")]
        public string derive_device { get => Options.String["derive_device"]; set => Options.String["derive_device"] = value; }

        /// <summary>
        /// The definition limits reverse to 0 or 1 with a default of 0, so it works as an on/off
        /// switch. Setting it to 1 asks for mapping in reverse, with frames created and allocated
        /// in the sink.
        /// </summary>
        [System.ComponentModel.Description("Map in reverse (create and allocate in the sink)")]
        [System.ComponentModel.DefaultValue(0)]
        public int? reverse { get => Options.Int["reverse"]; set => Options.Int["reverse"] = value; }
    }
}
