/*
 * Registers the subtitle encoder under the key "ass" with its description, no general or threading
 * capabilities and an empty option set. The parameterless constructor hands these fixed values to
 * the encoder base.
 */
#pragma warning disable CS1591
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
// ReSharper disable InconsistentNaming
namespace Emby.Ffmpeg.Lib.SubtitleEncoders
{
    [Serializable]
    public sealed class ass
        : SubtitleEncoderBase
    {
        private const String ConstKey =
            "ass";

        private const String ConstDescription =
            "ASS (Advanced SubStation Alpha) subtitle";

        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.None;

        private const ThreadingCaps ConstThreadingCaps =
            ThreadingCaps.None;

        public ass()
            : base(
                  key: ConstKey,
                  description: ConstDescription,
                  generalCaps: ConstGeneralCaps,
                  threadingCaps: ConstThreadingCaps,
                  optionDefinitions: OptionDefinitions)
        { }

        #region Option Definitions

        /// <summary>
        /// Empty, so this encoder exposes no options. The static instance is created once and
        /// passed to every constructed encoder.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion
    }
}
