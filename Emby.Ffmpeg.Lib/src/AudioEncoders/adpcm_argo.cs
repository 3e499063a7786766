/*
 * Registers the ADPCM encoder keyed "adpcm_argo" with the shared audio encoder base. It declares
 * planar signed 16-bit samples and mono or stereo layouts, and passes a one-entry option table to
 * the base constructor. That entry is block_size. The block_size property reads and writes it in
 * the base's Options store under the same name.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class adpcm_argo : AudioEncoderBase
    {
        #region Constructors

        public adpcm_argo() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {}

        #endregion

        #region Constants Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "adpcm_argo";

        private const string ConstDescription = "ADPCM Argonaut Games";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Experimental;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        /// <summary>
        /// S16P is planar, holding one buffer per channel, unlike the packed S16 used by the other
        /// encoders in this folder.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16P
        };

        /// <summary>
        /// Only mono and stereo layouts are declared.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
            ChannelLayouts.LayoutMono, ChannelLayouts.LayoutStereo
        };

        #endregion

        #region Public Static Properties Fields

        /// <summary>
        /// The block size defaults to 1024 and is bounded to 32..8192 by the two numbers after the
        /// flags.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("block_size", "set the block size", 1024, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, 32, 8192)
        };

        #endregion

        #region Public Properties

        /// <summary>
        /// The attribute only records the default for tools. The setter passes any int or null to
        /// the store without checking the 32..8192 bounds.
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(1024)]
        public int? block_size
        {
            // The key comes from nameof, so it must stay equal to "block_size" in
            // OptionDefinitions.
            get => Options.Int[nameof(block_size)];
            set => Options.Int[nameof(block_size)] = value;
        }

        #endregion

        #region Nested Types

        #endregion
    }
}
