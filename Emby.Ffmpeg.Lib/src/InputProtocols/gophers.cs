/*
 * Registers the gophers input protocol with no options. Its default whitelist extends gopher's
 * with gophers itself and tls, for four names in all.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class gophers : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
            "gopher",
            "gophers",
            "tcp",
            "tls"
        };

        const string ConstKey = "gophers";
        const string ConstDescription = null;

        public gophers() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
