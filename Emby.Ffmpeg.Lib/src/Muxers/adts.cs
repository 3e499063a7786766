using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class adts : MuxerBase
{
    private const string ConstKey = "adts";
    private const string ConstDescription = "ADTS AAC (Advanced Audio Coding)";
    private static readonly string[] ConstExtensions = { "aac", ConstKey };
    private const string? ConstMimeType = "audio/aac";
    private const AvOptionFlags ConstFlags = AvOptionFlags.Encoding;

    private static readonly VideoMediaTypes? ConstVideoCodec = null;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; }

    static adts()
    {
        var optionDefCollection =
            new OptionDefCollection
            {
                new OptionDefBool(key: "write_id3v2", description: "Enable ID3v2 tag writing", defaultValue: false, defaultValueText: "False", ConstFlags),
                new OptionDefBool(key: "write_apetag", description: "Enable APE tag writing", defaultValue: false, defaultValueText: "False", ConstFlags),
                new OptionDefBool(key: "write_mpeg2", description: "Set MPEG version to MPEG-2", defaultValue: false, defaultValueText: "False", ConstFlags),
            };

        OptionDefinitions = optionDefCollection;
    }

    public adts() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec,
        OptionDefinitions)
    {
    }

    [Description("Enable ID3v2 tag writing")]
    [DefaultValue(false)]
#if NULLABLE_ENABLED
        public bool? write_id3v2
#else
    public bool? write_id3v2
#endif
    {
        get => Options.Bool["write_id3v2"];
        set => Options.Bool["write_id3v2"] = value;
    }

    [Description("Enable APE tag writing")]
    [DefaultValue(false)]
#if NULLABLE_ENABLED
        public bool? write_apetag
#else
    public bool? write_apetag
#endif
    {
        get => Options.Bool["write_apetag"];
        set => Options.Bool["write_apetag"] = value;
    }

    [Description("Set MPEG version to MPEG-2")]
    [DefaultValue(false)]
#if NULLABLE_ENABLED
        public bool? write_mpeg2
#else
    public bool? write_mpeg2
#endif
    {
        get => Options.Bool["write_mpeg2"];
        set => Options.Bool["write_mpeg2"] = value;
    }
}
