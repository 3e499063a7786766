/*
 * Marks an encoder as subtitle-only. It adds no format lists of its own, so all it exposes comes
 * from CodecBase and FeatureBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Features.Encoders
{
    /// <summary>
    /// A subtitle encoder.
    /// </summary>
    [Serializable]
    public abstract class SubtitleEncoderBase : CodecBase
    {
        protected SubtitleEncoderBase(string key, string description, GeneralCaps? generalCaps, ThreadingCaps? threadingCaps, OptionDefCollection optionDefinitions)
            : base(key, description, generalCaps, threadingCaps, optionDefinitions)
        {
        }
    }
}
