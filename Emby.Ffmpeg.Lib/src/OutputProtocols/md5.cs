using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    /// <summary>
    /// The <i>md5</i> output protocol.
    /// </summary>
    [Serializable]
    public sealed class md5 : OutputProtocolBase
    {
        /// <summary>
        /// Must match the "md5" literal passed to the base constructor, since nothing ties the two
        /// together.
        /// </summary>
        const string ConstKey = "md5";
        const string ConstDescription = null;

        /// <summary>
        /// The option collection below is also empty, so this protocol defines no options of its
        /// own.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList =
        {
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="md5"/> class.
        /// </summary>
        public md5() : base(
            "md5",
            null,
            ConstDefaultWhiteList,
            OptionDefinitions
        )
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
