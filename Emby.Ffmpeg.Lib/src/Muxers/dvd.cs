/*
 * Describes one muxer and also defines its two integer options. The static constructor builds the
 * option definitions once per type, and C# runs it before the first instance constructor, so the
 * collection is already filled when it is passed to MuxerBase. The muxrate and preload properties
 * read and write Options.Int under the same names used in those definitions.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <remarks>ffmpeg -hide_banner -h muxer=dvd</remarks>
    [Serializable]
    public sealed class dvd : MuxerBase
    {
        /// <summary>
        /// This has no initializer. It is assigned exactly once, at the end of the static
        /// constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        #region OptionsDefs

        /// <summary>
        /// Both option definitions below share this flag, marking them as encoding options.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        #endregion
        private const string ConstKey = "dvd";
        private const string ConstDescription = "MPEG-2 PS (DVD VOB)";
        /// <summary>
        /// The key itself is reused as the single extension, so the extension is "dvd".
        /// </summary>
        private static readonly string[] ConstExtensions = { ConstKey };
        private const string ConstMimeType = "video/mpeg";

        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Emby.Media.Model.Enums.VideoMediaTypes.mpeg2video;
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Emby.Media.Model.Enums.AudioMediaTypes.ac3;
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public dvd() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>The muxrate</summary>
        /// <remarks>
        /// default = <c>0</c><br/>
        /// </remarks>
        [Description("The muxrate")]
        [DefaultValue(0)]
        public int? muxrate { get => Options.Int["muxrate"]; set => Options.Int["muxrate"] = value; }

        /// <summary>Initial demux-decode delay in microseconds.</summary>
        /// <remarks>
        /// default = <c>500000</c><br/>
        /// min (inclusive) = <c>0</c><br/>
        /// max (inclusive) = <c>2147483647</c><br/>
        /// </remarks>
        [Description("Initial demux-decode delay in microseconds.")]
        [DefaultValue(500000)]
        public int? preload { get => Options.Int["preload"]; set => Options.Int["preload"] = value; }

        static dvd()
        {
            OptionDefCollection optionDefCollection = new OptionDefCollection();

            // Default 0 matches the property's [DefaultValue(0)]. The last argument is null here,
            // where preload passes int.MaxValue, so no upper bound is given.
            optionDefCollection.Add(new OptionDefInt("muxrate" , "" ,0 , ConstFlags1 , 0 ,null));
            // Default 500000 and bounds 0 to int.MaxValue (2147483647) match the preload
            // property's remarks.
            optionDefCollection.Add(new OptionDefInt("preload" , "Initial demux-decode delay in microseconds." ,500000 , ConstFlags1 , 0 ,int.MaxValue));
            // Assigning only after both Add calls means OptionDefinitions is never seen
            // half-built.
            OptionDefinitions = optionDefCollection;
        }
    }
}
