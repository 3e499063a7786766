using System.Collections.Generic;
using System.Linq;
using MediaBrowser.Model.Entities;

namespace Emby.Server.MediaEncoding.Encoder.Demands;

/// <summary>
/// The demands result.
/// </summary>
public sealed class DemandsResult : Dictionary<int, DemandsList>
{
    /// <summary>
    /// Gets a list of the subtitle demands lists.
    /// If a dumux is delegated to FFmpeg the return will be the consolidated demands,
    /// else it will be all subtitles plus their demands.
    /// </summary>
    public IReadOnlyCollection<DemandsList> SubtitleDemandsLists => Values.Where(e => e.Stream.StreamType == MediaStreamType.Subtitle).ToList().AsReadOnly();

    /// <summary>
    /// Gets the video demands list.
    /// </summary>
    public DemandsList? VideoDemandsList => Values.FirstOrDefault(e => e.Stream.StreamType == MediaStreamType.Video);

    /// <summary>
    /// Adds a demands list to the result.
    /// </summary>
    /// <param name="demandsList">The demand list.</param>
    public void Add(DemandsList? demandsList)
    {
        // Null lists are ignored. Lists are keyed by stream index, so two streams with the same
        // Index make Dictionary.Add throw. GetSubtitleDemandsList also matches by index alone,
        // whatever the stream type.
        if (demandsList is not null)
        {
            Add(demandsList.Stream.Index, demandsList);
        }
    }

    /// <summary>
    /// Gets a the subtitle demands list.
    /// If a dumux is delegated to FFmpeg the return will be the consolidated demands,
    /// else it will be a subtitle plus their demands.
    /// </summary>
    /// <param name="streamIndex">The stream index to look for.</param>
    /// <returns>The requested subtitle demands list.</returns>
    public DemandsList? GetSubtitleDemandsList(int streamIndex) => Values.FirstOrDefault(e => e.Stream.Index == streamIndex);
}
