using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    ///   Define the pipe demuxer class.
    /// </summary>
    [Serializable]
    public sealed class pipe : InputProtocolBase
    {
        /// <summary>
        ///   Defines the Option Definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///   AVOption Flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        /// <summary>
        ///   Demuxer name.
        /// </summary>
        private const string ConstKey = "pipe";

        /// <summary>
        ///   Demuxer description.
        /// </summary>
        private const string ConstDescription = null;

        /// <summary>
        ///   Default protocol whitelist.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList =
        {
            "crypto",
            "data"
        };

        /// <summary>
        ///   Initializes static members of the <see cref="pipe" /> class.
        /// </summary>
        static pipe()
        {
            // Built once, when the type is first used. The static constructor finishes before any
            // instance constructor reads OptionDefinitions, so every pipe shares this one
            // collection.
            OptionDefCollection options = new OptionDefCollection
                                          {
                                              new OptionDefInt(
                                                  key: "blocksize",
                                                  description: "set I/O operation maximum block size",
                                                  defaultValue: int.MaxValue,
                                                  flags: AvOptionFlags.Decoding,
                                                  min: 1,
                                                  max: int.MaxValue)
                                          };

            // The only option. Its key "blocksize" must match the strings used by the property
            // below, or the property no longer addresses the defined option.
            OptionDefinitions = options;
        }

        /// <inheritdoc cref="InputProtocolBase" />
        public pipe()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        //> blocksize <integer>        .D.. (default 2147483647)
        //    Set I/O operation maximum block size, in bytes.Default value is INT_MAX, which results in not limiting the
        //    requested block size. Setting this value reasonably low improves user termination request reaction time,
        //    which is valuable for files on slow medium.

        /// <summary>
        ///   Gets or sets the blocksize.<br />
        ///   Default Value: 2147483647.
        /// </summary>
        [Description("Set I/O operation maximum block size")]
        [DefaultValue(int.MaxValue)]
        public int? blocksize
        {
            get
            {
                // The range is 1 to int.MaxValue bytes. The default of int.MaxValue leaves the
                // block size unlimited, while a value such as 65536 caps each I/O operation at 64
                // KiB.
                return this.Options.Int["blocksize"];
            }

            set
            {
                this.Options.Int["blocksize"] = (value);
            }
        }
    }
}
