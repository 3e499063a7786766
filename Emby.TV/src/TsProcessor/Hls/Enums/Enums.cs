using System.ComponentModel;

namespace Emby.TV.TsProcessor.Hls.Enums;

/// <summary>
/// Defines the different status levels for HLS segments.
/// </summary>
public enum SegmentStatus
{
    /// <summary>
    /// Segment is the next one to be built.
    /// </summary>
    [Description("Next Up")]
    NextUp,

    /// <summary>
    /// Segment is in progress and it can be accessed.
    /// The segment may be under consstruction and may not be
    /// complete.  I.E. some descriptors may not have been determined.
    /// </summary>
    [Description("In Progress")]
    InProgress,

    /// <summary>
    /// Segment is complete and can be accessed.
    /// </summary>
    [Description("Available")]
    Available,

    /// <summary>
    /// Segment has been removed from the segment hub.
    /// </summary>
    [Description("Removed")]
    Removed
}

/// <summary>
/// Defines the segment inclusion levels available when accessing the
/// HlsSegmentHub available segments list
/// </summary>
public enum HlsSegmentInclusionLevel
{
    /// <summary>
    /// Used when calling <see cref="HlsSegmentHub.AvailableSegments"/> to specify only
    /// completed segments should be accessed.
    /// </summary>
    [Description("Completed Segments")]
    Completed,

    /// <summary>
    /// Used when calling <see cref="HlsSegmentHub.AvailableSegments"/> to specify on completed
    /// and in-progress segments.
    /// </summary>
    [Description("In Progress Segments")]
    InProgress,

    /// <summary>
    /// Used when calling <see cref="HlsSegmentHub.AvailableSegments"/> to specify all segmented that
    /// are completed, in-progress and a segment being prebuilt.
    /// </summary>
    [Description("Preload Segments")]
    Preload
}

/// <summary>
/// Defines the accessor status values
/// </summary>
public enum DataAccessorStatus
{
    /// <summary>
    /// The accessors processing hasn't been started.
    /// </summary>
    [Description("Awaiting Start")]
    AwaitingStart,

    /// <summary>
    /// The accessor is in the process of recieving data.
    /// </summary>
    [Description("Writing Data")]
    WritingData,

    /// <summary>
    /// Accessor writing data has been completed.
    /// </summary>
    [Description("Complete")]
    Complete,

    /// <summary>
    /// The accessor has been disposed.
    /// </summary>
    [Description("Disposed")]
    Disposed
}

/// <summary>
/// Defines the streaming transcode modes available
/// </summary>
public enum HlsTranscodeMode
{
    /// <summary>
    /// The system will determine the transcode mode to use.
    /// </summary>
    [Description("Automatic")]
    Auto,
    /// <summary>
    /// Will always create HLS segments from broadcast streams.
    /// This is set when Pre-segmentation is to be always used.
    /// </summary>
    [Description("Always")]
    Always,
    /// <summary>
    /// Will not create HLS segments from broadcast streams.  Feature is
    /// unavailable, but the tuner will operate as a "stock" Emby Tuner.
    /// </summary>
    [Description("Never")]
    Never
}
