/*
 * Registers the IPFS input protocol with InputProtocolBase by passing its key, a null description,
 * an empty default whitelist and a one-entry option table. That entry, the gateway string, is
 * exposed as a property backed by the inherited Options store.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    /// Supports decoding <see cref="IPFS" />
    /// </summary>
    [Serializable]
    public sealed class IPFS : InputProtocolBase
    {
        #region Constants
        /// <summary>
        /// Decoding flag, the same value that the gateway definition below spells out inline.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "IPFS";

        private const string ConstDescription = null;

        /// <summary>
        /// The whitelist is empty. Because the field is static, every instance hands this same
        /// array to the base constructor.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList = new string[] { };
        #endregion Constants

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="IPFS" /> class.
        /// </summary>
        public IPFS()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }
        #endregion Constructors

        #region Properties
        /// <inheritdoc />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString
                (
                    key: "gateway",
                    description: "The gateway to ask for IPFS data.",
                    defaultValue: null,
                    flags: AvOptionFlags.Decoding
                ),
        };
        #endregion Properties

        #region Options
        /// <summary>
        /// The gateway to ask for IPFS data.
        /// </summary>
        [Description("The gateway to ask for IPFS data.")]
        public string gateway
        {
            // Reads through the string indexer with the key "gateway", the same text as the
            // definition's key, so the property and the definition stay tied only while the two
            // strings match. The definition's default is null.
            get => Options.String["gateway"];
            set => Options.String["gateway"] = value;
        }
        #endregion Options
    }
}
