namespace Emby.TV.Dtv.Hls.PlayLists.Entries
{
  /// <summary>
  /// Represents a HLS playlist entry.
  /// </summary>
  public class PlaylistEntry : PlaylistEntryBase
  {
    #region Constructors

    /// <summary>
    /// Create a new instance of the PlaylistEntry class.
    /// </summary>
    public PlaylistEntry()
    { }

    /// <summary>
    /// Creates a new instance of the PlaylistEntry class
    /// by cloning the specified source.
    /// </summary>
    /// <param name="src">Instance to clone.</param>
    public PlaylistEntry(PlaylistEntryBase src)
      : base(src)
    { }

    #endregion
  }
}
