/*
 * Registers the gopher input protocol with no options and a default whitelist of gopher and tcp,
 * passed with the key to the base constructor.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class gopher : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
            "gopher",
            "tcp"
        };

        const string ConstKey = "gopher";
        const string ConstDescription = null;

        public gopher() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
