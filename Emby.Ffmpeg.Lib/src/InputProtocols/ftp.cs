/*
 * Describes the ftp input protocol, whose default whitelist holds only tcp. It has five options: a
 * socket timeout, a seekability switch for encoding and three login strings. Each option is
 * defined once in OptionDefinitions and reached through a nullable property that reads and writes
 * Options.Int, Options.Bool or Options.String under the definition's name.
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
    public sealed class ftp : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
            "tcp"
        };

        /// <summary>
        /// ConstFlags1 marks an option for both decoding and encoding. ConstFlags2 marks encoding
        /// only and is used here just by ftp-write-seekable.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;
        const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;

        const string ConstKey = "ftp";
        const string ConstDescription = null;

        public ftp() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// timeout defaults to -1 and ranges from -1 to int.MaxValue. The three login strings
        /// default to null, so none is set unless assigned.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("timeout","set timeout of socket I/O operations", -1, ConstFlags1, -1, int.MaxValue),
            new OptionDefBool("ftp-write-seekable","control seekability of connection during encoding", false, "False", ConstFlags2),
            new OptionDefString("ftp-anonymous-password","password for anonymous login. E-mail address should be used.", null, ConstFlags1),
            new OptionDefString("ftp-user","user for FTP login. Overridden by whatever is in the URL.", null, ConstFlags1),
            new OptionDefString("ftp-password","password for FTP login. Overridden by whatever is in the URL.", null, ConstFlags1),
        };

        /// <summary>set timeout of socket I/O operations</summary>
        [Description("Set timeout of socket I/O operations"), DefaultValue(-1)]
        public int? timeout
        {
            get { return Options.Int["timeout"]; }
            set { Options.Int["timeout"] = value; }
        }

        /// <summary>control seekability of connection during encoding</summary>
        [Description("Control seekability of connection during encoding"), DefaultValue(false)]
        public bool? ftp_write_seekable
        {
            // Option names with hyphens cannot be C# identifiers, so the property uses underscores
            // while the indexer key keeps the hyphenated spelling. Renaming the property must
            // leave this string unchanged.
            get { return Options.Bool["ftp-write-seekable"]; }
            set { Options.Bool["ftp-write-seekable"] = value; }
        }

        /// <summary>password for anonymous login. E-mail address should be used.</summary>
        [Description("Password for anonymous login. E-mail address should be used.")]
        public string ftp_anonymous_password
        {
            get { return Options.String["ftp-anonymous-password"]; }
            set { Options.String["ftp-anonymous-password"] = value; }
        }

        /// <summary>user for FTP login. Overridden by whatever is in the URL.</summary>
        [Description("User for FTP login. Overridden by whatever is in the URL.")]
        public string ftp_user
        {
            get { return Options.String["ftp-user"]; }
            set { Options.String["ftp-user"] = value; }
        }

        /// <summary>password for FTP login. Overridden by whatever is in the URL.</summary>
        [Description("Password for FTP login. Overridden by whatever is in the URL.")]
        public string ftp_password
        {
            // Holds the password as a plain string in the same Options.String store as ftp-user,
            // keyed by ftp-password.
            get { return Options.String["ftp-password"]; }
            set { Options.String["ftp-password"] = value; }
        }
    }
}
