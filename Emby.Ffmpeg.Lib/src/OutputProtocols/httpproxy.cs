namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    using Emby.Ffmpeg.Model.Features.Protocols;
    using Emby.Ffmpeg.Model.Options.Collections;
    using System;

    /// <summary>
    /// Class httpproxy
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Protocols.OutputProtocolBase" />
    [Serializable]
    public sealed class httpproxy
          : OutputProtocolBase
    {
        /// <summary>
        /// The option key
        /// </summary>
        private const string ConstKey =
            "httpproxy";

        /// <summary>
        /// The option description
        /// </summary>
        private const String ConstDescription =
            null;

        /// <summary>
        /// The option default white list
        /// </summary>
        private static readonly String[] ConstDefaultWhiteList =
        {
        };


        /// <summary>
        /// Initializes a new instance of the <see cref="httpproxy"/> class.
        /// </summary>
        public httpproxy()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList,
                  OptionDefinitions)
        { }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions
        {
            // No options are defined, and the white list passed to the base is empty, so this
            // protocol names no other protocols to nest. The http class lists "httpproxy" among
            // its own nested protocols.
            get;
        } = new OptionDefCollection()
        {
        };
    }
}
