/*
 * Describes the file input protocol with four options split by direction: truncate and blocksize
 * apply only when encoding, follow only when decoding, and seekable to both. Each is defined once
 * in OptionDefinitions and read or written through a matching nullable property over Options.Bool
 * or Options.Int, keyed by the same string.
 */
using System;
using System.Text;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class @file : InputProtocolBase
    {
        /// <summary>
        /// ConstKey is a constant, so it can appear here before its declaration, and the whitelist
        /// names file itself alongside crypto and data.
        /// </summary>
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
            ConstKey,
            "crypto",
            "data"
        };

        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding;
        const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;

        const string ConstKey = "file";
        const string ConstDescription = null;

        public @file() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// blocksize ranges from 1 to int.MaxValue with the maximum as default, so 0 falls outside
        /// it. follow allows 0 or 1, and seekable allows only -1, the default, and 0.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("truncate","truncate existing files on write", true, "True", ConstFlags1),
            new OptionDefInt("blocksize","set I/O operation maximum block size", int.MaxValue, ConstFlags1, 1, int.MaxValue),
            new OptionDefInt("follow","Follow a file as it is being written", 0, ConstFlags2, 0, 1),
            new OptionDefInt("seekable","Sets if the file is seekable", -1, ConstFlags3, -1, 0),
        };

        /// <summary>truncate existing files on write</summary>
        [Description("Truncate existing files on write"), DefaultValue(true)]
        public bool? truncate
        {
            get { return Options.Bool["truncate"]; }
            set { Options.Bool["truncate"] = value; }
        }

        /// <summary>set I/O operation maximum block size</summary>
        [Description("Set I/O operation maximum block size"), DefaultValue(int.MaxValue)]
        public int? blocksize
        {
            get { return Options.Int["blocksize"]; }
            set { Options.Int["blocksize"] = value; }
        }

        /// <summary>Follow a file as it is being written</summary>
        [Description("Follow a file as it is being written"), DefaultValue(0)]
        public int? follow
        {
            get { return Options.Int["follow"]; }
            set { Options.Int["follow"] = value; }
        }

        /// <summary>Sets if the file is seekable</summary>
        [Description("Sets if the file is seekable"), DefaultValue(-1)]
        public int? seekable
        {
            // Kept as int? because the range includes the negative default -1, which a bool could
            // not hold.
            get { return Options.Int["seekable"]; }
            set { Options.Int["seekable"] = value; }
        }

    }
}
