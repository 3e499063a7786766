/*
 * Holds the options for writing to a local file. A static definition table is built once and
 * passed to the base constructor, together with the key and the whitelist. Typed properties then
 * read and write those options by the same key strings.
 */
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    /// <summary>
    /// The file protocol on the output side: writes to a local file (the input side is
    /// InputProtocols.file). Only its write options are offered here.
    /// </summary>
    [Serializable]
    public sealed class @file : OutputProtocolBase
    {
        /// <summary>
        /// ConstKey can be used before its declaration because it is a const, so the first
        /// whitelist entry is "file".
        /// </summary>
        static readonly string[] ConstDefaultWhiteList = new string[] { ConstKey, "crypto", "data" };

        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        /// <summary>
        /// Used only by seekable, which applies in both directions. truncate and blocksize use the
        /// encoding-only ConstFlags1.
        /// </summary>
        const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;

        const string ConstKey = "file";
        const string ConstDescription = null;

        public @file() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static initializers run before any instance constructor, so the base constructor always
        /// receives this filled table, which all instances share.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("truncate", "truncate existing files on write", true, "True", ConstFlags1),
            new OptionDefInt("blocksize", "set I/O operation maximum block size", int.MaxValue, ConstFlags1, 1, int.MaxValue),
            new OptionDefInt("seekable", "Sets if the file is seekable", -1, ConstFlags3, -1, 0),
        };

        [Description("Truncate existing files on write"), DefaultValue(true)]
        public bool? truncate
        {
            // This key string must exactly match the name of the "truncate" definition entry.
            get { return Options.Bool["truncate"]; }
            set { Options.Bool["truncate"] = value; }
        }

        [Description("Set I/O operation maximum block size"), DefaultValue(int.MaxValue)]
        public int? blocksize
        {
            // The definition allows 1 to int.MaxValue, and its default is that upper bound.
            get { return Options.Int["blocksize"]; }
            set { Options.Int["blocksize"] = value; }
        }

        [Description("Sets if the file is seekable"), DefaultValue(-1)]
        public int? seekable
        {
            // The definition allows only -1 and 0, and -1 is the default.
            get { return Options.Int["seekable"]; }
            set { Options.Int["seekable"] = value; }
        }
    }
}
