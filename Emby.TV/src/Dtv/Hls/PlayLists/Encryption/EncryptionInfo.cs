namespace Emby.TV.Dtv.Hls.PlayLists.Encryption
{
  /// <summary>
  /// Encryption details contained in the playlist.
  /// </summary>
  public class EncryptionInfo
  {
    #region Constructors

    /// <summary>
    /// Creates a new instance of the EncryptionInfo class.
    /// </summary>
    public EncryptionInfo()
    {
    }

    #endregion

    #region Members

    /// <summary>
    /// Gets or sets the encryption method.
    /// </summary>
    public EncryptionMethod Method { get; set; }

    /// <summary>
    /// Gets or sets the URI where to retrieve the key data.
    /// </summary>
    public string Uri { get; set; }

    /// <summary>
    /// Kept as text exactly as stored; no conversion to bytes happens here.
    /// </summary>
    public string IV { get; set; }

    /// <summary>
    /// Stored as given and never interpreted by this class, like KeyFormatVersions below.
    /// </summary>
    public string KeyFormat { get; set; }

    public string KeyFormatVersions { get; set; }

    /// <summary>
    /// Gets or sets the key.
    /// </summary>
    public byte[] Key { get; set; }

    #endregion
  }
}
