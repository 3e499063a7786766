using System;
using System.Globalization;
using Emby.Codecs.QuickSync.Interfaces;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.QuickSync.Codecs.Common;

/// <summary>
/// Type QsvCodecInfo.
/// </summary>
public class QsvCodecInfo : IQsvCodecInfo
{
    /// <summary>
    /// Initializes a new instance of the <see cref="QsvCodecInfo" /> class.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="deviceInfo">The device information.</param>
    /// <param name="commandGenerator">The command generator.</param>
    public QsvCodecInfo(string name, ICodecDeviceInfo deviceInfo, IVideoCodecCommands commandGenerator)
    {
        // "(R)" and "(TM)" are removed in any letter case. A null name stays null.
        Name = name?.Replace("(R)", string.Empty, StringComparison.OrdinalIgnoreCase)
            .Replace("(TM)", string.Empty, StringComparison.OrdinalIgnoreCase);
        DeviceInfo = deviceInfo;
        // Only the DirectX context adds a suffix. Device id 5 gives "devid5_dx11", otherwise
        // "devid5". An unknown id appears as "devid-1".
        string typeTag = deviceInfo.HardwareContextFramework == SecondaryFrameworks.D3d11va ? "_dx11" : string.Empty;
        SecondaryCodecTag = string.Format(CultureInfo.InvariantCulture, "devid{0}{1}", deviceInfo.DeviceId, typeTag);
        CommandGenerator = commandGenerator;
        // D3D9 and Linux contexts get -5. On the same adapter, DirectX decoders therefore rank
        // above them.
        PriorityOffset = deviceInfo.HardwareContextFramework != SecondaryFrameworks.D3d11va ? -5 : 0;
    }

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>The name.</value>
    public string Name { get; }

    /// <summary>
    /// Gets the description.
    /// </summary>
    /// <value>The description.</value>
    public string Description => DeviceInfo.ToString();

    /// <summary>
    /// Gets the device information.
    /// </summary>
    /// <value>The device information.</value>
    public ICodecDeviceInfo DeviceInfo { get; }

    /// <summary>
    /// Gets the secondary codec tag.
    /// </summary>
    /// <value>The secondary codec tag.</value>
    public string SecondaryCodecTag { get; }

    /// <summary>
    /// Gets the command generator.
    /// </summary>
    /// <value>The command generator.</value>
    public IVideoCodecCommands CommandGenerator { get; }

    /// <summary>
    /// Gets the priority offset.
    /// </summary>
    /// <value>The priority offset.</value>
    public int PriorityOffset { get; }
}
