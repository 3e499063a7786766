/*
 * Logger that forwards every message to a main logger and also collects each formatted line as a
 * string element of a JSON array, which GetJsonString returns. Info and Warn reach the main logger
 * at Debug level, while Error, Fatal and the exception methods keep their levels. The collected
 * JSON keeps the original severities.
 */
using System.Globalization;
using System.Text;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;

namespace Emby.Codecs.Dxva.Detection;

public class DetectionLogger : ILogger
{
    private readonly ILogger mainLogger;
    private readonly IJsonSerializer jsonSerializer;
    private readonly StringBuilder sb;

    public DetectionLogger(ILogger mainLogger, IJsonSerializer jsonSerializer)
    {
        this.sb = new StringBuilder();
        this.mainLogger = mainLogger;
        this.jsonSerializer = jsonSerializer;
        // The array opens with a serialized "Detection Log" element, so every later entry can be
        // prefixed with a comma.
        sb.AppendLine("[");
        sb.Append(jsonSerializer.SerializeToString("Detection Log"));
    }

    public void Info(string message, params object[] paramList)
    {
        mainLogger.Debug(message, paramList);
        Log(LogSeverity.Info, message, paramList);
    }

    public void Error(string message, params object[] paramList)
    {
        mainLogger.Error(message, paramList);
        Log(LogSeverity.Error, message, paramList);
    }

    public void Warn(string message, params object[] paramList)
    {
        mainLogger.Debug(message, paramList);
        Log(LogSeverity.Warn, message, paramList);
    }

    public void Debug(string message, params object[] paramList)
    {
        mainLogger.Debug(message, paramList);
        Log(LogSeverity.Debug, message, paramList);
    }

    public void Fatal(string message, params object[] paramList)
    {
        mainLogger.Fatal(message, paramList);
        Log(LogSeverity.Fatal, message, paramList);
    }

    public void FatalException(string message, Exception exception, params object[] paramList)
    {
        mainLogger.FatalException(message, exception, paramList);
        // The message is formatted with its arguments first, and the exception text follows on a
        // new line within the same JSON element.
        LogMultiline(string.Format(CultureInfo.InvariantCulture, message, paramList), LogSeverity.Fatal,
            exception.ToString());
    }

    public void ErrorException(string message, Exception exception, params object[] paramList)
    {
        mainLogger.ErrorException(message, exception, paramList);
        LogMultiline(string.Format(CultureInfo.InvariantCulture, message, paramList), LogSeverity.Error,
            exception.ToString());
    }

    public void LogMultiline(string message, LogSeverity severity, StringBuilder additionalContent)
    {
        LogMultiline(message, severity, additionalContent.ToString());
    }

    private void LogMultiline(string message, LogSeverity severity, string additionalContent)
    {
        // Passing the message and the extra text as arguments of a fixed two-line pattern keeps
        // braces inside them from being read as format items.
        Log(severity, "{0}\n{1}", message, additionalContent);
    }

    /// <summary>
    /// Pads severity plus colon to seven characters, so Log(Warn, "x {0}", 5) produces "Warn:   x
    /// 5".
    /// </summary>
    private const string Format = "{0,-7} {1}";


    public void Log(LogSeverity severity, string message, params object[] paramList)
    {
        var msg = string.Format(CultureInfo.InvariantCulture, message, paramList);
        var line = string.Format(CultureInfo.InvariantCulture, Format, severity + ":", msg);

        // Each line is appended as a further JSON string after a comma, and the array stays open
        // until GetJsonString.
        sb.AppendLine(",");
        sb.Append(jsonSerializer.SerializeToString(line));
    }

    public string? GetJsonString()
    {
        // Closes the array only on the returned copy, so more entries can still be logged and a
        // later call returns them too.
        return sb?.ToString() + "\n]\n";
    }

    public void Log(LogSeverity severity, ReadOnlyMemory<char> message)
    {
        // The ReadOnlyMemory overloads pass the text as an argument to "{0}", so any braces in it
        // are kept literally.
        Log(severity, "{0}", message.ToString());
    }

    public void Error(ReadOnlyMemory<char> message)
    {
        Error("{0}", message.ToString());
    }

    public void Warn(ReadOnlyMemory<char> message)
    {
        Warn("{0}", message.ToString());
    }

    public void Info(ReadOnlyMemory<char> message)
    {
        Info("{0}", message.ToString());
    }

    public void Debug(ReadOnlyMemory<char> message)
    {
        Debug("{0}", message.ToString());
    }
}
