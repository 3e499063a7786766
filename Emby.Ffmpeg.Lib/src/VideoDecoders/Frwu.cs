using System.ComponentModel;
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     Forward Uncompressed (frwu) (decoders: frwu )
    [System.Serializable]
    public sealed class frwu : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        /// <summary>
        /// These flags are used for the change_field_order definition built in the static
        /// constructor.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = (AvOptionFlags)18;

        /// <summary>
        /// Key and description repeat as literals in the base call; keep both in step.
        /// </summary>
        private const string ConstKey = "frwu";

        private const string ConstDescription = "Forward Uncompressed";

        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)2;

        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps)0;

        /// <summary>
        /// These fields and OptionDefinitions are assigned in the static constructor, which runs
        /// before the first instance constructor, so the base call never sees them null.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices;

        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats;

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The "change_field_order" string is the options key in both accessors and the name in the
        /// option definition; renaming one without the others breaks the link. The false default
        /// also appears in the definition, as a value and as the text "False".
        /// </summary>
        [Description("Change field order")]
        [DefaultValue(false)]
        public bool? change_field_order
        {
            get 
            {
                return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)base.Options).Bool["change_field_order"];
            }
            set
            {
                ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions)base.Options).Bool["change_field_order"] = value;
            }
        }

        public frwu()
            : base("frwu", "Forward Uncompressed", new GeneralCaps?((GeneralCaps)2), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>((Emby.Ffmpeg.Model.Enums.ThreadingCaps)0), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }

        static frwu()
        {
            ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];
            ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[0];
            // The collection is filled in a local before being assigned, so the property goes from
            // unset straight to complete.
            OptionDefCollection optionDefCollection = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)(object)optionDefCollection).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)(object)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefBool("change_field_order", "Change field order", new bool?(false), "False", ConstFlags1));
            OptionDefinitions = optionDefCollection;
        }


    }
}
