/*
 * Picks the diagnostics collector that matches the operating system reported by IEnvironmentInfo
 * and passes each collector the same service root. Linux and BSD share one implementation.
 */
using System;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Server.MediaEncoding.Codecs.Common.Diagnostics;

internal
    static class TranscodingDiagnosticsFactory
{
    public static TranscodingDiagnosticsCollectorBase CreateCollector(IServiceRoot serviceRoot)
    {
        OperatingSystem operatingSystem = serviceRoot.GetService<IEnvironmentInfo>().OperatingSystem;

        // Any operating system value without a matching arm throws ArgumentOutOfRangeException, so
        // a newly added platform value needs its own arm here before diagnostics can be created.
        return operatingSystem switch
        {
            OperatingSystem.Windows => new TranscodingDiagnosticsCollectorWindows(serviceRoot),
            OperatingSystem.Linux or
                OperatingSystem.Bsd => new TranscodingDiagnosticsCollectorLinux(serviceRoot),
            OperatingSystem.Osx => new TranscodingDiagnosticsCollectorOsx(serviceRoot),
            OperatingSystem.Android => new TranscodingDiagnosticsCollectorAndroid(serviceRoot),
            _ => throw new ArgumentOutOfRangeException()
        };
    }
}
