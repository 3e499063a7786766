/*
 * Describes the gif decoder and exposes its one option, trans_color, as a nullable integer
 * property. A static constructor builds empty device and format arrays and an option collection
 * with one integer definition. The instance constructor passes these to VideoDecoderBase, and the
 * property reads and writes the entry with the same key in the inherited Options store.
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
    //
    // Summary:
    //     GIF (Graphics Interchange Format) (gif) (decoders: gif )
    [Serializable]
    public sealed class gif : VideoDecoderBase
    {
        /// <summary>
        /// Flags attached to the trans_color definition, marking it as a decoding option and a
        /// video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "gif";

        private const string ConstDescription = "GIF (Graphics Interchange Format)";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices;

        private static readonly PixelFormat[] ConstPixelFormats;

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// DefaultValue(16777215) repeats the default given to OptionDefInt below; neither
        /// attribute writes the value, so the getter returns what Options.Int currently holds for
        /// the key.
        /// </summary>
        [Description("Color value (ARGB) that is used instead of transparent color")]
        [DefaultValue(16777215)]
        public int? trans_color
        {
            get
            {
                return Options.Int["trans_color"];
            }
            set
            {
                Options.Int["trans_color"] = value;
            }
        }

        public gif()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Runs once before the first instance is created, so the instance constructor always sees
        /// the assigned arrays and the filled OptionDefinitions.
        /// </summary>
        static gif()
        {
            ConstHwDevices = new HardwareDevice[0];
            ConstPixelFormats = new PixelFormat[0];
            var definitions = new OptionDefCollection();
            // Declares trans_color with default 16777215 and the two bounds 0 and int.MaxValue;
            // the default lies inside that range.
            definitions.Add(new OptionDefInt("trans_color", "color value (ARGB) that is used instead of transparent color", 16777215, ConstFlags1, 0, int.MaxValue));
            OptionDefinitions = definitions;
        }

    }
}
