namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Class aqtitle.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class aqtitle : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Subtitles;
        private const string ConstKey = "aqtitle";
        private const string ConstDescription = "AQTitle subtitles";
        private static readonly string[] ConstExtensions = new string[] { "aqt" };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefRational(
                "subfps",
                "set the movie frame rate",
                25,
                AvOptionFlags.Decoding | AvOptionFlags.Subtitles,
                0,
                int.MaxValue)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="aqtitle"/> class.
        /// </summary>
        public aqtitle() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        /// <summary>
        /// Set the movie frame rate
        /// </summary>
        [Description("Set the movie frame rate")]
        [DefaultValue(25)]
        public Rational? subfps
        {
            get => Options.Rational["subfps"];
            set => Options.Rational["subfps"] = value;
        }
    }
}
