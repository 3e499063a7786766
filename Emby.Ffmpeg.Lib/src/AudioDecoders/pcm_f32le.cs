using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_f32le : AudioDecoderBase
    {
        const string ConstKey = "pcm_f32le";
        const string ConstDescription = "PCM 32-bit floating point little-endian";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        /// <summary>
        /// Flt is shared with the big-endian variant. Only the key and the description tell the two
        /// decoders apart.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.FLT];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

        /// <summary>
        /// All values are static and fixed, so every instance is built from the same key, caps and
        /// formats.
        /// </summary>
        public pcm_f32le()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}
