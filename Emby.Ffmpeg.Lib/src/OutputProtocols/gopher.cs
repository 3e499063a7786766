/*
 * Describes the "gopher" output protocol, which defines no options and whitelists "gopher" and
 * "tcp" by default. The constructor passes these static values to OutputProtocolBase for every
 * instance.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.OutputProtocols {
    [Serializable]
    public sealed class gopher : OutputProtocolBase {
        private const string ConstKey = "gopher";
        private const string ConstDescription = null;
        private static readonly string[] ConstDefaultWhiteList = {"gopher", "tcp"};
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public gopher()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions) { }
    }
}
