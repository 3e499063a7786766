/*
 * Holds a media container's protocol, URL, format and ordered stream list, exposing that list
 * filtered by stream kind with shortcuts to the first or second stream of each kind. Each accessor
 * builds a fresh read-only copy, so callers can't add or remove streams.
 */
using System.Collections.Generic;
using System.Linq;
using Emby.Media.Model.Streams;

namespace Emby.Ffmpeg.Model.Containers
{
  public abstract class StreamContainerBase
  {
    private readonly List<StreamBase> streams;

    /// <summary>
    /// Copies the sequence, so later changes to it don't reach this container; a null argument
    /// makes ToList throw.
    /// </summary>
    protected StreamContainerBase(IEnumerable<StreamBase> streams) => this.streams = streams.ToList();

    protected StreamContainerBase() => this.streams = new List<StreamBase>();

    public string Protocol { get; set; }

    public string Url { get; set; }

    public string ContainerFormat { get; set; }

    public IReadOnlyList<StreamBase> Streams => this.streams.ToList().AsReadOnly();

    public IReadOnlyList<VideoStream> VideoStreams => this.streams.OfType<VideoStream>().ToList().AsReadOnly();

    public IReadOnlyList<AudioStream> AudioStreams => this.streams.OfType<AudioStream>().ToList().AsReadOnly();

    public IReadOnlyList<SubtitleStream> SubtitleStreams => this.streams.OfType<SubtitleStream>().ToList().AsReadOnly();

    /// <summary>
    /// Returns null when too few streams of that kind exist, e.g. one audio stream leaves
    /// AudioStream1 null.
    /// </summary>
    public VideoStream VideoStream0 => this.VideoStreams.Count > 0 ? this.VideoStreams[0] : null;

    public AudioStream AudioStream0 => this.AudioStreams.Count > 0 ? this.AudioStreams[0] : null;

    public AudioStream AudioStream1 => this.AudioStreams.Count > 1 ? this.AudioStreams[1] : null;

    public SubtitleStream SubtitleStream0 => this.SubtitleStreams.Count > 0 ? this.SubtitleStreams[0] : null;

    public SubtitleStream SubtitleStream1 => this.SubtitleStreams.Count > 1 ? this.SubtitleStreams[1] : null;

    public override string ToString()
    {
      List<string> streamStrings = this.streams.Select(StreamContainerBase.FormatStream).ToList();
      // With no streams, only this header line follows the summary.
      streamStrings.Insert(0, "  Streams:");
      string streamString = string.Join(System.Environment.NewLine, streamStrings);
      // The summary line ends with "\n", while stream lines are joined with Environment.NewLine.
      return string.Format("Protocol: {0}, Url: {1}, ContainerFormat: {2}", this.Protocol, this.Url, this.ContainerFormat) + "\n" + streamString;
    }

    private static string FormatStream(StreamBase stream) => string.Format("    #{0}: {1} - {2}", stream.Index, stream.StreamType, stream.CodecName);
  }
}
