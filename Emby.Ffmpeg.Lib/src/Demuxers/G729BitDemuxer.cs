namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;

    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    /// <summary>
    ///     <para>Details about the bit demuxer.</para>
    /// </summary>
    [Serializable]
    public sealed class G729BitDemuxer : DemuxerBase
    {
        /// <summary>
        ///     <para>The key for this item.</para>
        /// </summary>
        private const string ConstKey = "bit";

        /// <summary>
        ///     <para>The description.</para>
        /// </summary>
        private const string ConstDescription = "G.729 BIT file format";

        /// <summary>
        ///     <para>Supported file extensions of this demuxer.</para>
        /// </summary>
        private static readonly string[] ConstExtensions = { "bit" };

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="G729BitDemuxer" /> class.</para>
        /// </summary>
        public G729BitDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        ///     <para>Gets the options definitions for this demuxer.</para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection { };
    }
}
