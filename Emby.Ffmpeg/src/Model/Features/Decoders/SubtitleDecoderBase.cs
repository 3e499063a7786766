/*
 * Marks a decoder as subtitle-only. Unlike the audio and video bases it adds no format lists, so
 * it carries only the CodecBase capabilities and the options.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Features.Decoders
{
    /// <summary>
    /// A subtitle decoder.
    /// </summary>
    [Serializable]
    public abstract class SubtitleDecoderBase : CodecBase
    {
        protected SubtitleDecoderBase(string key, string description, GeneralCaps? generalCaps, ThreadingCaps? threadingCaps, OptionDefCollection optionDefinitions)
            : base(key, description, generalCaps, threadingCaps, optionDefinitions)
        {
        }
    }
}
