using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Iptv.Enums
{
    /// <summary>
    /// The different iptv source types that help the IPTV branch identify the specific type of playlist
    /// </summary>
    [TypeConverter(typeof(Tuning.TypeConverters.EnumDescriptionTypeConverter))]
    public enum IptvSourceType
    {
        /// <summary>
        /// Unknown is 0. Only M3U and HlsUnknownVariants are labelled "not analyzed" in their
        /// Description.
        /// </summary>
        [Description("Unknown")]Unknown,
        [Description("M3U (not analyzed)")]M3U,
        [Description("HLS LIVE")]HlsLive,
        [Description("HLS LIVE Variants")]HlsLiveVariants,
        [Description("HLS Variants (not analyzed)")]HlsUnknownVariants,
        [Description("HLS VOD")]HlsVod,
        [Description("HLS VOD Variants")]HlsVodVariants,
        [Description("MPEGTS")]Ts,
        [Description("Static File")]StaticFile
    }
}
