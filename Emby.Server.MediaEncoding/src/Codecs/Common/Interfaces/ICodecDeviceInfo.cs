using System;
using Emby.Media.Model.Enums;

namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// The device (GPU, API or software) that a codec runs on.
    /// </summary>
    public interface ICodecDeviceInfo
    {
        string Name { get; }

        string Desription { get; }

        int Adapter { get; }

        int DeviceId { get; }

        Version ApiVersion { get; }

        string DrmNode { get; }

        SecondaryFrameworks HardwareContextFramework { get; }

        ICodecDeviceCapabilities Capabilities { get; }
    }
}
