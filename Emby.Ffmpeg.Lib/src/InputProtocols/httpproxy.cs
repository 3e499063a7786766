/*
 * Declares the httpproxy input protocol for the options model, passing its key, an empty default
 * whitelist and an empty option table to InputProtocolBase, so it has no typed option properties.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class httpproxy : InputProtocolBase
    {
        #region Private fields, Constructors
        private const string ConstKey = "httpproxy";
        private const string ConstDescription = default;
        private static readonly string[] ConstDefaultWhiteList = [];
        public httpproxy() : base(key: ConstKey, description: ConstDescription, defaultWhiteList: ConstDefaultWhiteList, optionDefinitions: OptionDefinitions) { }

        /// <summary>
        /// An empty collection expression, so the base gets a non-null collection with no options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = [];
        #endregion
    }
}
