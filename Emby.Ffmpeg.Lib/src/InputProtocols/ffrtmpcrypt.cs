/*
 * Describes the ffrtmpcrypt input protocol with one decode-only option, ffrtmpcrypt_tunneling,
 * which is defined once and reached through a nullable int property over Options.Int.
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
    public sealed class ffrtmpcrypt : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
        };

        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        const string ConstKey = "ffrtmpcrypt";
        const string ConstDescription = null;

        public ffrtmpcrypt() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// The tunneling switch is stored as an integer limited to 0 through 1, so it acts as an
        /// on/off flag: 0, the default, leaves tunneling off and 1 turns it on.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("ffrtmpcrypt_tunneling","Use a HTTP tunneling connection (RTMPTE).", 0, ConstFlags1, 0, 1),
        };

        /// <summary>Use a HTTP tunneling connection (RTMPTE).</summary>
        [Description("Use a HTTP tunneling connection (RTMPTE)."), DefaultValue(0)]
        public int? ffrtmpcrypt_tunneling
        {
            // Returns int? rather than bool even though only 0 and 1 are in range.
            get { return Options.Int["ffrtmpcrypt_tunneling"]; }
            set { Options.Int["ffrtmpcrypt_tunneling"] = value; }
        }

    }
}
