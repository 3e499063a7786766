namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;

    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    /// <summary>
    ///     <para>Details about the bink demuxer.</para>
    /// </summary>
    [Serializable]
    public sealed class BinkDemuxer : DemuxerBase
    {
        /// <summary>
        ///     <para>The key for this item.</para>
        /// </summary>
        private const string ConstKey = "bink";

        /// <summary>
        ///     <para>The description.</para>
        /// </summary>
        private const string ConstDescription = "Bink";

        /// <summary>
        ///     <para>Supported file extensions of this demuxer.</para>
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="BinkDemuxer" /> class.</para>
        /// </summary>
        public BinkDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        ///     <para>Gets the options definitions for this demuxer.</para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection { };
    }
}
