using Emby.Server.MediaEncoding.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Api
{
    /// <summary>
    /// Reads the current encoding options for a service, at each access.
    /// </summary>
    public sealed class OptionsAccessor
    {
        private readonly IServiceRoot serviceRoot;

        public OptionsAccessor(IServiceRoot serviceRoot)
        {
            this.serviceRoot = serviceRoot;
        }

        public EncodingDiagnosticOptions DiagnosticOptions => serviceRoot.GetService<IEncodingDiagnosticOptionsManager>().GetEncodingDiagnosticOptions();
    }
}
