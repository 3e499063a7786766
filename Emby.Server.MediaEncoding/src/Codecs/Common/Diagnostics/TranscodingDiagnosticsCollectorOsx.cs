/*
 * Diagnostics collector for macOS that keeps all base-class behaviour, except that GetClInfoPath
 * returns null, so no clinfo tool is named.
 */
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Codecs.Common.Diagnostics;

internal
    class TranscodingDiagnosticsCollectorOsx : TranscodingDiagnosticsCollectorBase
{
    public TranscodingDiagnosticsCollectorOsx(IServiceRoot serviceRoot)
        : base(serviceRoot)
    {
    }

    protected override string? GetClInfoPath()
    {
        return null;
    }
}
