/*
 * Receives telemetry as either an error string or a LogEventInfo entry.
 */
namespace Emby.TV.TsProcessor.TsAnalysis.Telemetry;

public interface ITelemetryLogger
{
    void Error(string s);
    void Log(LogEventInfo lei);
}
