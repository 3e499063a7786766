namespace Emby.LiveTV.TunerHosts
{
    /// <summary>
    /// Exposes only a completion flag, with no way to wait for completion.
    /// </summary>
    internal interface ISegmentSourceCompletion
    {
        /// <summary>
        /// Gets a value indicating whether is complete.
        /// </summary>
        /// <value><c>true</c> if this instance is complete; otherwise, <c>false</c>.</value>
        bool IsComplete { get; }

    }
}
