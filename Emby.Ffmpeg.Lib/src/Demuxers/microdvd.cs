/*
 * Describes the subtitle demuxer keyed "microdvd", which lists no extensions and one option,
 * subfps, a rational frame-rate fallback. The constructor hands the key, description, empty
 * extensions and option table to the base. The subfps property reads and writes the
 * Options.Rational entry under that key.
 */
#pragma warning disable CS0419, CS1570, CS1573, CS1574, CS1580, CS1581, CS1584, CS1591, CS1712
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;
    using System.ComponentModel;
    using System;
    [System.Serializable]
    public sealed class microdvd : DemuxerBase
    {
        /// <summary>
        /// The Subtitles flag marks subfps as a subtitle option in addition to a decoding one.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Subtitles | AvOptionFlags.Decoding;


        private const string ConstKey = "microdvd";
        private const string ConstDescription = "MicroDVD subtitle format";
        private static readonly string[] ConstExtensions = new string[0];

        public microdvd()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// subfps defaults to 0 and accepts 0 up to int.MaxValue.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefRational(key: "subfps", description: "set the movie frame rate fallback", defaultValue: 0, flags: ConstFlags1, min: 0, max: int.MaxValue),
        };

        /// <summary>
        /// Set the movie frame rate fallback
        /// </summary>
        [Description("Set the movie frame rate fallback")]
        [DefaultValue(0)]
        public Rational? subfps { get => Options.Rational["subfps"]; set => Options.Rational["subfps"] = value; }
    }
}
