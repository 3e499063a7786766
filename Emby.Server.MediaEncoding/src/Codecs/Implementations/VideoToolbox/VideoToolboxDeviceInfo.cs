/*
 * Describes the VideoToolbox device. It declares no extra device capabilities, uses the same text
 * for name and description, and reports VideoToolbox as its hardware context framework.
 */
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Devices;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.VideoToolbox;

public sealed class VideoToolboxDeviceInfo : CodecDeviceInfoBase
{
    public VideoToolboxDeviceInfo()
        : base(CodecDeviceCapabilities.None)
    {
        Name = "VideoToolbox";
        Desription = Name;
        HardwareContextFramework = SecondaryFrameworks.VideoToolbox;
    }

    public override SecondaryFrameworks HardwareContextFramework { get; }
}
