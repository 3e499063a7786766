/*
 * Describes the "fic" video decoder with one boolean option, skip_cursor. The static constructor
 * registers that option's definition before any instance is built, so the base constructor
 * receives a filled OptionDefinitions. The property then reads and writes the Options store under
 * the same key.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class fic : VideoDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Decoding;
        private const string ConstKey = "fic";
        private const string ConstDescription = "Mirillis FIC";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.FrameThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Assigned only by the static constructor below.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        public fic() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Skip the cursor
        /// </summary>
        [Description("Skip the cursor")]
        [DefaultValue(false)]
        public bool? skip_cursor
        {
            // Reads through the nullable bool store; the key must match the definition registered
            // in the static constructor.
            get => Options.Bool["skip_cursor"];
            set => Options.Bool["skip_cursor"] = value;
        }
        

        static fic()
        {
            OptionDefCollection options = new OptionDefCollection();
            // The default is false, given both as a value and as the text "False".
            options.Add(new OptionDefBool("skip_cursor", "skip the cursor", false, "False", ConstFlags1));
            OptionDefinitions = options;
        }

    }
}
