/*
 * Declares the "webvtt" subtitle encoder for the encoder base, giving its key, description, zero
 * general and threading capability values, and an empty static option collection shared by every
 * instance.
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
    /// Encoder for key "webvtt" with no settings. Both capability values are 0.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class webvtt : Emby.Ffmpeg.Model.Features.Encoders.SubtitleEncoderBase
    {
        private const string ConstKey = "webvtt";
        private const string ConstDescription = "WebVTT subtitle";
        /// <summary>
        /// Both capability constants are 0, and the constructor passes the same zeros as literal
        /// nullable values, so updating one side alone leaves them out of step.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = ((Emby.Ffmpeg.Model.Enums.GeneralCaps)(0));
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = ((Emby.Ffmpeg.Model.Enums.ThreadingCaps)(0));
        
        /// <summary>
        /// With no option definitions, this type adds no settable properties beyond what the base
        /// provides.
        /// </summary>
        public webvtt() : 
                base("webvtt", "WebVTT subtitle", ((Emby.Ffmpeg.Model.Enums.GeneralCaps?)(0)), ((Emby.Ffmpeg.Model.Enums.ThreadingCaps?)(0)), OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Empty inline collection, so it is never null.
        /// </summary>
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {get;} = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
    }
}
