/*
 * Registers the ASS subtitle decoder under the key "ass" with no tunable options. The constructor
 * passes SubtitleDecoderBase the key, the description, zero general and threading capability
 * values, and an empty option-definition collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;

namespace Emby.Ffmpeg.Lib.SubtitleDecoders
{
    [System.SerializableAttribute()]
    public sealed class ass : Emby.Ffmpeg.Model.Features.Decoders.SubtitleDecoderBase
    {
        private const string ConstKey = "ass";
        private const string ConstDescription = "ASS (Advanced SubStation Alpha) subtitle";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = ((Emby.Ffmpeg.Model.Enums.GeneralCaps)(0));
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = ((Emby.Ffmpeg.Model.Enums.ThreadingCaps)(0));
        
        /// <summary>
        /// Static property initializers run before any instance constructor, so OptionDefinitions
        /// is already a non-null empty collection when it is handed to the base here.
        /// </summary>
        public ass() : 
                base("ass", "ASS (Advanced SubStation Alpha) subtitle", ((Emby.Ffmpeg.Model.Enums.GeneralCaps?)(0)), ((Emby.Ffmpeg.Model.Enums.ThreadingCaps?)(0)), OptionDefinitions)
        {
        }
        
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {get;} = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
    }
}
