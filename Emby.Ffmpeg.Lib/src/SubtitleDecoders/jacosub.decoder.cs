/*
 * Registers the JACOsub subtitle decoder under the key "jacosub" with no tunable options. The
 * constructor hands SubtitleDecoderBase the key, the description, zero capability values and an
 * empty definition collection.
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
    public sealed class jacosub : Emby.Ffmpeg.Model.Features.Decoders.SubtitleDecoderBase
    {
        private const string ConstKey = "jacosub";
        private const string ConstDescription = "JACOsub subtitle";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = ((Emby.Ffmpeg.Model.Enums.GeneralCaps)(0));
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = ((Emby.Ffmpeg.Model.Enums.ThreadingCaps)(0));
        
        /// <summary>
        /// The empty OptionDefinitions collection comes from a static initializer, so it already
        /// exists when this constructor passes it to the base.
        /// </summary>
        public jacosub() : 
                base("jacosub", "JACOsub subtitle", ((Emby.Ffmpeg.Model.Enums.GeneralCaps?)(0)), ((Emby.Ffmpeg.Model.Enums.ThreadingCaps?)(0)), OptionDefinitions)
        {
        }
        
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {get;} = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
    }
}
