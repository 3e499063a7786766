/*
 * Registers an input protocol under the lowercase key "async", which differs from "Async" only by
 * case, with no description, an empty whitelist and an empty option set.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class @async : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
        };

        const string ConstKey = "async";
        const string ConstDescription = null;

        /// <summary>
        /// OptionDefinitions is static and initialized before any instance constructor runs, so the
        /// base receives the built collection, and every instance shares it.
        /// </summary>
        public @async() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
