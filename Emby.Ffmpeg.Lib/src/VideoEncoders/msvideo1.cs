using System;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;

using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders {
  /// <summary>Defines the <see cref="msvideo1" /></summary>
  [Serializable]
  public sealed class msvideo1 : VideoEncoderBase {
    /// <summary>Defines the ConstKey</summary>
    private const string ConstKey = "msvideo1";

    /// <summary>Defines the ConstDescription</summary>
    private const string ConstDescription = "Microsoft Video-1";

    /// <summary>Defines the <see cref="ConstGeneralCaps" /></summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;

    /// <summary>Defines the <see cref="ConstThreadingCaps" /></summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

    /// <summary>Defines the <see cref="ConstHwDevices" /></summary>
    private static readonly HardwareDevice[] ConstHwDevices = {};

    /// <summary>Defines the <see cref="ConstPixelFormats" /></summary>
    private static readonly PixelFormat[] ConstPixelFormats = {new PixelFormat(ColorFormats.bgr8, Endian.LittleEndian)};

    /// <summary>Initializes a new instance of the <see cref="msvideo1" /> class.</summary>
    public msvideo1() : base(key: ConstKey, description: ConstDescription,
                             generalCaps: ConstGeneralCaps, threadingCaps: ConstThreadingCaps, hwDevices: ConstHwDevices,
                             pixelFormats: ConstPixelFormats, optionDefinitions: OptionDefinitions) {
    }

    /// <summary>Gets the OptionDefinitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
  }
}
