namespace Emby.LiveTV.TunerHosts
{
    /// <summary>
    /// Event is 0, so the default value is Event, not VOD.
    /// </summary>
    public enum HlsStreamType
    {
        /// <summary>
        /// The event
        /// </summary>
        Event,

        /// <summary>
        /// The vod
        /// </summary>
        VOD
    }
}
