/*
 * Describes the cache input protocol, whose single decode-only option read_ahead_limit is defined
 * once in OptionDefinitions and read or written through the nullable read_ahead_limit property via
 * Options.Int.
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
    public sealed class cache : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
        };

        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        const string ConstKey = "cache";
        const string ConstDescription = null;

        public cache() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// The range -1 to int.MaxValue admits the -1 sentinel for unlimited, and 0 is also in
        /// range. The default 65536 matches the DefaultValue attribute below.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("read_ahead_limit","Amount in bytes that may be read ahead when seeking isn't supported, -1 for unlimited", 65536, ConstFlags1, -1, int.MaxValue),
        };

        /// <summary>Amount in bytes that may be read ahead when seeking isn't supported, -1 for unlimited</summary>
        [Description("Amount in bytes that may be read ahead when seeking isn't supported, -1 for unlimited"), DefaultValue(65536)]
        public int? read_ahead_limit
        {
            // Lookup uses this string literal, not the property name, so it must spell the
            // definition name exactly.
            get { return Options.Int["read_ahead_limit"]; }
            set { Options.Int["read_ahead_limit"] = value; }
        }

    }
}
