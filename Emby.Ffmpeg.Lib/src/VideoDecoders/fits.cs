/*
 * Describes the "fits" video decoder and its single integer option, blank_value. A static
 * constructor builds the option definition, limited to 0 through 65535 with a default of 0, and
 * publishes it through OptionDefinitions before the first instance passes it to VideoDecoderBase.
 * The property maps onto the Options store by the same key.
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
    public sealed class fits : VideoDecoderBase
    {
        /// <summary>
        /// Marks the option as both a video parameter and a decoding option.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Decoding;
        private const string ConstKey = "fits";
        private const string ConstDescription = "Flexible Image Transport System";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };
        public static OptionDefCollection OptionDefinitions { get; }
        
        public fits() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Value that is used to replace BLANK pixels in data array
        /// </summary>
        [Description("Value that is used to replace BLANK pixels in data array")]
        [DefaultValue(0)]
        public int? blank_value
        {
            // Uses the "blank_value" key registered in the static constructor; renaming one side
            // without the other breaks the link between property and definition.
            get => Options.Int["blank_value"];
            set => Options.Int["blank_value"] = value;
        }
        

        static fits()
        {
            OptionDefCollection options = new OptionDefCollection();
            options.Add(new OptionDefInt("blank_value", "value that is used to replace BLANK pixels in data array", 0, ConstFlags1, 0, 65535));
            OptionDefinitions = options;
        }

    }
}
