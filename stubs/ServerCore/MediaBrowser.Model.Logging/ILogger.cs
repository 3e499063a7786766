// Stand-in for the server core: the logger that the core hands to its parts.
using System;

namespace MediaBrowser.Model.Logging
{
    public interface ILogger
    {
        void Info(string message, params object[] paramList);

        void Debug(string message, params object[] paramList);

        void Warn(string message, params object[] paramList);

        void Error(string message, params object[] paramList);

        void ErrorException(string message, Exception exception, params object[] paramList);

        void Fatal(string message, params object[] paramList);

        void FatalException(string message, Exception exception, params object[] paramList);
    }
}
