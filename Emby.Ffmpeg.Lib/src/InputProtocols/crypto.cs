/*
 * Describes the crypto input protocol through six binary options holding AES keys and
 * initialization vectors. Each is backed by Options.Binary under its definition name and exposed
 * as a string property. The flag constants split them into three groups: key and iv carry both
 * Decoding and Encoding, the decryption_ pair carries only Decoding, and the encryption_ pair
 * carries only Encoding. All six default to null, so none is set until a caller assigns it.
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
    public sealed class crypto : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
        };

        /// <summary>
        /// Combined with a bitwise OR, so an option tagged with ConstFlags1 is marked for both
        /// directions.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;
        const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding;
        const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding;

        const string ConstKey = "crypto";
        const string ConstDescription = null;

        public crypto() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Binary values travel as strings here, both in the definitions and in the property types,
        /// and the entries are ordered by the three flag groups.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBinary("key","AES encryption/decryption key", null, ConstFlags1),
            new OptionDefBinary("iv","AES encryption/decryption initialization vector", null, ConstFlags1),
            new OptionDefBinary("decryption_key","AES decryption key", null, ConstFlags2),
            new OptionDefBinary("decryption_iv","AES decryption initialization vector", null, ConstFlags2),
            new OptionDefBinary("encryption_key","AES encryption key", null, ConstFlags3),
            new OptionDefBinary("encryption_iv","AES encryption initialization vector", null, ConstFlags3),
        };

        /// <summary>AES encryption/decryption key</summary>
        [Description("AES encryption/decryption key")]
        public string key
        {
            get { return Options.Binary["key"]; }
            set { Options.Binary["key"] = value; }
        }

        /// <summary>AES encryption/decryption initialization vector</summary>
        [Description("AES encryption/decryption initialization vector")]
        public string iv
        {
            get { return Options.Binary["iv"]; }
            set { Options.Binary["iv"] = value; }
        }

        /// <summary>AES decryption key</summary>
        [Description("AES decryption key")]
        public string decryption_key
        {
            // Stored apart from key, since each property reads and writes only its own string
            // entry, so setting key leaves this one untouched.
            get { return Options.Binary["decryption_key"]; }
            set { Options.Binary["decryption_key"] = value; }
        }

        /// <summary>AES decryption initialization vector</summary>
        [Description("AES decryption initialization vector")]
        public string decryption_iv
        {
            get { return Options.Binary["decryption_iv"]; }
            set { Options.Binary["decryption_iv"] = value; }
        }

        /// <summary>AES encryption key</summary>
        [Description("AES encryption key")]
        public string encryption_key
        {
            get { return Options.Binary["encryption_key"]; }
            set { Options.Binary["encryption_key"] = value; }
        }

        /// <summary>AES encryption initialization vector</summary>
        [Description("AES encryption initialization vector")]
        public string encryption_iv
        {
            // The name string appears in the definition and twice here, and all three must match.
            get { return Options.Binary["encryption_iv"]; }
            set { Options.Binary["encryption_iv"] = value; }
        }

    }
}
