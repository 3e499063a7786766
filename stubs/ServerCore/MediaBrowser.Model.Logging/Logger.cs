// Stand-in for the server core: a named logger writing "time level name: message" lines.
using System;
using System.Globalization;
using System.IO;

namespace MediaBrowser.Model.Logging
{
    public class Logger : ILogger
    {
        private readonly string _name;
        private readonly TextWriter _writer;

        public Logger(string name, TextWriter writer)
        {
            _name = name;
            _writer = writer;
        }

        public void Info(string message, params object[] paramList) => Write("Info", message, paramList);

        public void Debug(string message, params object[] paramList) => Write("Debug", message, paramList);

        public void Warn(string message, params object[] paramList) => Write("Warn", message, paramList);

        public void Error(string message, params object[] paramList) => Write("Error", message, paramList);

        public void ErrorException(string message, Exception exception, params object[] paramList) => Write("Error", Format(message, paramList) + Environment.NewLine + exception, null);

        public void Fatal(string message, params object[] paramList) => Write("Fatal", message, paramList);

        public void FatalException(string message, Exception exception, params object[] paramList) => Write("Fatal", Format(message, paramList) + Environment.NewLine + exception, null);

        private void Write(string level, string message, object[] paramList)
        {
            lock (_writer)
            {
                _writer.WriteLine("{0:u} {1} {2}: {3}", DateTime.UtcNow, level, _name, Format(message, paramList));
            }
        }

        private static string Format(string message, object[] paramList) =>
            paramList == null || paramList.Length == 0 ? message : string.Format(CultureInfo.InvariantCulture, message, paramList);
    }
}
