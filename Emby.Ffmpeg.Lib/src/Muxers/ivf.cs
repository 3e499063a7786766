/*
 * Registers the ivf output format with MuxerBase: the constants below give its key, its
 * description, one extension and vp8 as its only stream codec, with no MIME type and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class ivf : MuxerBase
    {
        private const string ConstKey = @"ivf";
        private const string ConstDescription = @"On2 IVF";
        private static readonly string[] ConstExtensions = new[] {@"ivf"};
        private const string ConstMimeType = null;
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.vp8;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Static members are set up before any instance constructor runs, so the base always
        /// receives the filled-in constants and option collection.
        /// </summary>
        public ivf() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
