/*
 * Registers the ser demuxer with DemuxerBase, passing its key, its description, one extension
 * equal to the key, and a single decoding option. The framerate property gets and sets that option
 * in the base VideoRate store under the same name as its definition, so the two strings must stay
 * in step.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SER demuxer
    /// </summary>
    [System.Serializable]
    public sealed class AstronomyVideoDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        /// <summary>
        /// Also used as the only extension through ConstExtensions.
        /// </summary>
        private const string ConstKey = "ser";

        private const string ConstDescription = "SER (Simple uncompressed video format for astronomical capturing)";

        private static readonly string[] ConstExtensions = { ConstKey };

        /// <summary>
        /// The framerate definition carries null as its default, and there are no range bounds as
        /// the Int options have.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            // framerate
            new OptionDefVideoRate(
                "framerate",
                "set frame rate",
                null,
                ConstFlags1)
        };

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public AstronomyVideoDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }

        /// <summary>
        /// Set frame rate
        /// </summary>
        [System.ComponentModel.Description("Set frame rate")]
        [System.ComponentModel.DefaultValue(null)]
        public Media.Model.Types.Rational? framerate {
            // Typed as Rational to match the OptionDefVideoRate definition and the VideoRate store
            // it indexes.
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }
    }
}
