/*
 * Implements ILogger by writing each message to standard output, with every severity going to the
 * same console stream. Only the message text is printed; the exception and severity arguments are
 * never written.
 */
using Patterns.Logging;
using System;
using System.Text;

namespace Emby.XmlTv.Entities
{
    public class ConsoleLogger : ILogger
    {
        public void Info(string message, params object[] paramList)
        {
            // Console.WriteLine treats message as a composite format string, so placeholders like
            // {0} are filled from paramList, and an unmatched brace throws FormatException.
            Console.WriteLine(message, paramList);
        }

        public void Error(string message, params object[] paramList)
        {
            Console.WriteLine(message, paramList);
        }

        public void Warn(string message, params object[] paramList)
        {
            Console.WriteLine(message, paramList);
        }

        public void Debug(string message, params object[] paramList)
        {
            Console.WriteLine(message, paramList);
        }

        public void Fatal(string message, params object[] paramList)
        {
            Console.WriteLine(message, paramList);
        }

        public void FatalException(string message, Exception exception, params object[] paramList)
        {
            Console.WriteLine(message, paramList);
        }

        public void ErrorException(string message, Exception exception, params object[] paramList)
        {
            Console.WriteLine(message, paramList);
        }

        public void LogMultiline(string message, LogSeverity severity, StringBuilder additionalContent)
        {
            // Only message is printed; the additionalContent builder is not written.
            Console.WriteLine(message);
        }

        public void Log(LogSeverity severity, string message, params object[] paramList)
        {
            // paramList is not passed here, so any {0}-style placeholders in message appear
            // literally.
            Console.WriteLine(message);
        }
    }
}
