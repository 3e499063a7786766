/*
 * Defines the start and end offsets of the subfile input protocol as 64-bit options and exposes
 * them as nullable long properties. The definitions are handed to InputProtocolBase with the key
 * "subfile", a null description and an empty whitelist, and both options are marked for decoding
 * only.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class subfile : InputProtocolBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        const string ConstKey = "subfile";

        const string ConstDescription = null;

        static readonly string[] ConstDefaultWhiteList = new string[] {};

        public subfile() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Both offsets default to 0 and are limited to 0 through long.MaxValue, so negative values
        /// fall outside the defined range.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt64("start", "start offset",
                0, ConstFlags1,
                0, long.MaxValue),
            new OptionDefInt64("end", "end offset",
                0, ConstFlags1,
                0, long.MaxValue)
        };

        [DefaultValue(0)]
        [Description("Start offset")]
        public long? start
        {
            get => Options.Int64["start"];
            set => Options.Int64["start"] = value;
        }

        [DefaultValue(0)]
        [Description("End offset")]
        public long? end
        {
            get => Options.Int64["end"];
            set => Options.Int64["end"] = value;
        }
    }
}
