/*
 * Registers the concatf input protocol with no options. Its default whitelist adds concatf itself
 * to the concat, file and subfile names that concat lists.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class concatf : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
            "concatf",
            "concat",
            "file",
            "subfile"
        };

        const string ConstKey = "concatf";
        const string ConstDescription = null;

        public concatf() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
