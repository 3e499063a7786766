using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    /// <summary>
    /// The <i>icecast</i> output protocol.
    /// </summary>
    [Serializable]
    public sealed class icecast : OutputProtocolBase
    {
        /// <summary>
        /// Every option definition in this class is built with this flag, so changing it changes
        /// all ten options at once. Because it is a const, it is fixed at compile time, and the
        /// static OptionDefinitions initializer can use it wherever it is declared. The string
        /// options declare no default. Each bool option states its default twice, as false and as
        /// the text "False". Its property repeats that default in a DefaultValue attribute, so all
        /// three must change together.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// Must stay equal to the "icecast" literal that the constructor passes to the base.
        /// Nothing in the compiler links the two, so renaming the protocol means changing both.
        /// </summary>
        const string ConstKey = "icecast";
        /// <summary>
        /// Kept null to match the null description the constructor passes to the base.
        /// </summary>
        const string ConstDescription = null;

        /// <summary>
        /// Empty default whitelist for the base. Because it is static, every icecast instance hands
        /// the same array reference to the base rather than a fresh one.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList =
        {
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="icecast"/> class.
        /// </summary>
        public icecast() : base(
            "icecast",
            null,
            ConstDefaultWhiteList,
            OptionDefinitions
        )
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString(
                key: "ice_genre",
                description: "set stream genre",
                flags: ConstFlags1
            ),
            new OptionDefString(
                key: "ice_name",
                description: "set stream description",
                flags: ConstFlags1
            ),
            new OptionDefString(
                key: "ice_description",
                description: "set stream description",
                flags: ConstFlags1
            ),
            new OptionDefString(
                key: "ice_url",
                description: "set stream website",
                flags: ConstFlags1
            ),
            new OptionDefBool(
                "ice_public",
                "set if stream is public",
                false,
                "False",
                ConstFlags1
            ),
            new OptionDefString(
                key: "user_agent",
                description: "override User-Agent header",
                flags: ConstFlags1
            ),
            new OptionDefString(
                key: "password",
                description: "set password",
                flags: ConstFlags1
            ),
            new OptionDefString(
                key: "content_type",
                description: "set content-type, MUST be set if not audio/mpeg",
                flags: ConstFlags1
            ),
            new OptionDefBool(
                "legacy_icecast",
                "use legacy SOURCE method, for Icecast < v2.4",
                false,
                "False",
                ConstFlags1
            ),
            new OptionDefBool(
                "tls",
                "use a TLS connection",
                false,
                "False",
                ConstFlags1
            )
        };


        /// <summary>
        /// Gets or sets the value for ice_genre option.
        /// <summary>
        /// <value>
        /// Genre of the stream.
        /// </value>
        /// <remarks>
        /// Set stream genre.
        /// </remarks>
        [Description("Set stream genre")]
        public string ice_genre { get => Options.String["ice_genre"]; set => Options.String["ice_genre"] = value; }

        /// <summary>
        /// Gets or sets the value for ice_name option.
        /// <summary>
        /// <value>
        /// Name of the stream.
        /// </value>
        /// <remarks>
        /// Set stream description.
        /// </remarks>
        [Description("Set stream description")]
        public string ice_name { get => Options.String["ice_name"]; set => Options.String["ice_name"] = value; }

        /// <summary>
        /// Gets or sets the value for ice_description option.
        /// <summary>
        /// <value>
        /// Description of the stream.
        /// </value>
        /// <remarks>
        /// Set stream description.
        /// </remarks>
        [Description("Set stream description")]
        public string ice_description { get => Options.String["ice_description"]; set => Options.String["ice_description"] = value; }

        /// <summary>
        /// Gets or sets the value for ice_url option.
        /// <summary>
        /// <value>
        /// URL pointing to the stream website.
        /// </value>
        /// <remarks>
        /// Set stream website.
        /// </remarks>
        [Description("Set stream website")]
        public string ice_url { get => Options.String["ice_url"]; set => Options.String["ice_url"] = value; }

        /// <summary>
        /// Gets or sets the value for ice_public option.
        /// <summary>
        /// <value>
        /// If the stream is advertised on a public or private directory.
        /// </value>
        /// <remarks>
        /// Set if stream is public (the default is False).
        /// </remarks>
        [Description("Set if stream is public")]
        [DefaultValue(false)]
        public bool? ice_public { get => Options.Bool["ice_public"]; set => Options.Bool["ice_public"] = value; }

        /// <summary>
        /// Gets or sets the value for user_agent option.
        /// <summary>
        /// <value>
        /// The user agent.
        /// </value>
        /// <remarks>
        /// Override User-Agent header.
        /// </remarks>
        [Description("Override User-Agent header")]
        public string user_agent { get => Options.String["user_agent"]; set => Options.String["user_agent"] = value; }

        /// <summary>
        /// Gets or sets the value for password option.
        /// <summary>
        /// <value>
        /// The password.
        /// </value>
        /// <remarks>
        /// Set password.
        /// </remarks>
        [Description("Set password")]
        public string password { get => Options.String["password"]; set => Options.String["password"] = value; }

        /// <summary>
        /// Gets or sets the value for content_type option.
        /// <summary>
        /// <value>
        /// The content-type.
        /// </value>
        /// <remarks>
        /// Set content-type, MUST be set if not audio/mpeg.
        /// </remarks>
        [Description("Set content-type, MUST be set if not audio/mpeg")]
        public string content_type { get => Options.String["content_type"]; set => Options.String["content_type"] = value; }

        /// <summary>
        /// Gets or sets the value for legacy_icecast option.
        /// <summary>
        /// <value>
        /// If the server should use the old SOURCE method.
        /// </value>
        /// <remarks>
        /// Use legacy SOURCE method, for Icecast &lt; v2.4 (the default is False).
        /// </remarks>
        [Description("Use legacy SOURCE method, for Icecast < v2.4")]
        [DefaultValue(false)]
        public bool? legacy_icecast { get => Options.Bool["legacy_icecast"]; set => Options.Bool["legacy_icecast"] = value; }

        /// <summary>
        /// Gets or sets the value for tls option.
        /// <summary>
        /// <value>
        /// If a TLS connection should be used.
        /// </value>
        /// <remarks>
        /// Use a TLS connection (the default is False).
        /// </remarks>
        [Description("Use a TLS connection")]
        [DefaultValue(false)]
        public bool? tls { get => Options.Bool["tls"]; set => Options.Bool["tls"] = value; }
    }
}
