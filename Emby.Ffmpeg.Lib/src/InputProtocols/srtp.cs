/*
 * Declares the four string options of the srtp input protocol and exposes each one as a property
 * over the inherited Options store. OptionDefinitions is passed to InputProtocolBase with the key
 * "srtp", a null description and an empty whitelist. The out options carry encoding flags and the
 * in options carry decoding flags.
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
    public sealed class srtp : InputProtocolBase
    {
        /// <summary>
        /// Applied only to the two srtp_out options.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// Applied only to the two srtp_in options.
        /// </summary>
        const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding;

        const string ConstKey = "srtp";

        const string ConstDescription = null;

        static readonly string[] ConstDefaultWhiteList = new string[] {};

        public srtp() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Every definition here has null help text and a null default, so the Description
        /// attributes on the properties are the only text attached to these options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("srtp_out_suite", null,
                null, ConstFlags1),
            new OptionDefString("srtp_out_params", null,
                null, ConstFlags1),
            new OptionDefString("srtp_in_suite", null,
                null, ConstFlags2),
            new OptionDefString("srtp_in_params", null,
                null, ConstFlags2)
        };

        /// <summary>
        /// Each property uses the same key as its definition and reads and writes through the
        /// String table.
        /// </summary>
        [Description("The srtp_out_suite")]
        public string srtp_out_suite
        {
            get => Options.String["srtp_out_suite"];
            set => Options.String["srtp_out_suite"] = value;
        }

        [Description("The srtp_out_params")]
        public string srtp_out_params
        {
            get => Options.String["srtp_out_params"];
            set => Options.String["srtp_out_params"] = value;
        }

        [Description("The srtp_in_suite")]
        public string srtp_in_suite
        {
            get => Options.String["srtp_in_suite"];
            set => Options.String["srtp_in_suite"] = value;
        }

        [Description("The srtp_in_params")]
        public string srtp_in_params
        {
            get => Options.String["srtp_in_params"];
            set => Options.String["srtp_in_params"] = value;
        }
    }
}
