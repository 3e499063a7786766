using System;
using System.Globalization;

namespace Emby.TV.Dtv.Hls.PlayLists.Entries
{
  /// <summary>
  /// Represents a HLS playlist entry describing a variant stream.
  /// </summary>
  public class PlaylistEntryVariant : PlaylistEntryBase
  {
    #region Constructors

    /// <summary>
    /// Create a new instance of the PlaylistEntryVariant class.
    /// </summary>
    /// <param name="baseUri">Base URI that is associated to the playlist hosting this variant.</param>
    public PlaylistEntryVariant(string baseUri)
    {
      // BaseUri is fixed at construction and is used only by GetFullUri to resolve relative URIs.
      BaseUri = baseUri;
    }

    #endregion

    #region Members

    /// <summary>
    /// Gets or sets an estimated bandwidth in bits/sec.
    /// </summary>
    public uint Bandwidth { get; set; }

    /// <summary>
    /// Gets or sets an estimated average bandwidth in bits/sec.
    /// </summary>
    public uint AverageBandwidth { get; set; }

    /// <summary>
    /// Gets or sets a horizontal displaying resolution in pixels.
    /// </summary>
    public int Width { get; set; }

    /// <summary>
    /// Gets or sets a vertical displaying resolution in pixels.
    /// </summary>
    public int Height { get; set; }

    /// <summary>
    /// Gets or sets a maximum frame rate (millisecs per second).
    /// </summary>
    public int FrameRate { get; set; }

    /// <summary>
    /// Gets or sets the MIME audio/video codecs used.
    /// </summary>
    public string Codecs { get; set; }

    /// <summary>
    /// Gets or sets the video range (SDR/PQ/HLG)
    /// </summary>
    public string VideoRange { get; set; }

    /// <summary>
    /// Gets or sets the video PID to use.
    /// </summary>
    public string Video { get; set; }

    /// <summary>
    /// Gets or sets the audio PID to use.
    /// </summary>
    public string Audio { get; set; }

    /// <summary>
    /// Gets or sets the subtiles PID to use.
    /// </summary>
    public string Subtitles { get; set; }

    /// <summary>
    /// Gets or sets the closed captions data.
    /// </summary>
    public string ClosedCaptions { get; set; }

    /// <summary>
    /// Gets or sets the HDCP level.
    /// </summary>
    public string Hdcp { get; set; }

    /// <summary>
    /// Gets the base URI that is associated to the playlist hosting this variant.
    /// </summary>
    public string BaseUri { get; }

    #endregion

    #region Methods

    /// <summary>
    /// Retrieves the absolute stream URI.
    /// </summary>
    /// <returns>Absolute stream URI.</returns>
    public string GetFullUri()
    {
      // Scan uri for protocol seperator -> absolute uri
      var p = 0;
      for (; p < Uri.Length && char.IsLetter(Uri[p]); ++p)
      {
      }

      if (p > 0 && p < Uri.Length && Uri[p] == ':')
        return Uri;

      // Remove the path from the base uri for absolute paths
      // on remote hosts
      if (Uri.StartsWith("/"))
      {
        p = BaseUri.IndexOf('/', 10);
        var origin = BaseUri;
        if (p > 0)
          origin = origin.Substring(0, p);

        return origin + Uri;
      }

      // Remove base slash or variant slash for concatenation
      if (BaseUri.EndsWith("/") && Uri.StartsWith("/"))
        return BaseUri + Uri.Substring(1);

      return BaseUri + Uri;
    }

    /// <summary>
    /// Gets a text representation of this object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
      var description = Title;
      if (string.IsNullOrEmpty(description))
      {
        description = Uri;
      }

      if (string.IsNullOrEmpty(description))
      {
        description = "unknown URI";
      }

      if (Width > 0 || Height > 0)
      {
        description += string.Format(", {0}x{1}", Width, Height);
      }

      if (Bandwidth > 0)
      {
        // The peak Bandwidth is shown when it is known; AverageBandwidth is shown only when the
        // peak is 0.
        description += string.Format(", {0:D} b/s", Bandwidth);
      }
      else if (AverageBandwidth > 0)
      {
        description += string.Format(", {0:D} b/s", AverageBandwidth);
      }

      if (FrameRate > 0)
      {
        // FrameRate is in thousandths, so 29970 prints as "29.970 fps". The invariant culture
        // keeps the '.' decimal point.
        description += string.Format(CultureInfo.InvariantCulture, ", {0:F3} fps", (FrameRate / 1000.0));
      }

      return description;
    }

    #endregion
  }
}
