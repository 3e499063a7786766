using System;
using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Dxva.Interfaces;

/// <summary>
/// What detection found for one media type on one adapter.
/// </summary>
public interface IDxvaCodecInfo
{
    string Name { get; }

    string Description { get; }

    Guid[] DecoderGuids { get; }

    IDxvaDeviceInfo DeviceInfo { get; }

    string SecondaryCodecTag { get; }

    IList<ColorFormats> ColorFormats { get; }

    IVideoCodecCommands CommandGenerator { get; }
}
