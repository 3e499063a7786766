using Emby.TV.TsProcessor.Decoding.EventArgs;

namespace Emby.TV.TsProcessor.TsAnalysis.Metrics;

/// <summary>
/// Event handler for discontinuity
/// </summary>
public delegate void DiscontinuityDetectedEventHandler(object sender, TransportStreamEventArgs args);

/// <summary>
/// Event handler for transport errors
/// </summary>
public delegate void TransportErrorIndicatorDetectedEventHandler(object sender, TransportStreamEventArgs args);
