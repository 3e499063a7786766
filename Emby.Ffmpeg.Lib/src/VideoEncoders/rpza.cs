/*
 * Describes the RPZA (QuickTime) video encoder to the ffmpeg option model, with no hardware
 * devices, no special capabilities and rgb555 as its only pixel format. Four integer threshold
 * options are exposed as nullable properties that read and write the shared Options store by key.
 * The static constructor builds the device list, pixel format list and option definitions once,
 * and every instance passes those same objects to the base class.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class rpza : VideoEncoderBase
    {
        /// <summary>
        /// Every option definition below uses these flags, marking each threshold as an
        /// encoding-time video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "rpza";
        private const string ConstDescription = "QuickTime video (RPZA)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices;
        private static readonly PixelFormat[] ConstPixelFormats;

        /// <summary>
        /// C# runs the static constructor before the first instance is built, so the arrays and
        /// OptionDefinitions passed here are already filled in.
        /// </summary>
        public rpza() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Created once in the static constructor and shared by all instances.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        [Description("The skip_frame_thresh")]
        [DefaultValue(1)]
        public int? skip_frame_thresh
        {
            // The key string must match the name in the matching OptionDefInt, or the property and
            // its definition refer to different entries.
            get => Options.Int["skip_frame_thresh"];
            set => Options.Int["skip_frame_thresh"] = value;
        }

        [Description("The start_one_color_thresh")]
        [DefaultValue(1)]
        public int? start_one_color_thresh
        {
            get => Options.Int["start_one_color_thresh"];
            set => Options.Int["start_one_color_thresh"] = value;
        }

        [Description("The continue_one_color_thresh")]
        [DefaultValue(0)]
        public int? continue_one_color_thresh
        {
            get => Options.Int["continue_one_color_thresh"];
            set => Options.Int["continue_one_color_thresh"] = value;
        }

        [Description("The sixteen_color_thresh")]
        [DefaultValue(1)]
        public int? sixteen_color_thresh
        {
            get => Options.Int["sixteen_color_thresh"];
            set => Options.Int["sixteen_color_thresh"] = value;
        }

        static rpza()
        {
            // An empty array means the encoder declares no hardware device.
            ConstHwDevices = new HardwareDevice[]
            {
            };
            ConstPixelFormats = new PixelFormat[]
            {
                new PixelFormat(ColorFormats.rgb555, Endian.Unspecified),
            };
            var optionDefinitions = new OptionDefCollection();
            // The arguments are the key, an empty help text, a default that matches the property's
            // DefaultValue attribute, the shared flags, and a declared range of 0 to 24.
            optionDefinitions.Add(new OptionDefInt("skip_frame_thresh", "", 1, ConstFlags1, 0, 24));
            optionDefinitions.Add(new OptionDefInt("start_one_color_thresh", "", 1, ConstFlags1, 0, 24));
            optionDefinitions.Add(new OptionDefInt("continue_one_color_thresh", "", 0, ConstFlags1, 0, 24));
            optionDefinitions.Add(new OptionDefInt("sixteen_color_thresh", "", 1, ConstFlags1, 0, 24));
            OptionDefinitions = optionDefinitions;
        }
    }
}
