/*
 * Describes the mov_text subtitle encoder to the encoder base: its key, description, zero
 * capability values and one option definition. The static constructor builds a collection holding
 * the height definition, and each instance constructor hands that same static collection to the
 * base. The height property reads and writes the inherited Options int indexer under the key
 * "height", which must stay equal to the definition's name.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;

namespace Emby.Ffmpeg.Lib.SubtitleEncoders
{
    /// <summary>
    /// 3GPP Timed Text encoder with a single integer setting, height.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class mov_text : Emby.Ffmpeg.Model.Features.Encoders.SubtitleEncoderBase
    {
        /// <summary>
        /// The height definition spells out this same 1|32 combination, so change both together.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(1)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32)))));
        private const string ConstKey = "mov_text";
        private const string ConstDescription = "3GPP Timed Text subtitle";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = ((Emby.Ffmpeg.Model.Enums.GeneralCaps)(0));
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = ((Emby.Ffmpeg.Model.Enums.ThreadingCaps)(0));
        
        /// <summary>
        /// The zero capability values are cast to nullable types for the base call, and
        /// OptionDefinitions is already filled here because the static constructor runs first.
        /// </summary>
        public mov_text() : 
                base("mov_text", "3GPP Timed Text subtitle", ((Emby.Ffmpeg.Model.Enums.GeneralCaps?)(0)), ((Emby.Ffmpeg.Model.Enums.ThreadingCaps?)(0)), OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Assigned by the static constructor before any instance is created.
        /// </summary>
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {get;}
        
        /// <summary>
        /// The default 0 is the lower end of the allowed range.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Frame height, usually video height")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public System.Nullable<int> height {
            get {
                // This key string must equal the name given to the OptionDefInt below.
                return Options.Int["height"];
            }
            set {
                // Null is accepted as well as numbers, since the property type is nullable.
                Options.Int["height"] = value;
            }
        }
        
        static mov_text() {
            Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection tempList1 = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
            // The range is 0 to 2147483647 (int.MaxValue), so every non-negative int fits and
            // negatives fall outside it.
            tempList1.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("height", @"Frame height, usually video height", new System.Nullable<int>(0), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)((int)(((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(1)) | ((Emby.Ffmpeg.Model.Enums.AvOptionFlags)(32))))), new System.Nullable<int>(0), new System.Nullable<int>(2147483647)));
            // Assigned only after the height definition is added, so OptionDefinitions is never
            // exposed partly filled.
            OptionDefinitions = tempList1;
        }
    }
}
