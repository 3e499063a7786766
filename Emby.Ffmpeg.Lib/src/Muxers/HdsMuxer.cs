/*
 * Describes the HDS muxer, which defaults to h264 video and aac audio with no subtitle codec. It
 * exposes four encoding options both as static definitions and as typed instance properties. The
 * constructor passes the definitions to MuxerBase, and each definition sets the option's name,
 * help text, default, flags and range. Each property reads and writes the matching entry in the
 * inherited Options store through the typed indexer for its kind: Int, Int64 or Bool. The property
 * keys are plain strings, so they must stay spelled exactly like the definition names.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// http://ffmpeg.org/ffmpeg-formats.html#hds
    /// </summary>
    [System.Serializable]
    public sealed class HdsMuxer : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "hds";
        private const string ConstDescription = "HDS Muxer";
        private static readonly string[] ConstExtensions = { };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h264;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public HdsMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Both int options and the Int64 option accept 0 up to int.MaxValue. The min_frag_duration
        /// default of 10000000 microseconds traces to 10 seconds.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("window_size"
                , "number of fragments kept in the manifest"
                , 0
                , ConstFlags1
                , 0
                , int.MaxValue),

            new OptionDefInt("extra_window_size"
                , "number of fragments kept outside of the manifest before removing from disk"
                , 5
                , ConstFlags1
                , 0
                , int.MaxValue),

            new OptionDefInt64("min_frag_duration"
                , "minimum fragment duration (in microseconds)"
                , 10000000
                , ConstFlags1
                , 0
                , int.MaxValue),

            new OptionDefBool("remove_at_exit"
                , "remove all fragments when finished"
                , false
                , "False"
                , ConstFlags1)
        };

        /// <summary>
        /// Each DefaultValue attribute repeats the default from the matching definition above, so a
        /// default changed in one place has to be changed in the other.
        /// </summary>
        [Description("Number of fragments kept in the manifest")]
        [DefaultValue(0)]
        public int? window_size
        {
            get { return Options.Int["window_size"]; }
            set { Options.Int["window_size"] = value; }
        }

        [Description("Number of fragments kept outside of the manifest before removing from disk")]
        [DefaultValue(5)]
        public int? extra_window_size
        {
            get { return Options.Int["extra_window_size"]; }
            set { Options.Int["extra_window_size"] = value; }
        }

        /// <summary>
        /// This option uses the Int64 indexer and a long? type to match its OptionDefInt64
        /// definition, unlike the two int options above.
        /// </summary>
        [Description("Minimum fragment duration (in microseconds)")]
        [DefaultValue(10000000)]
        public long? min_frag_duration
        {
            get { return Options.Int64["min_frag_duration"]; }
            set { Options.Int64["min_frag_duration"] = value; }
        }

        [Description("Remove all fragments when finished")]
        [DefaultValue(false)]
        public bool? remove_at_exit
        {
            get { return Options.Bool["remove_at_exit"]; }
            set { Options.Bool["remove_at_exit"] = value; }
        }
    }
}
