using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Options.Enums
{
    /// <summary>
    /// When for a specific channel more streams are available and we can't combine them, we apply one of these rules to pick which one to.
    /// </summary>
    public enum IptvStreamSelectionStrategy
    {
        /// <summary>
        /// Use the highest resolution
        /// </summary>
        [Description("Highest resolution")]
        HighestResolution,

        /// <summary>
        /// Use the lowest resolution
        /// </summary>
        [Description("Lowest resolution")]
        LowestResolution,

        /// <summary>
        /// Use the highest bit rate
        /// </summary>
        [Description("Highest bit rate")]
        HighestBitrate,

        /// <summary>
        /// Use the lowest bit rate
        /// </summary>
        [Description("Lowest bit rate")]
        LowestBitrate
    }
}
