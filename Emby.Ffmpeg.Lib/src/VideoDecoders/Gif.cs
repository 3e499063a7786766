using System.ComponentModel;
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     GIF (Graphics Interchange Format) (gif) (decoders: gif )
    [System.Serializable]
    public sealed class gif : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        /// <summary>
        /// These flags are used for the trans_color definition built in the static constructor.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = (AvOptionFlags)18;

        /// <summary>
        /// Key and description repeat as literals in the base call; change both together.
        /// </summary>
        private const string ConstKey = "gif";

        private const string ConstDescription = "GIF (Graphics Interchange Format)";

        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)2;

        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps)0;

        /// <summary>
        /// Assigned in the static constructor, which runs before any instance constructor reads
        /// them for the base call.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices;

        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats;

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// 16777215 is 0x00FFFFFF; read as ARGB that is alpha 0 with red, green and blue each 255.
        /// The same default appears in the option definition below, so keep the attribute and the
        /// definition equal. The "trans_color" key must also match in both accessors and the
        /// definition.
        /// </summary>
        [Description("Color value (ARGB) that is used instead of transparent color")]
        [DefaultValue(16777215)]
        public int? trans_color
        {
            get
            {
                return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)base.Options).Int["trans_color"];
            }
            set
            {
                ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)base.Options).Int["trans_color"] = value;
            }
        }

        public gif()
            : base("gif", "GIF (Graphics Interchange Format)", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>((Emby.Ffmpeg.Model.Enums.GeneralCaps)2), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>((Emby.Ffmpeg.Model.Enums.ThreadingCaps)0), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }

        static gif()
        {
            ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];
            ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[0];
            // The allowed range is 0 to 2147483647 (int.MaxValue), so only colors whose alpha byte
            // is at most 0x7F fit; ARGB values from 0x80000000 up would be negative as an int.
            OptionDefCollection optionDefCollection = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)(object)optionDefCollection).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)(object)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("trans_color", "color value (ARGB) that is used instead of transparent color", new int?(16777215), ConstFlags1, new int?(0), new int?(2147483647)));
            OptionDefinitions = optionDefCollection;
        }

    }
}
