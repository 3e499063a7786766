/*
 * Adds a compute capability version to the shared codec device info.
 */
using System;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Nvidia.Interfaces;

public interface INvidiaDeviceInfo : ICodecDeviceInfo
{
    Version ComputeCapability
    {
        get;
    }
}
