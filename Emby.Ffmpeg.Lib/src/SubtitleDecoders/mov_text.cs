/*
 * Declares the mov_text subtitle decoder as a subclass of SubtitleDecoderBase. The instance
 * constructor passes the base its key, description, empty general and threading capabilities, and
 * the shared option definitions. The static constructor builds those definitions before any
 * instance exists. The width and height properties then read and write the base Options store
 * under the same keys that the definitions use.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.SubtitleDecoders
{
    /// <summary>
    /// 3GPP timed text decoder with two size settings.
    /// </summary>
    [Serializable]
    public sealed class mov_text: SubtitleDecoderBase
    {
        /// <summary>
        /// Each definition below passes this same flag combination inline.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering;
        private const string ConstKey = "mov_text";
        private const string ConstDescription = "3GPP Timed Text subtitle";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        public mov_text()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, OptionDefinitions)
        {
        }

        /// <summary>
        /// Fills OptionDefinitions before the first instance is built, since the constructor passes
        /// it to the base class.
        /// </summary>
        static mov_text()
        {
            OptionDefCollection collection;
            collection = new OptionDefCollection();
            // Width and height both default to 0 and accept any value from 0 to int.MaxValue.
            collection.Add(new OptionDefInt("width", "Frame width, usually video width", 0, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, 0, int.MaxValue));
            collection.Add(new OptionDefInt("height", "Frame height, usually video height", 0, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, 0, int.MaxValue));
            OptionDefinitions = collection;
        }

        /// <summary>
        /// One collection shared by every instance. It is read-only after the static constructor
        /// assigns it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        /// <summary>
        /// The getter and setter use Options.Int with the key "width". That string must match the
        /// definition's key exactly.
        /// </summary>
        [Description("Frame width, usually video width")]
        [DefaultValue(0)]
        public int? width { get => (int?)base.Options.Int["width"]; set => base.Options.Int["width"] = value; }
        /// <summary>
        /// The same key rule applies here with "height".
        /// </summary>
        [Description("Frame height, usually video height")]
        [DefaultValue(0)]
        public int? height { get => (int?)base.Options.Int["height"]; set => base.Options.Int["height"] = value; }
    }
}
