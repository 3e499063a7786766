// Stand-in for the server core: loggers that write their lines to one writer (the console by default).
using System;
using System.IO;

namespace MediaBrowser.Model.Logging
{
    public class LogManager : ILogManager
    {
        private readonly TextWriter _writer;

        public LogManager(TextWriter writer = null)
        {
            _writer = writer ?? Console.Error;
        }

        public ILogger GetLogger(string name) => new Logger(name, _writer);
    }
}
