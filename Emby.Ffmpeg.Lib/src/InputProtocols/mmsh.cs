/*
 * Registers the mmsh input protocol with InputProtocolBase by passing a key, a null description, a
 * whitelist of two protocol names and an empty option table. The class therefore exposes no option
 * properties of its own.
 */
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    /// Supports decoding <see cref="mmsh" />
    /// </summary>
    [Serializable]
    public sealed class mmsh : InputProtocolBase
    {
        #region Constants
        private const string ConstKey = "mmsh";

        private const string ConstDescription = null;

        /// <summary>
        /// Default whitelist passed to the base constructor. Because it is static, every instance
        /// shares this same two-entry array.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList = new[] { "http", "tcp" };
        #endregion Constants

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="mmsh" /> class.
        /// </summary>
        public mmsh()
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
