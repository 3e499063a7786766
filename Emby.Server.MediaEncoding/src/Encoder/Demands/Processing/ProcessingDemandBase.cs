/*
 * Common base for video processing demands, deriving from the transcoding demand base.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.Processing;

public class ProcessingDemandBase : TranscodingDemandBase;
