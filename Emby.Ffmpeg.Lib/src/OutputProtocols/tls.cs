/*
 * Describes the tls output protocol as a set of typed options. The constructor hands
 * OutputProtocolBase four values: the key, a null description, an empty white list and the static
 * definition collection. Each property reads or writes one entry of the inherited Options store,
 * using the same name string as its definition. The definitions fix each option's type, its
 * default and, for integers, its allowed range, so a property and its definition must keep
 * identical name strings.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
[Serializable]
    public sealed class tls : OutputProtocolBase
    {
        /// <summary>
        /// Every tls option carries both the Encoding and Decoding flags, so none of them is
        /// limited to one direction of use.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;

        const string ConstKey         = "tls";
        const string ConstDescription = null;

        /// <summary>
        /// Empty array passed to the base as the default white list; being static, one array serves
        /// all instances.
        /// </summary>
        static readonly string[] ConstDefaultWhiteList = new string[0];
        public tls() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Built once by the static initializer and passed to the base constructor of every
        /// instance. Integer entries take default, flags, minimum and maximum in that order, so
        /// tls_verify and listen both default to 0 and accept only 0 or 1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                            {
                                                                                new OptionDefString("ca_file", "Certificate Authority database file", null, ConstFlags1),
                                                                                new OptionDefString("cafile", "Certificate Authority database file", null, ConstFlags1),
                                                                                new OptionDefInt("tls_verify", "Verify the peer certificate", 0, ConstFlags1, 0, 1),
                                                                                new OptionDefString("cert_file", "Certificate file", null, ConstFlags1),
                                                                                new OptionDefString("key_file", "Private key file", null, ConstFlags1),
                                                                                new OptionDefInt("listen", "Listen for incoming connections", 0, ConstFlags1, 0, 1),
                                                                                new OptionDefString("verifyhost", "Verify against a specific hostname", null, ConstFlags1),
                                                                                new OptionDefString("http_proxy", "Set proxy to tunnel through", null, ConstFlags1)
                                                                            };

        [Description("Certificate Authority database file")]
        public string ca_file { get => Options.String["ca_file"]; set => Options.String["ca_file"] = value; }

        /// <summary>
        /// Reads and writes the cafile key, not ca_file; each of the two keys has its own
        /// definition above and its own property.
        /// </summary>
        [Description("Certificate Authority database file")]
        public string cafile { get => Options.String["cafile"]; set => Options.String["cafile"] = value; }

        [Description("Verify the peer certificate")]
        [DefaultValue(0)]
        public int? tls_verify { get => Options.Int["tls_verify"]; set => Options.Int["tls_verify"] = value; }

        [Description("Certificate file")]
        public string cert_file { get => Options.String["cert_file"]; set => Options.String["cert_file"] = value; }

        [Description("Private key file")]
        public string key_file { get => Options.String["key_file"]; set => Options.String["key_file"] = value; }

        [Description("Listen for incoming connections")]
        [DefaultValue(0)]
        public int? listen { get => Options.Int["listen"]; set => Options.Int["listen"] = value; }

        [Description("Verify against a specific hostname")]
        public string verifyhost { get => Options.String["verifyhost"]; set => Options.String["verifyhost"] = value; }

        [Description("Set proxy to tunnel through")]
        public string http_proxy { get => Options.String["http_proxy"]; set => Options.String["http_proxy"] = value; }
    }
}
