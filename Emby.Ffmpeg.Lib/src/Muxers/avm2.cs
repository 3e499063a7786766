/*
 * Registers the SWF (AVM2) muxer with the shared base, pairing flv1 video with mp3 audio under the
 * MIME type "application/x-shockwave-flash". It declares no options, so the base gets an empty
 * definition collection.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>SWF (ShockWave Flash) (AVM2)</para>
    /// </summary>
    [System.Serializable]
    public sealed class avm2 : MuxerBase
    {
        private const string ConstKey = "avm2";
        private const string ConstDescription = "SWF (ShockWave Flash) (AVM2)";
        /// <summary>
        /// This is an empty array rather than null: no file extension is passed for this format,
        /// but the base still receives an array object.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[0];
        private const string ConstMimeType = "application/x-shockwave-flash";
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.flv1;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp3;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public avm2() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
