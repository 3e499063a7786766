/*
 * Registers the concat input protocol with no options and a default whitelist of concat, file and
 * subfile, which the constructor hands to the base class together with the key.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class concat : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
            "concat",
            "file",
            "subfile"
        };

        const string ConstKey = "concat";
        const string ConstDescription = null;

        public concat() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
