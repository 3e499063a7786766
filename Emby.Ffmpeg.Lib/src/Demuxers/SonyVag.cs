namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    /// <inheritdoc />
    [Serializable]
    public sealed class SonyVag : DemuxerBase
    {
        /// <summary>
        /// The key.
        /// </summary>
        private const string ConstKey = "vag";

        /// <summary>
        /// The description.
        /// </summary>
        private const string ConstDescription = "Sony PS2 VAG";

        /// <summary>
        /// The extensions.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]
        {
            "vag",
        };

        /// <inheritdoc />
        public SonyVag()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the options definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
