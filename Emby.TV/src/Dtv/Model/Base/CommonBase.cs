using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.Dtv.Model.Base
{
    /// <summary>
    /// A base class for most (probably all TV Services) creatable object instances, which need access to the main-service provider, which provides services to the object instances of this TV-Services. This class also provides access to the logging service.
    /// </summary>
    public abstract class CommonBase : CommonBaseCore
    {
        #region Static stuff.

        static readonly PassThroughResourceManager PassThroughResourceManager = new PassThroughResourceManager(typeof(CommonBase));

        #endregion
        #region Constructor
        /// <summary>
        /// Uses the given logger as is; serviceRoot is only stored.
        /// </summary>
        protected CommonBase(IServiceRoot serviceRoot, ILogger logger) : base(serviceRoot, logger)
        {
        }

        /// <summary>
        /// Obtains the logger from serviceRoot, named after the concrete type unless a name is
        /// given.
        /// </summary>
        protected CommonBase(IServiceRoot serviceRoot, string logName = null) : base(serviceRoot, logName)
        {
        }
        #endregion

        protected override System.Resources.ResourceManager ResourceManager => PassThroughResourceManager;
    }
}
