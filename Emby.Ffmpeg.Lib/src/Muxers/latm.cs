/*
 * Describes the LOAS/LATM output format, with AAC as its only default codec, and exposes one
 * integer option whose definition in the static collection and typed property share the key
 * smc-interval.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class latm : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = @"latm";
        private const string ConstDescription = @"LOAS/LATM";
        private static readonly string[] ConstExtensions = new[] {@"latm", @"loas"};
        private const string ConstMimeType = @"audio/MP4A-LATM";
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.aac;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public latm() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// The definition sets the accepted range from 1 to 65535 and the default of 20. Its name
        /// must match the key the property below reads and writes.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("smc-interval", @"StreamMuxConfig interval.", 20, AvOptionFlags.Encoding, 1, 65535)
        };

        [Description(@"StreamMuxConfig interval."), DefaultValue(20)]
        public int? smc_interval
        {
            // The property is an int? because it reads through Options.Int, which matches the
            // OptionDefInt definition.
            get => Options.Int["smc-interval"];
            set => Options.Int["smc-interval"] = value;
        }
    }
}
