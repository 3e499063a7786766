/*
 * Base for objects that work against a service root and need logging and localized messages. The
 * logger is either passed in or fetched from the root's LogManager under a name, by default the
 * runtime type name. Message keys are looked up in the localization manager first, and in the
 * subclass's ResourceManager when the key comes back unchanged. GetEx turns such a message into a
 * DtvUserException with a help link built from type, caller and key. Every logging helper formats
 * up to six arguments, swallows format errors and prefixes the line with type name, calling method
 * and optional instance info.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using MediaBrowser.Model.System;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.Logging;

namespace Emby.TV.Dtv.Model.Base
{
    /// <summary>
    /// A base class for most (probably all TV Services) creatable object instances, which need access to the main-service provider, which provides services to the object instances of this TV-Services. This class also provides access to the logging service.
    /// </summary>
    public abstract class CommonBaseCore
    {
        #region Protected fields

        /// <summary>
        /// Logger shared by every logging helper; set once in a constructor.
        /// </summary>
        protected readonly ILogger om;
        readonly IServiceRoot serviceRoot;
        /// <summary>
        /// Filled lazily on first access of LocalizationManager.
        /// </summary>
        ILocalizationManager localizationManager;

        #endregion

        /// <summary>
        /// Second lookup source for keys the localization manager does not know; CommonBase
        /// supplies a PassThroughResourceManager, which returns the key itself.
        /// </summary>
        protected abstract System.Resources.ResourceManager ResourceManager { get; }

        protected CommonBaseCore(IServiceRoot serviceRoot, ILogger logger)
        {
            this.serviceRoot = serviceRoot;
            om = logger;
        }

        /// <summary>
        /// Without a logName, the runtime type's name is used, so each subclass logs under its own
        /// name; serviceRoot and its LogManager are dereferenced here.
        /// </summary>
        protected CommonBaseCore(IServiceRoot serviceRoot, string logName = null)
        {
            this.serviceRoot = serviceRoot;
            if (string.IsNullOrEmpty(logName))
                logName = GetType().Name;

            om = serviceRoot.LogManager.GetLogger(logName);
        }

        #region Properties

        /// <summary>
        /// Resolved from the service root on first use; while GetService returns null, the lookup
        /// repeats on every access.
        /// </summary>
        protected ILocalizationManager LocalizationManager => localizationManager ??= GetService<ILocalizationManager>();

        public IServiceRoot ServiceRoot => serviceRoot;

        #endregion

        #region Local services

        /// <summary>
        /// Delegates to the service root; nothing is cached here.
        /// </summary>
        protected T GetService<T>() where T : class => serviceRoot.GetService<T>();

        #endregion

        #region Local services

        protected ILogger GetLogger() => om;

        #endregion

        #region Overridable "Extensions"

        /// <summary>
        /// Subclasses return a non-null value to have it shown in brackets after the type and
        /// method name in every log line.
        /// </summary>
        protected virtual string GetInstanceInfo() => null;

        #endregion

        #region Tracing

        protected virtual DtvUserException GetEx(string messageResourceKey, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null)
        {
            // Example: key "ScanFailed" raised from method Start of type Emby.TV.Foo gives
            // "dtverr:Emby.TV.Foo.Start.ScanFailed".
            var helpLink = $"dtverr:{GetType().FullName}.{callerMemberName}.{messageResourceKey}";
            var resourceString = LocalizationManager.GetLocalizedString(messageResourceKey);
            // A result equal to the key is taken to mean the localization manager has no entry, so
            // ResourceManager is asked next; the key is kept if it returns null.
            if (resourceString == messageResourceKey)
            {
                resourceString = ResourceManager.GetString(resourceString) ?? resourceString;
            }
            try
            {
                // Up to six arguments are substituted; a format error, such as "{7}" or a stray
                // brace, is swallowed and the unformatted text is used.
                resourceString = string.Format(resourceString, p1, p2, p3, p4, p5, p6);
            }
            catch {}
            
            return new DtvUserException(resourceString, helpLink);
        }

        protected string GetLocalizedString(string resourceKey)
        {
            // Same two-step lookup as GetEx, without formatting.
            var resourceString = LocalizationManager.GetLocalizedString(resourceKey);
            if (resourceString == resourceKey)
            {
                resourceString = ResourceManager.GetString(resourceString) ?? resourceString;
            }

            return resourceString;
        }

        protected void LogException(Exception ex, string message = null, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null)
        {
            // The compiler fills in callerMemberName, so the calling method's name appears in the
            // log prefix.
            LogExceptionCore(ex, callerMemberName, message, p1, p2, p3, p4, p5, p6);
        }

        /// <summary>
        /// Debug log entering method (only if this objects type is picked for debugging)
        /// </summary>
        /// <param name="callerMemberName"></param>
        protected void DebugLogEnter([CallerMemberName] string callerMemberName = null)
        {
            DebugLogCore(callerMemberName, $"Enter");
        }

        /// <summary>
        /// Debug log exiting method (only is this objects type is picked for debugging)
        /// </summary>
        /// <param name="callerMemberName"></param>
        protected void DebugLogExit([CallerMemberName] string callerMemberName = null)
        {
            DebugLogCore(callerMemberName, "Exit");
        }

        protected void DebugLog(string message, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null)
        {
            DebugLogCore(callerMemberName, message, p1, p2, p3, p4, p5, p6);
        }

        protected void InfoLog(string message, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, [CallerMemberName] string callerMemberName = null)
        {
            InfoLogCore(callerMemberName, message, p1, p2, p3, p4, p5, p6);
        }

        protected void ErrorLog(string message, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, [CallerMemberName] string callerMemberName = null)
        {
            ErrorLogCore(callerMemberName, message, p1, p2, p3, p4, p5, p6);
        }

        /// <summary>
        /// The six values arrive as params, and string.Format ignores unused ones. Example: in
        /// class Foo, method Bar, "Tuned {0}" with p1 "A" logs "Foo.Bar: Tuned A", or "Foo.Bar
        /// [info]: Tuned A" when GetInstanceInfo returns "info".
        /// </summary>
        private void InfoLogCore(string callerMemberName, string message, params object[] parameters)
        {
            // A null message becomes empty, so formatting never receives null.
            string logMessage = message ?? string.Empty;
            try
            {
                logMessage = string.Format(logMessage, parameters);
            }
            catch { }
            var instanceInfo = GetInstanceInfo();
            if (instanceInfo != null)
            {
                om.Info($"{GetType().Name}.{callerMemberName} [{instanceInfo}]: {logMessage}");
            }
            else
            {
                om.Info($"{GetType().Name}.{callerMemberName}: {logMessage}");
            }
        }

        /// <summary>
        /// Same formatting and prefix as InfoLogCore, written at error level.
        /// </summary>
        private void ErrorLogCore(string callerMemberName, string message, params object[] parameters)
        {
            string logMessage = message ?? string.Empty;
            try
            {
                logMessage = string.Format(logMessage, parameters);
            }
            catch { }
            var instanceInfo = GetInstanceInfo();
            if (instanceInfo != null)
            {
                om.Error($"{GetType().Name}.{callerMemberName} [{instanceInfo}]: {logMessage}");
            }
            else
            {
                om.Error($"{GetType().Name}.{callerMemberName}: {logMessage}");
            }
        }

        protected void LogWarning(string message, object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = null)
        {
            LogWarningCore(callerMemberName, message, p1, p2, p3, p4, p5, p6);
        }

        /// <summary>
        /// Same formatting and prefix as InfoLogCore, written at warning level.
        /// </summary>
        private void LogWarningCore(string callerMemberName, string message, params object[] parameters)
        {
            string logMessage = message ?? string.Empty;
            try
            {
                logMessage = string.Format(logMessage, parameters);
            }
            catch { }
            var instanceInfo = GetInstanceInfo();
            if (instanceInfo != null)
            {
                om.Warn($"{GetType().Name}.{callerMemberName} [{instanceInfo}]: {logMessage}");
            }
            else
            {
                om.Warn($"{GetType().Name}.{callerMemberName}: {logMessage}");
            }
        }

        /// <summary>
        /// Same formatting and prefix, at debug level; DebugLogEnter and DebugLogExit pass "Enter"
        /// and "Exit", which hold no placeholders.
        /// </summary>
        private void DebugLogCore(string callerMemberName, string message, params object[] parameters)
        {
            string logMessage = message ?? string.Empty;
            try
            {
                logMessage = string.Format(logMessage, parameters);
            }
            catch { }
            var instanceInfo = GetInstanceInfo();
            if (instanceInfo != null)
            {
                om.Debug($"{GetType().Name}.{callerMemberName} [{instanceInfo}]: {logMessage}");
            }
            else
            {
                om.Debug($"{GetType().Name}.{callerMemberName}: {logMessage}");
            }
        }

        /// <summary>
        /// Same formatting and prefix, with the exception handed to ErrorException together with
        /// the message.
        /// </summary>
        private void LogExceptionCore(Exception ex, string callerMemberName, string message, params object[] parameters)
        {
            string logMessage = message ?? string.Empty;
            try
            {
                logMessage = string.Format(logMessage, parameters);
            }
            catch { }
            var instanceInfo = GetInstanceInfo();
            if (instanceInfo != null)
            {
                om.ErrorException($"{GetType().Name}.{callerMemberName} [{instanceInfo}]: {logMessage}", ex);
            }
            else
            {
                om.ErrorException($"{GetType().Name}.{callerMemberName}: {logMessage}", ex);
            }
        }

        #endregion
    }
}
