/*
 * Declares the PJS subtitle decoder with a single boolean option. The static constructor builds
 * the definition collection once, and each instance passes it to SubtitleDecoderBase along with
 * the key, description and empty capability flags. The keep_ass_markup property reads and writes
 * the base Options Bool indexer under the same key.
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
    [Serializable]
    public sealed class pjs: SubtitleDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering;
        private const string ConstKey = "pjs";
        private const string ConstDescription = "PJS subtitle";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        public pjs()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, OptionDefinitions)
        {
        }

        static pjs()
        {
            OptionDefCollection collection;
            collection = new OptionDefCollection();
            // The default is false, with "False" given as its text form. This matches the
            // DefaultValue attribute on the property.
            collection.Add(new OptionDefBool("keep_ass_markup", "Set if ASS tags must be escaped", false, "False", AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering));
            OptionDefinitions = collection;
        }

        public static OptionDefCollection OptionDefinitions { get; }
        /// <summary>
        /// The getter casts the Bool indexer's entry to bool?, and the setter stores the value
        /// under the same key.
        /// </summary>
        [Description("Set if ASS tags must be escaped")]
        [DefaultValue(false)]
        public bool? keep_ass_markup { get => (bool?)base.Options.Bool["keep_ass_markup"]; set => base.Options.Bool["keep_ass_markup"] = value; }
    }
}
