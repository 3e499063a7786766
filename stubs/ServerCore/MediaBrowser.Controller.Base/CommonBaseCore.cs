// Stand-in for the server core: base of a part's classes that use the core's services, localized texts and logging.
using System;
using System.Runtime.CompilerServices;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace MediaBrowser.Controller.Base
{
    public abstract class CommonBaseCore
    {
        private readonly IServiceRoot serviceRoot;
        private readonly ILogger logger;

        protected CommonBaseCore(IServiceRoot serviceRoot, ILogger logger)
        {
            this.serviceRoot = serviceRoot;
            this.logger = logger;
        }

        /// <summary>Without a name, the logger is named after the runtime type.</summary>
        protected CommonBaseCore(IServiceRoot serviceRoot, string logName = null)
        {
            this.serviceRoot = serviceRoot;
            logger = serviceRoot.GetService<ILogManager>().GetLogger(string.IsNullOrEmpty(logName) ? GetType().Name : logName);
        }

        public IServiceRoot ServiceRoot => serviceRoot;

        protected T GetService<T>() => serviceRoot.GetService<T>();

        /// <summary>The server's translation of the text, or the text itself when there is none.</summary>
        protected string GetLocalizedString(string resourceKey)
        {
            return GetService<ILocalizationManager>()?.GetLocalizedString(resourceKey) ?? resourceKey;
        }

        /// <summary>Builds (does not throw) an exception with the localized message, {0} to {5} filled from p1 to p6.</summary>
        protected Exception GetEx(string messageResourceKey, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, [CallerMemberName] string callerMemberName = null)
        {
            return new Exception(Format(GetLocalizedString(messageResourceKey), p1, p2, p3, p4, p5, p6));
        }

        protected void LogWarning(string message, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, [CallerMemberName] string callerMemberName = null)
        {
            logger.Warn($"{GetType().Name}.{callerMemberName}: {Format(message, p1, p2, p3, p4, p5, p6)}");
        }

        protected void LogException(Exception ex, string message = null, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, [CallerMemberName] string callerMemberName = null)
        {
            logger.ErrorException($"{GetType().Name}.{callerMemberName}: {Format(message, p1, p2, p3, p4, p5, p6)}", ex);
        }

        /// <summary>A text that does not format (a stray brace) stays as it is.</summary>
        private static string Format(string text, params object[] args)
        {
            try
            {
                return string.Format(text ?? string.Empty, args);
            }
            catch (FormatException)
            {
                return text;
            }
        }
    }
}
