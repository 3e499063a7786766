/*
 * Holds one decoder entry as read from the detection JSON: codec identity, profile and bit depth,
 * the frame size range and alignment it accepts, a macro block limit, color formats as one string,
 * per-profile details and any error reported for it.
 */
using System;
using Emby.Codecs.Common.DetectModel;

namespace Emby.Codecs.Common.DetectModel;

public class Decoder
{
    public string? CodecName { get; set; }
    public int? CodecId { get; set; }
    public Guid? CodecGuid { get; set; }
    public string? CodecProfile { get; set; }
    public int? BitDepth { get; set; }
    /// <summary>
    /// A nullable integer rather than a bool, so an entry without this value stays null.
    /// </summary>
    public int? IsSupported { get; set; }
    public int? MinWidth { get; set; }
    public int? MinHeight { get; set; }
    public int? MaxWidth { get; set; }
    public int? MaxHeight { get; set; }
    public int? WidthAlignment { get; set; }
    public int? HeightAlignment { get; set; }
    public int? MaxMacroBlocks { get; set; }
    public string? ColorFormats { get; set; }

    public Profile[]? Profiles { get; set; }
    public Error? Error { get; set; }
}
