namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;

    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    /// <summary>
    ///     <para>Details about the binka demuxer.</para>
    /// </summary>
    [Serializable]
    public sealed class binka : DemuxerBase
    {
        /// <summary>
        ///     <para>The key for this item.</para>
        /// </summary>
        private const string ConstKey = "binka";

        /// <summary>
        ///     <para>The description.</para>
        /// </summary>
        private const string ConstDescription = "Bink Audio";

        /// <summary>
        ///     <para>Supported file extensions of this demuxer.</para>
        /// </summary>
        private static readonly string[] ConstExtensions = { "binka" };

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="binka" /> class.</para>
        /// </summary>
        public binka()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        ///     <para>Gets the options definitions for this demuxer.</para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection { };
    }
}
