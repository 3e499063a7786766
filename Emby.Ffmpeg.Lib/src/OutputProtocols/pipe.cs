using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    /// <summary>
    /// The <i>pipe</i> output protocol.
    /// </summary>
    [Serializable]
    public sealed class pipe : OutputProtocolBase
    {
        /// <summary>
        /// Only blocksize uses this flag. Its range is 1 to 2147483647 (int.MaxValue), and its
        /// default is that same maximum, so no smaller limit applies unless one is set. Zero or a
        /// negative size falls outside the range. The property's DefaultValue attribute repeats
        /// 2147483647 and must change with the definition.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// Must match the "pipe" literal passed to the base constructor.
        /// </summary>
        const string ConstKey = "pipe";
        const string ConstDescription = null;

        /// <summary>
        /// Unlike the other protocols here, pipe starts with a non-empty default whitelist of two
        /// protocol names, handed to the base.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList =
        {
            "crypto",
            "data"
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="pipe"/> class.
        /// </summary>
        public pipe() : base(
            "pipe",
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
            new OptionDefInt(
                key: "blocksize",
                description: "set I/O operation maximum block size",
                defaultValue: 2147483647,
                min: 1,
                max: 2147483647,
                flags: ConstFlags1
            )
        };


        /// <summary>
        /// Gets or sets the value for blocksize option.
        /// <summary>
        /// <value>
        /// The maximum block size.
        /// </value>
        /// <remarks>
        /// Set I/O operation maximum block size (the default is 2147483647).
        /// </remarks>
        [Description("Set I/O operation maximum block size")]
        [DefaultValue(2147483647)]
        public int? blocksize { get => Options.Int["blocksize"]; set => Options.Int["blocksize"] = value; }
    }
}
