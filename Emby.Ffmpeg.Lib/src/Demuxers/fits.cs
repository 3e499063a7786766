/*
 * Describes the Flexible Image Transport System demuxer, which has no extensions and a single
 * decoding option, framerate. Its property reads and writes the inherited Options store through
 * the VideoRate sub-collection, using the same name as the definition.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class fits : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "fits";
        private const string ConstDescription = "Flexible Image Transport System";
        private static readonly string[] ConstExtensions = new string[]
        {
        };
        public fits() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
                new OptionDefVideoRate("framerate", "set the framerate", null, ConstFlags1),
        };
        [Description("Set the framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get { return Options.VideoRate["framerate"]; }
            set { Options.VideoRate["framerate"] = value; }
        }
    }
}
