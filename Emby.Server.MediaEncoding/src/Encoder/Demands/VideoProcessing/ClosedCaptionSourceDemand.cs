/*
 * Holds a closed-caption source's caption type and its realtime-mode and classic-display-style
 * switches, copied from subtitle options.
 */
using Emby.Media.Model.Enums;

namespace Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing;

public sealed class ClosedCaptionSourceDemand : VideoProcessingDemandBase
{
    public ClosedCaptionType ClosedCaptionType { get; set; }

    public bool DisableRealtimeMode { get; set; }

    public bool UseClassicDisplayStyle { get; set; }
}
