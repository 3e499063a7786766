// Stand-in for the client app: the base of plug-in objects, giving them the service root and logging.
using System;
using Emby.Client.Model.Services.Logging;

namespace Emby.Client.Model.Services
{
    public abstract class CommonBase
    {
        protected CommonBase(IServiceRoot serviceRoot)
        {
            ServiceRoot = serviceRoot;
        }

        public IServiceRoot ServiceRoot { get; }

        public T GetService<T>()
        {
            return ServiceRoot.GetService<T>();
        }

        public ILogger GetLogger()
        {
            return GetService<ILogger>();
        }

        protected void LogException(Exception ex, string message = null)
        {
            GetLogger().Log(LogSeverity.Error, (message == null ? string.Empty : message + ": ") + ex);
        }

        protected void LogError(string message)
        {
            GetLogger().Log(LogSeverity.Error, message);
        }

        protected void DebugLog(string format, params object[] args)
        {
            GetLogger().Log(LogSeverity.Debug, args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
