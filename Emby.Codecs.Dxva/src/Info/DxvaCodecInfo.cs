/*
 * Holds one hardware decoder found on one graphics device, together with its decoder GUIDs, colour
 * formats and command generator. The name and secondary tag are fixed in the constructor, while
 * Description reads the device's text each time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Emby.Codecs.Dxva.Interfaces;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Dxva.Info;
public class DxvaCodecInfo : IDxvaCodecInfo
{
    public DxvaCodecInfo(string name, Guid[] decoderGuids, IDxvaDeviceInfo deviceInfo, IList<ColorFormats> colorFormats, IVideoCodecCommands commandGenerator)
    {
        // Removes "(R)" and "(TM)" anywhere in the name, e.g. "Intel(R) Graphics" becomes "Intel
        // Graphics".
        Name = name.Replace("(R)", string.Empty).Replace("(TM)", string.Empty);
        DecoderGuids = decoderGuids;
        DeviceInfo = deviceInfo;
        // Gives, e.g., "devid4242" for device id 4242.
        SecondaryCodecTag = string.Format(CultureInfo.InvariantCulture, "devid{0}", deviceInfo.DeviceId);
        CommandGenerator = commandGenerator;
        ColorFormats = colorFormats;
    }

    public string Name { get; }

    public string Description => DeviceInfo.ToString()!;

    public Guid[] DecoderGuids { get; }

    public IDxvaDeviceInfo DeviceInfo { get; }

    public string SecondaryCodecTag { get; }

    public IList<ColorFormats> ColorFormats { get; }

    public IVideoCodecCommands CommandGenerator { get; }
}
