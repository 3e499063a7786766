/*
 * Describes the dav1d AV1 decoder, key "libdav1d", and exposes five options. The static
 * constructor builds their definitions with names, defaults and ranges, then publishes the list
 * through OptionDefinitions before any instance constructor reads it. Each typed property reads or
 * writes the Options store under the same name as its definition. Its DefaultValue attribute
 * repeats the default given there, so a change to a default or name must be made in both places.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// dav1d AV1 decoder by VideoLAN
    /// </summary>
    [Serializable]
    public sealed class libdav1d : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "libdav1d";
        private const string ConstDescription = "dav1d AV1 decoder by VideoLAN";
        /// <summary>
        /// Delay with OtherThreads; DR1 is not set here.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.OtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        public static OptionDefCollection OptionDefinitions { get; }
        #pragma warning restore IDE1006

        static libdav1d()
        {
            OptionDefCollection list = new OptionDefCollection();
            // Default 0, allowed range 0 to 256; framethreads below uses the same bounds.
            list.Add(new OptionDefInt("tilethreads", "Tile threads", 0, ConstFlags1, 0, 256));
            list.Add(new OptionDefInt("framethreads", "Frame threads", 0, ConstFlags1, 0, 256));
            // The default is null, written as "auto", rather than true or false; the filmgrain
            // property's DefaultValue(null) matches it.
            list.Add(new OptionDefBool("filmgrain", "Apply Film Grain", null, "auto", ConstFlags1));
            // The default of -1 equals the lower bound, and the range -1 to 31 gives 33 allowed
            // values.
            list.Add(new OptionDefInt("oppoint", "Select an operating point of the scalable bitstream", -1, ConstFlags1, -1, 31));
            list.Add(new OptionDefBool("alllayers", "Output all spatial layers", false, "False", ConstFlags1));

            // Assigned once all five definitions are added, so readers of OptionDefinitions see
            // the full list.
            OptionDefinitions = list;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="libdav1d"/> class.
        /// </summary>
        public libdav1d()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #region Properties

        /// <summary>
        /// Tile threads
        /// </summary>
        [Description("Tile threads")]
        [DefaultValue(0)]
        public int? tilethreads
        {
            get => Options.Int["tilethreads"];
            // Writes through the int store; the 0 to 256 range belongs to the definition and is
            // not checked in this setter.
            set => Options.Int["tilethreads"] = value;
        }

        /// <summary>
        /// Frame threads
        /// </summary>
        [Description("Frame threads")]
        [DefaultValue(0)]
        public int? framethreads
        {
            get => Options.Int["framethreads"];
            set => Options.Int["framethreads"] = value;
        }

        /// <summary>
        /// Apply Film Grain
        /// </summary>
        [Description("Apply Film Grain")]
        [DefaultValue(null)]
        public bool? filmgrain
        {
            get => Options.Bool["filmgrain"];
            set => Options.Bool["filmgrain"] = value;
        }

        /// <summary>
        /// Select an operating point of the scalable bitstream
        /// </summary>
        [Description("Select an operating point of the scalable bitstream")]
        [DefaultValue(-1)]
        public int? oppoint
        {
            get => Options.Int["oppoint"];
            set => Options.Int["oppoint"] = value;
        }

        /// <summary>
        /// Output all spatial layers
        /// </summary>
        [Description("Output all spatial layers")]
        [DefaultValue(false)]
        public bool? alllayers
        {
            get => Options.Bool["alllayers"];
            set => Options.Bool["alllayers"] = value;
        }
        #endregion
    }
}
