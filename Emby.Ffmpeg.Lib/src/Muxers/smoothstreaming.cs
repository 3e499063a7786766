/*
 * Describes the smooth streaming muxer, with mpeg4 video and aac audio, and exposes five typed
 * options for its fragment window and cleanup. The static constructor builds the option
 * definitions once, and the constructor passes them with the fixed metadata to MuxerBase. Each
 * property reads or writes the inherited Options store under a lowercase key equal to its own
 * name. That is the same key its definition is registered under, so renaming a property changes
 * the key and must be matched in the definition list.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class smoothstreaming : MuxerBase
    {
        private const string ConstKey = "smoothstreaming";
        private const string ConstDescription = "Smooth Streaming Muxer";
        private static readonly string[] ConstExtensions = new string[0];
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg4;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Only the static constructor sets this. C# runs that constructor before the first
        /// instance is built, so the instance constructor never passes an unset collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The single flag value shared by every option definition in this class.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.Encoding;

        [Description("Number of fragments kept in the manifest")]
        [DefaultValue(0)]
        public int? window_size
        {
            // nameof yields the property name, which is already lowercase, so ToLower leaves the
            // key as window_size.
            get { return Options.Int[nameof(window_size).ToLower()]; }
            set { Options.Int[nameof(window_size).ToLower()] = value; }
        }

        [Description("Number of fragments kept outside of the manifest before removing from disk")]
        [DefaultValue(5)]
        public int? extra_window_size
        {
            get { return Options.Int[nameof(extra_window_size).ToLower()]; }
            set { Options.Int[nameof(extra_window_size).ToLower()] = value; }
        }

        [Description("Number of lookahead fragments")]
        [DefaultValue(2)]
        public int? lookahead_count
        {
            get { return Options.Int[nameof(lookahead_count).ToLower()]; }
            set { Options.Int[nameof(lookahead_count).ToLower()] = value; }
        }

        /// <summary>
        /// The value is in microseconds, so the default of 5000000 is five seconds.
        /// </summary>
        [Description("Minimum fragment duration (in microseconds)")]
        [DefaultValue(5000000)]
        public long? min_frag_duration
        {
            // This uses the Int64 store, unlike the int options above, so the value is kept in
            // Options.Int64 rather than Options.Int.
            get { return Options.Int64[nameof(min_frag_duration).ToLower()]; }
            set { Options.Int64[nameof(min_frag_duration).ToLower()] = value; }
        }

        [Description("Remove all fragments when finished")]
        [DefaultValue(false)]
        public bool? remove_at_exit
        {
            get { return Options.Bool[nameof(remove_at_exit).ToLower()]; }
            set { Options.Bool[nameof(remove_at_exit).ToLower()] = value; }
        }

        /// <summary>
        /// Builds all five definitions with their defaults and ranges. window_size,
        /// extra_window_size and lookahead_count accept 0 up to int.MaxValue, and their defaults of
        /// 0, 5 and 2 match the DefaultValue attributes on the properties.
        /// </summary>
        static smoothstreaming()
        {
            var defs = new OptionDefCollection
            {
                new OptionDefInt(nameof(window_size).ToLower(),
                    "number of fragments kept in the manifest",
                    0,
                    ConstFlags1,
                    min: 0,
                    max: int.MaxValue),
                new OptionDefInt(nameof(extra_window_size).ToLower(),
                    "number of fragments kept outside of the manifest before removing from disk",
                    5,
                    ConstFlags1,
                    min: 0,
                    max: int.MaxValue),
                new OptionDefInt(nameof(lookahead_count).ToLower(),
                    "number of lookahead fragments",
                    2,
                    ConstFlags1,
                    min: 0,
                    max: int.MaxValue),
                new OptionDefInt64(nameof(min_frag_duration).ToLower(),
                    "minimum fragment duration (in microseconds)",
                    5000000,
                    ConstFlags1,
                    min: 0,
                    max: int.MaxValue),
                new OptionDefBool(nameof(remove_at_exit).ToLower(),
                    "remove all fragments when finished",
                    false,
                    "False",
                    ConstFlags1)
            };
            OptionDefinitions = defs;
        }

        public smoothstreaming() : base(ConstKey,
            ConstDescription,
            ConstExtensions,
            ConstMimeType,
            ConstVideoCodec,
            ConstAudioCodec,
            ConstSubtitleCodec,
            OptionDefinitions)
        {
        }
    }
}
