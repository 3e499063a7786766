using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;

using Emby.TV.Dtv.Hls.Common;
using Emby.TV.Dtv.Hls.PlayLists.Entries;
using Emby.TV.Dtv.Hls.PlayLists.Enums;
using Emby.TV.Dtv.Hls.PlayLists.Tags;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.Dtv.Model.Options.Enums;

using MediaBrowser.Model.Logging;

using Tag = Emby.TV.Dtv.Hls.PlayLists.Tags.Tag;

namespace Emby.TV.Dtv.Hls.PlayLists
{
  /// <summary>
  /// Represents a HTTP Live Streaming variant playlist.
  /// </summary>
  public class VariantPlayList : MasterPlayList
  {
    #region Member data

    /// <summary>
    /// Every item is a PlaylistEntryVariant because AddEntry rejects other types, so the typed
    /// loops and selectors below can use variant fields without casting.
    /// </summary>
    private readonly List<PlaylistEntryVariant> entries;

    #endregion

    /// <summary>
    /// Creates a new instance of the variant playlist.
    /// </summary>
    /// <param name="httpClient">HttpClient to use for http requests.</param>
    /// <param name="logger">Logger.</param>
    /// <param name="useStrictParsing">Use strict parsing rules.</param>
    public VariantPlayList(HttpClient httpClient, ILogger logger, bool useStrictParsing = false)
      : base(httpClient, logger, useStrictParsing)
    {
      entries = new List<PlaylistEntryVariant>();
    }

    /// <inheritdoc />
    public override PlayListType Type => PlayListType.VARIANT_PLAYLIST;

    #region Properties

    protected override IList Entries => entries;

    #endregion

    #region Virtual methods

    /// <inheritdoc />
    public override bool AddEntry(PlaylistEntryBase pl)
    {
      // Entries is exposed to the base class as a non-generic IList, so this check is what keeps
      // the list homogeneous; any other entry type throws instead of being added.
      if (!(pl is PlaylistEntryVariant))
        throw new InvalidOperationException("Playlist entry is not a variant entry");

      return base.AddEntry(pl);
    }

    /// <inheritdoc />
    public override string BuildTextContent()
    {
      // Returns null, not an empty string, when the playlist is invalid, so callers must check for
      // null before writing the result.
      if (!IsValid)
      {
        Logger.Error("Invalid HLS playlist content");
        return null;
      }

      var sb = new StringBuilder();
      sb.Append("#");
      sb.Append(Constants.TagNamesRev[Tag.EXTM3U]);
      sb.AppendLine();
      sb.Append("#");
      sb.Append(Constants.TagNamesRev[Tag.VERSION]);
      sb.AppendFormat(":{0:D}", Version);
      sb.AppendLine();

      foreach (var entry in entries)
      {
        // Entries without a URI are left out entirely, because every STREAM-INF line must be
        // followed by its URI line.
        if (!string.IsNullOrEmpty(entry.Uri))
        {
          // BANDWIDTH is always written, even when it is 0; the other attributes appear only when
          // they are set.
          sb.AppendFormat("#{0}:BANDWIDTH={1:D}", Constants.TagNamesRev[Tag.STREAM_INF], entry.Bandwidth);
          if (entry.AverageBandwidth > 0)
            sb.AppendFormat(",AVERAGE-BANDWIDTH={0:D}", entry.AverageBandwidth);
          // FrameRate is stored in thousandths of a frame per second, so 29970 is written as
          // 29.970. The invariant culture keeps the decimal point a '.' whatever the server locale
          // is.
          if (entry.FrameRate > 0)
            sb.AppendFormat(CultureInfo.InvariantCulture, ",FRAME-RATE={0:F3}", entry.FrameRate / 1000.0);
          if (entry.Width > 0 && entry.Height > 0)
            sb.AppendFormat(",RESOLUTION={0:D}x{1:D}", entry.Width, entry.Height);
          if (!string.IsNullOrEmpty(entry.Codecs))
            sb.AppendFormat(",CODECS=\"{0}\"", entry.Codecs);
          if (!string.IsNullOrEmpty(entry.Hdcp))
            sb.AppendFormat(",HDCP-LEVEL={0}", entry.Hdcp);
          if (!string.IsNullOrEmpty(entry.VideoRange))
            sb.AppendFormat(",VIDEO-RANGE={0}", entry.VideoRange);
          if (!string.IsNullOrEmpty(entry.Video))
            sb.AppendFormat(",VIDEO=\"{0}\"", entry.Video);
          if (!string.IsNullOrEmpty(entry.Audio))
            sb.AppendFormat(",AUDIO=\"{0}\"", entry.Audio);
          if (!string.IsNullOrEmpty(entry.Subtitles))
            sb.AppendFormat(",SUBTITLES=\"{0}\"", entry.Subtitles);
          if (!string.IsNullOrEmpty(entry.ClosedCaptions))
          {
            // Any value containing NONE, in any case, is written as the unquoted keyword NONE;
            // every other value is written as a quoted string.
            if (entry.ClosedCaptions.IndexOf("NONE", StringComparison.OrdinalIgnoreCase) != -1)
              sb.AppendFormat(",CLOSED-CAPTIONS=NONE");
            else
              sb.AppendFormat(",CLOSED-CAPTIONS=\"{0}\"", entry.ClosedCaptions);
          }

          sb.AppendLine();
          sb.AppendLine(entry.Uri);
        }
      }

      return sb.ToString();
    }

    #endregion

    #region Additional methods

    /// <summary>
    /// Selects a playlist entry (Variant), which matches the best with the given options and criteria.
    /// If no suitable playlist entry is found, the first entry will be returned as fallback.
    /// </summary>
    /// <param name="options">IPTV stream selection options.</param>
    public PlaylistEntryBase SelectEntry(IptvStreamSelectionOptions options)
    {
      // The filters run lazily and combine with AND, and ToList evaluates them once. A null limit
      // means that bound is not checked.
      var preselection = entries.AsEnumerable();

      if (options.MinRate.HasValue)
        preselection = preselection.Where(e => e.Bandwidth >= options.MinRate.Value);
      if (options.MaxRate.HasValue)
        preselection = preselection.Where(e => e.Bandwidth <= options.MaxRate.Value);

      if (options.MinWidth.HasValue)
        preselection = preselection.Where(e => e.Width >= options.MinWidth.Value);
      if (options.MinHeight.HasValue)
        preselection = preselection.Where(e => e.Height >= options.MinHeight.Value);
      if (options.MaxWidth.HasValue)
        preselection = preselection.Where(e => e.Width <= options.MaxWidth.Value);
      if (options.MaxHeight.HasValue)
        preselection = preselection.Where(e => e.Height <= options.MaxHeight.Value);

      var preselectionList = preselection.ToList();
      // If the limits exclude every variant, they are dropped rather than returning nothing, so an
      // unsatisfiable limit falls back to choosing among all variants.
      if (preselectionList.Count == 0)
      {
        // Warn and ignore restrictions
        Logger.Warn("No variant stream found matching the restriction settings ({0}). Allowing all variants.", options);
        // This is the member list itself, not a copy; it is only read below.
        preselectionList = entries;
      }

      int entryIndex;
      switch (options.SelectionStrategy)
      {
          case IptvStreamSelectionStrategy.HighestResolution:
            // Variants without a resolution score 0, so they lose under HighestResolution and win
            // under LowestResolution.
            entryIndex = preselectionList.IndexOfMax(e => e.Width * e.Height);
            break;

          case IptvStreamSelectionStrategy.LowestResolution:
            entryIndex = preselectionList.IndexOfMin(e => e.Width * e.Height);
            break;

          case IptvStreamSelectionStrategy.HighestBitrate:
            entryIndex = preselectionList.IndexOfMax(e => e.Bandwidth);
            break;

          case IptvStreamSelectionStrategy.LowestBitrate:
            entryIndex = preselectionList.IndexOfMin(e => e.Bandwidth);
            break;

          default:
            // An unknown strategy throws rather than falling back to a default choice.
            throw new InvalidEnumArgumentException("SelectionStrategy");
      }

      Logger.Info("Selected variant stream '{0}' based on select-options: {1}", preselectionList[entryIndex], options);
      return preselectionList[entryIndex];
    }

    /// <summary>
    /// Selects a playlist entry (Variant) by its stream URI.
    /// </summary>
    /// <param name="variantUri">The variant stream uri to search for.</param>
    public PlaylistEntryBase SelectEntryByVariantUrl(string variantUri)
    {
      // The match is an exact, case-sensitive comparison against Uri as stored, not against
      // GetFullUri, so a relative entry is not found by its absolute address. Returns null when
      // nothing matches.
      var entry = entries.FirstOrDefault(e => e.Uri == variantUri);
      if (entry == null)
      {
        Logger.Warn("No variant stream found matching the specified uri ({0}).", variantUri);
      }

      return entry;
    }

    /// <summary>
    /// Selects the playlist entry with highest bitrate.
    /// </summary>
    /// <returns>Index of selected playlist entry.</returns>
    public int SelectEntryHighestBitRate()
    {
      // Returns an index into the full entry list, not the entry itself, and no rate or size
      // limits are applied.
      return entries.IndexOfMax(e => e.Bandwidth);
    }

    /// <summary>
    /// Selects the playlist entry with highest resolution (width * height).
    /// </summary>
    /// <returns>Index of selected playlist entry.</returns>
    public int SelectEntryHighestResolution()
    {
      return entries.IndexOfMax(e => e.Width * e.Height);
    }

    /// <summary>
    /// Selects the playlist entry with lowest bitrate.
    /// </summary>
    /// <returns>Index of selected playlist entry.</returns>
    public int SelectEntryLowestBitRate()
    {
      return entries.IndexOfMin(e => e.Bandwidth);
    }

    /// <summary>
    /// Selects the playlist entry with lowest resolution (width * height).
    /// </summary>
    /// <returns>Index of selected playlist entry.</returns>
    public int SelectEntryLowestResolution()
    {
      return entries.IndexOfMin(e => e.Width * e.Height);
    }

    #endregion

    #region Protected methods

    protected override PlaylistEntryBase CreateNewEntry()
    {
      // UrlBase is passed down so that GetFullUri can resolve relative variant URIs against this
      // playlist's location.
      return new PlaylistEntryVariant(UrlBase);
    }

    protected override void ToStringCore(StringBuilder sb)
    {
      sb.AppendFormat(", {0:D} variant playlists", entries.Count);
    }

    #endregion
  }
}
