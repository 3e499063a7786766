/*
 * Abstract base that only passes a service root, plus either a logger or an optional log name, on
 * to CommonBaseCore.
 */
using MediaBrowser.Controller.Base;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.Web.GenericUI.Common
{
    public abstract class CommonBase: CommonBaseCore
    {
        protected CommonBase(IServiceRoot serviceRoot, ILogger logger)
            : base(serviceRoot, logger)
        {
        }

        protected CommonBase(IServiceRoot serviceRoot, string logName = null)
            : base(serviceRoot, logName)
        {
        }
    }
}
