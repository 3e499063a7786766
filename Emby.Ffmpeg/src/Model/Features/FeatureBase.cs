using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Features
{
    /// <summary>
    /// An ffmpeg feature (codec, filter, muxer, demuxer or protocol): its ffmpeg name, its help
    /// text and the option bag of this instance. The definitions are shared; the values are not.
    /// </summary>
    [Serializable]
    public abstract class FeatureBase
    {
        protected FeatureBase(string key, string description, OptionDefCollection optionDefinitions)
        {
            Key = key;
            Description = description;
            Options = new BaseOptions(optionDefinitions);
        }

        public string Key { get; }

        public string Description { get; }

        public BaseOptions Options { get; }

        public override string ToString() => Key;
    }
}
