/*
 * Declares the microdvd subtitle output format for MuxerBase: its key, description, sub extension,
 * text/x-microdvd MIME type and microdvd codec, with no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class microdvd : MuxerBase
    {
        private const string ConstKey = @"microdvd";
        private const string ConstDescription = @"MicroDVD subtitle format";
        private static readonly string[] ConstExtensions = new[] {@"sub"};
        private const string ConstMimeType = @"text/x-microdvd";
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = Media.Model.Enums.SubtitleMediaTypes.microdvd;

        /// <summary>
        /// Static constants and OptionDefinitions are initialized before this constructor runs, so
        /// the base receives the filled-in extensions array and option collection.
        /// </summary>
        public microdvd() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
