/*
 * Describes the frwu decoder and exposes its one option, change_field_order, as a typed property.
 * A static constructor builds the empty device and format arrays and an option collection holding
 * one Boolean definition. The instance constructor passes those to VideoDecoderBase, and the
 * property reads and writes the matching entry in the inherited Options store under the same key.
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
    //     Forward Uncompressed (frwu) (decoders: frwu )
    [Serializable]
    public sealed class frwu : VideoDecoderBase
    {
        /// <summary>
        /// Flags given to the option definition, marking it as a decoding option and a video
        /// parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "frwu";

        private const string ConstDescription = "Forward Uncompressed";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices;

        private static readonly PixelFormat[] ConstPixelFormats;

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Description and DefaultValue are metadata only; DefaultValue does not assign the
        /// property, so the getter returns whatever Options.Bool holds for the key.
        /// </summary>
        [Description("Change field order")]
        [DefaultValue(false)]
        public bool? change_field_order
        {
            get 
            {
                // The key must match the name given to OptionDefBool in the static constructor, or
                // the property and its definition would refer to different entries.
                return Options.Bool["change_field_order"];
            }
            set
            {
                Options.Bool["change_field_order"] = value;
            }
        }

        /// <summary>
        /// The static constructor assigns every static readonly field before this base call runs,
        /// so the arrays and OptionDefinitions passed here are already built.
        /// </summary>
        public frwu()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// OptionDefinitions is assigned only after its definition has been added, so the
        /// collection is already filled when it is published.
        /// </summary>
        static frwu()
        {
            ConstHwDevices = new HardwareDevice[0];
            ConstPixelFormats = new PixelFormat[0];
            var definitions = new OptionDefCollection();
            // The definition is given the key change_field_order, a description, false and the
            // text "False", which agree with the property's DefaultValue(false), plus ConstFlags1.
            definitions.Add(new OptionDefBool("change_field_order", "Change field order", false, "False", ConstFlags1));
            OptionDefinitions = definitions;
        }


    }
}
