/*
 * Describes the "dvbsub" encoder for DVB subtitles. The constructor passes a fixed key,
 * description, no general or threading capabilities and an empty option set to the encoder base,
 * so every instance is identical.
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
    public sealed class dvbsub
        : SubtitleEncoderBase
    {
        private const String ConstKey =
            "dvbsub";

        private const String ConstDescription =
            "DVB subtitles";

        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.None;

        private const ThreadingCaps ConstThreadingCaps =
            ThreadingCaps.None;

        public dvbsub()
            : base(
                  key: ConstKey,
                  description: ConstDescription,
                  generalCaps: ConstGeneralCaps,
                  threadingCaps: ConstThreadingCaps,
                  optionDefinitions: OptionDefinitions)
        { }

        #region Option Definitions

        /// <summary>
        /// Holds no definitions, so no options can be set. The one static collection is passed to
        /// all instances.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion
    }
}
