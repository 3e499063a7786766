/*
 * Registers the data input protocol under the key "data" with no description, no options and an
 * empty default whitelist array passed to the base constructor.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class data : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
        };

        const string ConstKey = "data";
        const string ConstDescription = null;

        public data() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
