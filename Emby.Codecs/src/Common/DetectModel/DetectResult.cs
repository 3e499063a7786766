/*
 * Top-level shape of the JSON that DetectRunner deserializes from ffdetect output: the program
 * version, detected devices, an error and log entries.
 */
using Emby.Codecs.Common.DetectModel;

namespace Emby.Codecs.Common.DetectModel;

public class DetectResult
{
    public ProgramVersion? ProgramVersion { get; set; }
    public Device[]? Devices { get; set; }
    public Error? Error { get; set; }
    public LogEntry[]? Log { get; set; }
}
