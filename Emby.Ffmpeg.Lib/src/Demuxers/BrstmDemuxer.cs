namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;

    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    /// <summary>
    ///     <para>Details about the brstm demuxer.</para>
    /// </summary>
    [Serializable]
    public sealed class BrstmDemuxer : DemuxerBase
    {
        /// <summary>
        ///     <para>The key for this item.</para>
        /// </summary>
        private const string ConstKey = "brstm";

        /// <summary>
        ///     <para>The description.</para>
        /// </summary>
        private const string ConstDescription = "BRSTM (Binary Revolution Stream)";

        /// <summary>
        ///     <para>Supported file extensions of this demuxer.</para>
        /// </summary>
        private static readonly string[] ConstExtensions = { "brstm" };

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="BrstmDemuxer" /> class.</para>
        /// </summary>
        public BrstmDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        ///     <para>Gets the options definitions for this demuxer.</para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection { };
    }
}
