/*
 * Marker demand: its presence alone asks for deinterlacing.
 */
namespace Emby.Server.MediaEncoding.Encoder.Demands.Processing;

public class DeinterlaceDemand : ProcessingDemandBase;
