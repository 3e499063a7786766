/*
 * Declares the pgssub subtitle decoder, which has a single boolean option. The static constructor
 * builds the shared definition list. The instance constructor passes that list to
 * SubtitleDecoderBase with the key, description and empty capability flags. The forced_subs_only
 * property reads and writes the option in the base Options store.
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
    /// Sealed decoder type that reports no general or threading capabilities.
    /// </summary>
    [Serializable]
    public sealed class pgssub: SubtitleDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering;
        private const string ConstKey = "pgssub";
        private const string ConstDescription = "HDMV Presentation Graphic Stream subtitles";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        public pgssub()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, OptionDefinitions)
        {
        }

        /// <summary>
        /// Runs before the constructor first reads OptionDefinitions.
        /// </summary>
        static pgssub()
        {
            OptionDefCollection collection;
            collection = new OptionDefCollection();
            // Off by default. The bool, its text form "False" and the DefaultValue on
            // forced_subs_only state the same value and must change together.
            collection.Add(new OptionDefBool("forced_subs_only", "Only show forced subtitles", false, "False", AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering));
            OptionDefinitions = collection;
        }

        /// <summary>
        /// Shared by every instance and read-only after the static constructor assigns it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        /// <summary>
        /// The key string "forced_subs_only" must match the definition's key, or the property
        /// addresses a different entry in Options.Bool.
        /// </summary>
        [Description("Only show forced subtitles")]
        [DefaultValue(false)]
        public bool? forced_subs_only { get => (bool?)base.Options.Bool["forced_subs_only"]; set => base.Options.Bool["forced_subs_only"] = value; }
    }
}
