/*
 * Describes the Nvidia CUVID H.264 decoder: its fixed traits and its tunable options, for the
 * decoder base class. The constant fields and the static OptionDefinitions are passed to the base
 * constructor. Each public property reads and writes its value in the base's Options store, in the
 * typed sub-store (Int, String or Bool) that matches its definition. The store key is nameof of
 * the property, so each property and its definition share one key string.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders;
/// <summary>
/// Nvidia CUVID H.264 decoder bound to a CUDA device. It declares no threading caps, so thread
/// settings do not apply to it.
/// </summary>
[Serializable]
public sealed class h264_cuvid : VideoDecoderBase
{
    private const AvOptionFlags ConstFlags1 = (AvOptionFlags.VideoParam | AvOptionFlags.Decoding);
    private const string ConstKey = "h264_cuvid";
    private const string ConstDescription = "Nvidia CUVID H264 decoder";
    /// <summary>
    /// Delay and Hardware are combined into one flags value, and the base receives that single
    /// value.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = (GeneralCaps.Delay | GeneralCaps.Hardware);
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    /// <summary>
    /// CUDA is the only device listed, so this decoder declares one hardware device type.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Cuda, };
    /// <summary>
    /// These are the output formats: CUDA surfaces plus NV12, P010 and P016. Each is paired with
    /// the byte order used to describe it.
    /// </summary>
    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = { new(Media.Model.Enums.ColorFormats.cuda, Media.Model.Enums.Endian.LittleEndian), new(Media.Model.Enums.ColorFormats.nv12, Media.Model.Enums.Endian.LittleEndian), new(Media.Model.Enums.ColorFormats.p010, Media.Model.Enums.Endian.BigEndian), new(Media.Model.Enums.ColorFormats.p016, Media.Model.Enums.Endian.BigEndian), };
    /// <summary>
    /// These integers must match the entries in the EnumValueCollection below, because the deint
    /// property casts the stored int straight to this enum.
    /// </summary>
    public enum deintEnum
    {
        [Description("Weave deinterlacing (do nothing)")]
        weave = 0,
        [Description("Bob deinterlacing")]
        bob = 1,
        [Description("Adaptive deinterlacing")]
        adaptive = 2,
    }

    /// <summary>
    /// The constructor adds no logic of its own. Every instance passes the same OptionDefinitions
    /// object, because a static auto-property initializer runs once per type.
    /// </summary>
    public h264_cuvid() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Each definition's key is nameof of the property below, so renaming a property also renames
    /// its option key. The deint range runs from weave (0) to adaptive (2). surfaces accepts 0 up
    /// to int.MaxValue and defaults to 25.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefEnum(key: nameof(deint),description: "Set deinterlacing mode",defaultValue: (int?)deintEnum.weave,flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding,min: (int?)deintEnum.weave,max: (int?)deintEnum.adaptive,type: null,new EnumValueCollection
            {
                { 0, "weave", "Weave deinterlacing (do nothing)", AvOptionFlags.VideoParam | AvOptionFlags.Decoding },
                { 1, "bob", "Bob deinterlacing", AvOptionFlags.VideoParam | AvOptionFlags.Decoding },
                { 2, "adaptive", "Adaptive deinterlacing", AvOptionFlags.VideoParam | AvOptionFlags.Decoding },
            }),
            new OptionDefString(key: nameof(gpu),description: "GPU to be used for decoding",defaultValue: null,flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding),
            new OptionDefInt(key: nameof(surfaces),description: "Maximum surfaces to be used for decoding",defaultValue: 25,flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding,min: 0, max: int.MaxValue),
            new OptionDefBool(key: nameof(drop_second_field),description: "Drop second field when deinterlacing",defaultValue: false,defaultValueText: "False",flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding),
            new OptionDefString(key: nameof(crop),description: "Crop (top)x(bottom)x(left)x(right)",defaultValue: null,flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding),
            new OptionDefString(key: nameof(resize),description: "Resize (width)x(height)",defaultValue: null,flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding),
        };
    #region IOptions

    /// <summary>
    /// The getter casts the stored int straight to deintEnum, so a stored 2 reads back as adaptive.
    /// The DefaultValue of 0 matches weave, the definition's default.
    /// </summary>
    [Description("Set deinterlacing mode")]
    [DefaultValue(0)]
    public deintEnum? deint { get => (deintEnum?)Options.Int[nameof(deint)]; set => Options.Int[nameof(deint)] = (int?)value; }

    /// <summary>
    /// gpu, crop and resize have no DefaultValue attribute because their definitions give no
    /// default.
    /// </summary>
    [Description("GPU to be used for decoding")]
    public string? gpu { get => Options.String[nameof(gpu)]; set => Options.String[nameof(gpu)] = value; }

    /// <summary>
    /// The setter passes the value through unchanged, including null, and does no range check here.
    /// The 25 shown here mirrors the definition's defaultValue.
    /// </summary>
    [Description("Maximum surfaces to be used for decoding")]
    [DefaultValue(25)]
    public int? surfaces { get => Options.Int[nameof(surfaces)]; set => Options.Int[nameof(surfaces)] = value; }

    /// <summary>
    /// The attribute's false agrees with the definition's defaultValue and its text "False".
    /// </summary>
    [Description("Drop second field when deinterlacing")]
    [DefaultValue(false)]
    public bool? drop_second_field { get => Options.Bool[nameof(drop_second_field)]; set => Options.Bool[nameof(drop_second_field)] = value; }

    /// <summary>
    /// The value is kept as raw text and is not parsed here. By the description its order is top,
    /// bottom, left, right joined by x, so 10x10x0x0 means 10 from top and bottom.
    /// </summary>
    [Description("Crop (top)x(bottom)x(left)x(right)")]
    public string? crop { get => Options.String[nameof(crop)]; set => Options.String[nameof(crop)] = value; }

    /// <summary>
    /// This is also stored as unparsed text, for example 1280x720 for a width of 1280 and a height
    /// of 720.
    /// </summary>
    [Description("Resize (width)x(height)")]
    public string? resize { get => Options.String[nameof(resize)]; set => Options.String[nameof(resize)] = value; }

    #endregion IOptions

}
