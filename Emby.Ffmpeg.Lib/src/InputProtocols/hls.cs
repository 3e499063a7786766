/*
 * Registers the hls input protocol under the key "hls" with no description, an empty default
 * whitelist and an empty option collection.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class hls : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
        };

        const string ConstKey = "hls";
        const string ConstDescription = null;

        public hls() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
