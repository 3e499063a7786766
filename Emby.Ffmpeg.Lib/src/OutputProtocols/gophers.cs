/*
 * Describes the "gophers" output protocol, which defines no options. Its default whitelist adds
 * "gophers" and "tls" to the "gopher" and "tcp" entries, and the constructor passes these to
 * OutputProtocolBase.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.OutputProtocols {
    [Serializable]
    public sealed class gophers : OutputProtocolBase {
        private const string ConstKey = "gophers";
        private const string ConstDescription = null;
        private static readonly string[] ConstDefaultWhiteList = {"gopher", "gophers", "tcp", "tls"};
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public gophers()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions) { }
    }
}
