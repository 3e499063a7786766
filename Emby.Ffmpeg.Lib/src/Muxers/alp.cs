/*
 * Describes the "alp" output format to MuxerBase with two extensions, no MIME type and no default
 * codecs. It exposes a single "type" option that selects the kind of file written, kept as an enum
 * but stored as an integer.
 */
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class alp : MuxerBase
{
    #region ENUMS

    /// <summary>
    /// Member values 0, 1 and 2 must stay equal to the integers in the "type" EnumValueCollection
    /// and inside its 0–2 bounds, because the property converts only by plain cast.
    /// </summary>
    public enum typeEnum
    {
        #region Enumerations

        [Description("Autodetect based on file extension")]
        auto = 0,

        [Description("Force .tun, used for music")]
        tun = 1,

        [Description("Force .pcm, used for sfx")]
        pcm = 2

        #endregion
    }

    #endregion

    #region Constructors

    public alp() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    /// <summary>
    /// The flags are spelled out in full here rather than taken from ConstFlags1, which holds the
    /// same combination.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefEnum("type", "set file type", 0, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, 0, 2, values:
            new EnumValueCollection {
                {0, "auto", "autodetect based on file extension", AvOptionFlags.Encoding | AvOptionFlags.AudioParam},
                {1, "tun", "force .tun, used for music", AvOptionFlags.Encoding | AvOptionFlags.AudioParam},
                {2, "pcm", "force .pcm, used for sfx", AvOptionFlags.Encoding | AvOptionFlags.AudioParam}
            })
    };

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;
    private const string ConstKey = "alp";
    private const string ConstDescription = "LEGO Racers ALP";
    private static readonly string[] ConstExtensions = { "tun", "pcm" };
    private static readonly VideoMediaTypes? ConstVideoCodec = default;
    private static readonly AudioMediaTypes? ConstAudioCodec = default;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;
    private const string ConstMimeType = default;

    #endregion

    #region Properties

    /// <summary>
    /// Set file type
    /// </summary>
    [Description("Set file type")]
    [DefaultValue(typeEnum.auto)]
    public typeEnum? type
    {
        // For example, setting type to typeEnum.pcm stores 2 under the key "type". Reading casts
        // the stored int? back to the enum, so a null value stays null.
        get => (typeEnum?)Options.Int[nameof(type)];
        set => Options.Int[nameof(type)] = (int?)value;
    }

    #endregion
}
