/*
 * Describes an output protocol keyed "ftp" whose default whitelist holds only "tcp". Its five
 * option definitions are built once in a static collection that every instance shares. The
 * constructor hands that collection to OutputProtocolBase. Each typed property reads or writes the
 * matching Options entry by its hyphenated key, so a property and its definition must use the same
 * key string.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.OutputProtocols {
    [Serializable]
    public sealed class ftp : OutputProtocolBase {
        /// <summary>
        /// ConstFlags1 marks options valid for both encoding and decoding, while ConstFlags2 limits
        /// the seekability option to encoding.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        private const string ConstKey = "ftp";
        private const string ConstDescription = null;
        private static readonly string[] ConstDefaultWhiteList = {"tcp"};
        public static OptionDefCollection OptionDefinitions { get; }
        static ftp() {
            // The timeout option defaults to -1 and accepts values from -1 up to int.MaxValue, and
            // the seekability option defaults to false.
            var options = new OptionDefCollection {
                new OptionDefInt("timeout", "set timeout of socket I/O operations", -1, ConstFlags1, -1, int.MaxValue),
                new OptionDefBool("ftp-write-seekable", "control seekability of connection during encoding", false, "False", ConstFlags2),
                new OptionDefString("ftp-anonymous-password", "password for anonymous login. E-mail address should be used.", null, ConstFlags1),
                new OptionDefString("ftp-user", "user for FTP login. Overridden by whatever is in the URL.", null, ConstFlags1),
                new OptionDefString("ftp-password", "password for FTP login. Overridden by whatever is in the URL.", null, ConstFlags1)
            };
            OptionDefinitions = options;
        }

        public ftp()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions) { }

        /// <summary>
        /// The DefaultValue attribute repeats the -1 default from the definition above, so the two
        /// must be changed together.
        /// </summary>
        [Description("Set timeout of socket I/O operations")]
        [DefaultValue(-1)]
        public int? timeout { get => Options.Int["timeout"]; set => Options.Int["timeout"] = value; }

        [Description("Control seekability of connection during encoding")]
        [DefaultValue(false)]
        public bool? ftp_write_seekable { get => Options.Bool["ftp-write-seekable"]; set => Options.Bool["ftp-write-seekable"] = value; }

        /// <summary>
        /// The string options carry a null default in their definitions and have no DefaultValue
        /// attribute.
        /// </summary>
        [Description("Password for anonymous login. E-mail address should be used.")]
        public string ftp_anonymous_password { get => Options.String["ftp-anonymous-password"]; set => Options.String["ftp-anonymous-password"] = value; }

        [Description("User for FTP login. Overridden by whatever is in the URL.")]
        public string ftp_user { get => Options.String["ftp-user"]; set => Options.String["ftp-user"] = value; }

        [Description("Password for FTP login. Overridden by whatever is in the URL.")]
        public string ftp_password { get => Options.String["ftp-password"]; set => Options.String["ftp-password"] = value; }
    }
}
