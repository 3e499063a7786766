/*
 * Describes the interplayacm decoder to AudioDecoderBase. Its capability value combines the
 * Experimental and Delay flags, and the constructor forwards that with the key, the description,
 * no threading flags, three empty arrays and an empty option table.
 */
namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    using System;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class interplayacm : AudioDecoderBase
    {
        private const string ConstKey = "interplayacm";
        private const string ConstDescription = "Interplay ACM";
        /// <summary>
        /// Both flags are OR-ed into one constant before being passed to the base constructor.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Experimental | GeneralCaps.Delay; /*10*/
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None; /*0*/

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        public interplayacm()
            : base(
                  ConstKey,
                  ConstDescription,
                  ConstGeneralCaps,
                  ConstThreadingCaps,
                  ConstSampleRates,
                  ConstSampleFormats,
                  ConstChannelLayouts,
                  OptionDefinitions)
        {
        }

        /// <summary>
        /// Static and empty, and it exists before the constructor reads it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
