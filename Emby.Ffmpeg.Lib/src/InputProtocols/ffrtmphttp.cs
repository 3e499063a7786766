/*
 * Describes the ffrtmphttp input protocol, whose default whitelist names https, http, tcp and tls.
 * Its single decode-only boolean option, ffrtmphttp_tls, is exposed through a nullable bool
 * property over Options.Bool.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class ffrtmphttp : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
            "https",
            "http",
            "tcp",
            "tls"
        };

        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        const string ConstKey = "ffrtmphttp";
        const string ConstDescription = null;

        public ffrtmphttp() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// The bool definition takes the default twice, as false and as the text "False". Keep both
        /// in step with the DefaultValue attribute below if the default changes.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("ffrtmphttp_tls","Use a HTTPS tunneling connection (RTMPTS).", false, "False", ConstFlags1),
        };

        /// <summary>Use a HTTPS tunneling connection (RTMPTS).</summary>
        [Description("Use a HTTPS tunneling connection (RTMPTS)."), DefaultValue(false)]
        public bool? ffrtmphttp_tls
        {
            get { return Options.Bool["ffrtmphttp_tls"]; }
            set { Options.Bool["ffrtmphttp_tls"] = value; }
        }

    }
}
