namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;

    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    /// <summary>
    ///     <para>Details about the bmv demuxer.</para>
    /// </summary>
    [Serializable]
    public sealed class DiscworldBmvDemuxer : DemuxerBase
    {
        /// <summary>
        ///     <para>The key for this item.</para>
        /// </summary>
        private const string ConstKey = "bmv";

        /// <summary>
        ///     <para>The description.</para>
        /// </summary>
        private const string ConstDescription = "Discworld II BMV";

        /// <summary>
        ///     <para>Supported file extensions of this demuxer.</para>
        /// </summary>
        private static readonly string[] ConstExtensions = { "bmv" };

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="DiscworldBmvDemuxer" /> class.</para>
        /// </summary>
        public DiscworldBmvDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        ///     <para>Gets the options definitions for this demuxer.</para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection { };
    }
}
