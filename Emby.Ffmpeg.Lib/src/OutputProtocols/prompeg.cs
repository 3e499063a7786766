using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    /// <summary>
    /// The <i>prompeg</i> output protocol.
    /// </summary>
    [Serializable]
    public sealed class prompeg : OutputProtocolBase
    {
        /// <summary>
        /// Applied to ttl, l and d. ttl defaults to -1, the bottom of its range, so -1 is an
        /// accepted setting; any value from 0 up to int.MaxValue is accepted too. l and d both
        /// default to 5 and are limited to 4 through 20, so 3 or 21, for example, falls outside the
        /// range. Each property's DefaultValue attribute repeats these defaults and must change
        /// with them.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// Must match the "prompeg" literal passed to the base constructor; nothing ties the two
        /// together.
        /// </summary>
        const string ConstKey = "prompeg";
        const string ConstDescription = null;

        private static readonly string[] ConstDefaultWhiteList =
        {
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="prompeg"/> class.
        /// </summary>
        public prompeg() : base(
            "prompeg",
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
                key: "ttl",
                description: "Time to live (in milliseconds, multicast only)",
                defaultValue: -1,
                min: -1,
                max: 2147483647,
                flags: ConstFlags1
            ),
            new OptionDefInt(
                key: "l",
                description: "FEC L",
                defaultValue: 5,
                min: 4,
                max: 20,
                flags: ConstFlags1
            ),
            new OptionDefInt(
                key: "d",
                description: "FEC D",
                defaultValue: 5,
                min: 4,
                max: 20,
                flags: ConstFlags1
            )
        };


        /// <summary>
        /// Gets or sets the value for ttl option.
        /// <summary>
        /// <value>
        /// Expiry time in milliseconds (-1 default).
        /// </value>
        /// <remarks>
        /// Time to live (in milliseconds, multicast only).
        /// </remarks>
        [Description("Time to live (in milliseconds, multicast only)")]
        [DefaultValue(-1)]
        public int? ttl { get => Options.Int["ttl"]; set => Options.Int["ttl"] = value; }

        /// <summary>
        /// Gets or sets the value for l option.
        /// <summary>
        /// <value>
        /// FEC L value
        /// </value>
        /// <remarks>
        /// FEC L.
        /// </remarks>
        [Description("FEC L")]
        [DefaultValue(5)]
        public int? l { get => Options.Int["l"]; set => Options.Int["l"] = value; }

        /// <summary>
        /// Gets or sets the value for d option.
        /// <summary>
        /// <value>
        /// FEC D value
        /// </value>
        /// <remarks>
        /// FEC D.
        /// </remarks>
        [Description("FEC D")]
        [DefaultValue(5)]
        public int? d { get => Options.Int["d"]; set => Options.Int["d"] = value; }
    }
}
