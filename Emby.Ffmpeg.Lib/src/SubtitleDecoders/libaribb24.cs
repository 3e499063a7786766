/*
 * Describes the libaribb24 ARIB STD-B24 caption decoder to the wrapper's decoder model, with two
 * options. The static constructor builds the option definitions once for the type. Each instance
 * passes them, along with its key, description and empty capability flags, to SubtitleDecoderBase.
 * The typed properties then read and write values through the base Options indexers by option
 * name.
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
    public sealed class libaribb24: SubtitleDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering;
        private const string ConstKey = "libaribb24";
        private const string ConstDescription = "libaribb24 ARIB STD-B24 caption decoder";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        public libaribb24()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, OptionDefinitions)
        {
        }

        /// <summary>
        /// Runs before the first instance is built, so OptionDefinitions is already filled when the
        /// instance constructor hands it to the base class.
        /// </summary>
        static libaribb24()
        {
            OptionDefCollection collection;
            collection = new OptionDefCollection();
            collection.Add(new OptionDefString("aribb24-base-path", "set the base path for the libaribb24 library", null, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering));
            // Declares a boolean option whose default is true, with "True" given as its text form.
            collection.Add(new OptionDefBool("aribb24-skip-ruby-text", "skip ruby text blocks during decoding", true, "True", AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering));
            OptionDefinitions = collection;
        }

        public static OptionDefCollection OptionDefinitions { get; }
        /// <summary>
        /// The C# name uses underscores where the option key uses hyphens, so aribb24_base_path
        /// maps to "aribb24-base-path".
        /// </summary>
        [Description("Set the base path for the libaribb24 library")]
        public string aribb24_base_path { get => (string)base.Options.String["aribb24-base-path"]; set => base.Options.String["aribb24-base-path"] = value; }
        [Description("Skip ruby text blocks during decoding")]
        [DefaultValue(true)]
        public bool? aribb24_skip_ruby_text { get => (bool?)base.Options.Bool["aribb24-skip-ruby-text"]; set => base.Options.Bool["aribb24-skip-ruby-text"] = value; }
    }
}
