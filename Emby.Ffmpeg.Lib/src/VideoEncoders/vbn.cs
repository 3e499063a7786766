/*
 * Describes an encoder that accepts rgba or rgb24 input, declares slice threading and exposes one
 * enum option for the texture format. The static constructor builds the option definition list
 * before any instance exists, so the OptionDefinitions argument in the instance constructor is
 * already filled. The format property then reads and writes its value through the base Options
 * store under the same "format" key that the definition uses.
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
    ///<summary>
    ///Vizrt Binary Image
    ///</summary>
    [Serializable]
    public sealed class vbn : VideoEncoderBase
    {
        /// <summary>
        /// Shared by the option definition and by each of its named values.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding |
                         AvOptionFlags.VideoParam;
        const string ConstKey = "vbn";
        const string ConstDescription = "Vizrt Binary Image";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 |
                         GeneralCaps.SliceThreads;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
        {

        };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.rgba, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgb24, Endian.Unspecified),
        };

        ///<summary>
        ///<para>Initializes a new instance of the <see cref="vbn"/> class.</para>
        ///</summary>
        public vbn() : base(ConstKey, ConstDescription, ConstGeneralCaps,
                ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        ///<summary>
        ///Avoptions definition
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Member numbers must match the integers in the option definition, because the property
        /// casts directly between them; no member uses 1.
        /// </summary>
        public enum formatEnum
        {
            [Description("RAW texture")]
            raw = 0,

            [Description("DXT1 texture")]
            dxt1 = 2,

            [Description("DXT5 texture")]
            dxt5 = 3
        }

        /// <summary>
        /// <para>Texture format</para>
        /// Default value <see cref="formatEnum.dxt5"/>
        /// </summary>
        [Description("Texture format")]
        [DefaultValue((int)formatEnum.dxt5)]
        public formatEnum? format
        {
            // The cast keeps null as null, and a stored 3 reads back as dxt5.
            get { return (formatEnum?)Options.Int["format"]; }
            set { Options.Int["format"] = (int?)value; }
        }

        static vbn()
        {
            var optionDefinitions = new OptionDefCollection();
            // The default is 3 (dxt5), the bounds are 0 to 3, and the named values 0, 2 and 3 are
            // exactly the ones formatEnum declares.
            optionDefinitions.Add(new OptionDefEnum("format", "Texture format",
                (int)formatEnum.dxt5, ConstFlags1, 0, 3,
                null, new EnumValueCollection { { 0, "raw", "RAW texture", ConstFlags1 }, { 2, "dxt1", "DXT1 texture", ConstFlags1 }, { 3, "dxt5", "DXT5 texture", ConstFlags1 }, }));

            OptionDefinitions = optionDefinitions;
        }
    }
}
