/*
 * Settings for burning a text subtitle into the video: source path or stream index, character
 * encoding, fonts, style and timestamp shift.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.Processing;

public class SubtitleBurnInDemand : ProcessingDemandBase
{
    public string? CharEncoding { get; set; }

    public string? FontsDir { get; set; }

    public string? ForceStyle { get; set; }

    public int InternalIndexInSubtitleStreams { get; set; }

    public bool IsExternal { get; set; }

    public string? SetPtsExpression { get; set; }

    public string? SubtitlePath { get; set; }
}
