/*
 * Registers the mmst input protocol with InputProtocolBase by passing a key, a null description,
 * an empty whitelist and an empty option table. The class exposes no option properties of its own.
 */
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    /// Supports decoding <see cref="mmst" />
    /// </summary>
    [Serializable]
    public sealed class mmst : InputProtocolBase
    {
        #region Constants
        private const string ConstKey = "mmst";

        private const string ConstDescription = null;

        /// <summary>
        /// Empty default whitelist, unlike mmsh's two entries. Because it is static, every instance
        /// hands the base this same array.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList = new string[] { };
        #endregion Constants

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="mmst" /> class.
        /// </summary>
        public mmst()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }
        #endregion Constructors

        #region Properties
        /// <inheritdoc />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion Properties
    }
}
