/*
 * Describes an AC-3 audio encoder to the shared encoder model. The primary constructor hands the
 * static key, description, capability flags, sample rates, sample formats, channel layouts and
 * option definitions to AudioEncoderBase. The typed properties read and write the base's Options
 * store through its Float, Int and Bool indexers, keyed by the same strings the definitions use.
 * The nested enums give names to the integers that the enum-typed options store, and each member's
 * number matches an entry in that option's EnumValueCollection.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders;

/// <summary>
/// The class has no body constructor, so every instance gets its settings from the static tables
/// below, which are passed to the base on each construction.
/// </summary>
[Serializable]
public sealed class Ac3AudioEncoder() : AudioEncoderBase(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
{
    /// <summary>
    /// Shared by every option and every named value below, marking each as both an encoding option
    /// and an audio parameter.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;
    /// <summary>
    /// Passed to the base as the encoder's key, ahead of the human-readable description.
    /// </summary>
    private const string ConstKey = "ac3";
    private const string ConstDescription = "ATSC A/52A (AC-3)";
    /// <summary>
    /// The only general capability declared is DR1, and no threading capability is declared.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    /// <summary>
    /// The rates are listed in descending order: 48000, 44100, then 32000.
    /// </summary>
    private static readonly SampleRates[] ConstSampleRates = [SampleRates.Sr48000, SampleRates.Sr44100, SampleRates.Sr32000];
    /// <summary>
    /// A single sample format entry, FLTP, is the only one offered to the base.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.FLTP];
    /// <summary>
    /// This array is passed to the base constructor as given, including its order.
    /// </summary>
    private static readonly ChannelLayouts[] ConstChannelLayouts = [ChannelLayouts.LayoutMono, ChannelLayouts.LayoutStereo, ChannelLayouts.Layout5Point1, ChannelLayouts.Layout2Point1, ChannelLayouts.Layout22, ChannelLayouts.Layout5Point1, ChannelLayouts.Layout5Point1Back];
    /// <summary>
    /// Each definition's first string is the option key. The typed properties below index Options
    /// by that same literal, so a key renamed here must also be renamed in its accessor. Named
    /// values carry the numbers stored for an option, and the minimum and maximum bound the values
    /// accepted.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } =
        [
            new OptionDefFloat("center_mixlev", "Center Mix Level", 0.594604, ConstFlags1, 0, 1),
            new OptionDefFloat("surround_mixlev", "Surround Mix Level", 0.5, ConstFlags1, 0, 1),
            new OptionDefInt("mixing_level", "Mixing Level", -1, ConstFlags1, -1, 111),
            new OptionDefEnum("room_type", "Room Type", -1, ConstFlags1, -1, 2, typeof(room_typeEnum), new EnumValueCollection { {0, "notindicated", "Not Indicated (default)", ConstFlags1}, {1, "large", "Large Room", ConstFlags1}, {2, "small", "Small Room", ConstFlags1} }),
            new OptionDefBool("per_frame_metadata", "Per-Frame Metadata", false, ConstFlags1),
            new OptionDefInt("copyright", "Copyright", -1, ConstFlags1, -1, 1),
            new OptionDefInt("dialnorm", "Dialog Level", -31, ConstFlags1, -31, -1),
            new OptionDefEnum("dsur_mode", "Surround Mode", -1, ConstFlags1, -1, 2, typeof(dsur_modeEnum), new EnumValueCollection { {0, "notindicated", "Not Indicated (default)", ConstFlags1}, {2, "on", "Dolby Surround Encoded", ConstFlags1}, {1, "off", "Not Dolby Surround Encoded", ConstFlags1} }),
            new OptionDefInt("original", "Original", -1, ConstFlags1, -1, 1),
            new OptionDefEnum("dmix_mode", "Downmix Mode", -1, ConstFlags1, -1, 3, typeof(dmix_modeEnum), new EnumValueCollection { {0, "notindicated", "Not Indicated (default)", ConstFlags1}, {1, "ltrt", "Lt/Rt Downmix Preferred", ConstFlags1}, {2, "loro", "Lo/Ro Downmix Preferred", ConstFlags1}, {3, "dplii", "Dolby Pro Logic II Downmix Preferred", ConstFlags1} }),
            new OptionDefFloat("ltrt_cmixlev", "Lt/Rt Center Mix Level", -1, ConstFlags1, -1, 2),
            new OptionDefFloat("ltrt_surmixlev", "Lt/Rt Surround Mix Level", -1, ConstFlags1, -1, 2),
            new OptionDefFloat("loro_cmixlev", "Lo/Ro Center Mix Level", -1, ConstFlags1, -1, 2),
            new OptionDefFloat("loro_surmixlev", "Lo/Ro Surround Mix Level", -1, ConstFlags1, -1, 2),
            new OptionDefEnum("dsurex_mode", "Dolby Surround EX Mode", -1, ConstFlags1, -1, 3, typeof(dsurex_modeEnum), new EnumValueCollection { {0, "notindicated", "Not Indicated (default)", ConstFlags1}, {2, "on", "Dolby Surround EX Encoded", ConstFlags1}, {1, "off", "Not Dolby Surround EX Encoded", ConstFlags1}, {3, "dpliiz", "Dolby Pro Logic IIz-encoded", ConstFlags1} }),
            new OptionDefEnum("dheadphone_mode", "Headphone Mode", -1, ConstFlags1, -1, 2, typeof(dheadphone_modeEnum), new EnumValueCollection { {0, "notindicated", "Not Indicated (default)", ConstFlags1}, {2, "on", "Dolby Headphone Encoded", ConstFlags1}, {1, "off", "Not Dolby Headphone Encoded", ConstFlags1} }),
            new OptionDefEnum("ad_conv_type", "A/D Converter Type", -1, ConstFlags1, -1, 1, typeof(ad_conv_typeEnum), new EnumValueCollection { {0, "standard", "Standard (default)", ConstFlags1}, {1, "hdcd", "HDCD", ConstFlags1} }),
            new OptionDefBool("stereo_rematrixing", "Stereo Rematrixing", true, ConstFlags1),
            new OptionDefEnum("channel_coupling", "Channel Coupling", -1, ConstFlags1, -1, 1, typeof(channel_couplingEnum), new EnumValueCollection { {-1, "auto", "Selected by the Encoder", ConstFlags1} }),
            new OptionDefEnum("cpl_start_band", "Coupling Start Band", -1, ConstFlags1, -1, 15, typeof(cpl_start_bandEnum), new EnumValueCollection { {-1, "auto", "Selected by the Encoder", ConstFlags1} }),
        ];
    /// <summary>
    /// Reads and writes Options.Float under "center_mixlev". That option's definition declares the
    /// range 0 to 1, with 0.594604 as its default.
    /// </summary>
    [Description("Center Mix Level"), DefaultValue(0.594604d)]
    public float? center_mixlev { get => Options.Float["center_mixlev"]; set => Options.Float["center_mixlev"] = value; }
    [Description("Surround Mix Level"), DefaultValue(0.5d)]
    public float? surround_mixlev { get => Options.Float["surround_mixlev"]; set => Options.Float["surround_mixlev"] = value; }
    /// <summary>
    /// The definition bounds this value to -1 through 111 and declares -1 as its default.
    /// </summary>
    [Description("Mixing Level"), DefaultValue(-1)]
    public int? mixing_level { get => Options.Int["mixing_level"]; set => Options.Int["mixing_level"] = value; }
    /// <summary>
    /// Stores the enum as its integer in Options.Int, and a null value passes through the casts in
    /// both directions. The default of -1 has no member in room_typeEnum, but C# enum casts don't
    /// check membership, so reading it yields (room_typeEnum)-1.
    /// </summary>
    [Description("Room Type"), DefaultValue(-1)]
    public room_typeEnum? room_type { get => (room_typeEnum?)Options.Int["room_type"]; set => Options.Int["room_type"] = (int?)value; }
    /// <summary>
    /// Reads and writes Options.Bool, so the value is true, false or null rather than a number.
    /// </summary>
    [Description("Allow Changing Metadata Per-Frame"), DefaultValue(false)]
    public bool? per_frame_metadata { get => Options.Bool["per_frame_metadata"]; set => Options.Bool["per_frame_metadata"] = value; }
    /// <summary>
    /// The definition limits this value to -1, 0 or 1.
    /// </summary>
    [Description("Copyright Bit"), DefaultValue(-1)]
    public int? copyright { get => Options.Int["copyright"]; set => Options.Int["copyright"] = value; }
    /// <summary>
    /// The definition bounds this value to -31 through -1. The declared default sits at the lower
    /// end of that range.
    /// </summary>
    [Description("Dialogue Level (dB)"), DefaultValue(-31)]
    public int? dialnorm { get => Options.Int["dialnorm"]; set => Options.Int["dialnorm"] = value; }
    /// <summary>
    /// The cast works by number, so the value 2 reads back as On and 1 reads back as off, whatever
    /// order the members are declared in.
    /// </summary>
    [Description("Dolby Surround Mode"), DefaultValue(-1)]
    public dsur_modeEnum? dsur_mode { get => (dsur_modeEnum?)Options.Int["dsur_mode"]; set => Options.Int["dsur_mode"] = (int?)value; }
    [Description("Original Bit Stream"), DefaultValue(-1)]
    public int? original { get => Options.Int["original"]; set => Options.Int["original"] = value; }
    [Description("Preferred Stereo Downmix Mode"), DefaultValue(-1)]
    public dmix_modeEnum? dmix_mode { get => (dmix_modeEnum?)Options.Int["dmix_mode"]; set => Options.Int["dmix_mode"] = (int?)value; }
    /// <summary>
    /// The property name differs from its key, which is "ltrt_cmixlev". A rename of the key must
    /// change the string here, not the property name.
    /// </summary>
    [Description("Lt/Rt Center Mix Level"), DefaultValue(-1)]
    public float? LtRtCenterMixLevel { get => Options.Float["ltrt_cmixlev"]; set => Options.Float["ltrt_cmixlev"] = value; }
    /// <summary>
    /// Like the other three mix-level floats, this one is bounded to -1 through 2 by its
    /// definition.
    /// </summary>
    [Description("Lt/Rt Surround Mix Level"), DefaultValue(-1)]
    public float? ltrt_surmixlev { get => Options.Float["ltrt_surmixlev"]; set => Options.Float["ltrt_surmixlev"] = value; }
    [Description("Lo/Ro Center Mix Level"), DefaultValue(-1)]
    public float? loro_cmixlev { get => Options.Float["loro_cmixlev"]; set => Options.Float["loro_cmixlev"] = value; }
    [Description("Lo/Ro Surround Mix Level"), DefaultValue(-1)]
    public float? loro_surmixlev { get => Options.Float["loro_surmixlev"]; set => Options.Float["loro_surmixlev"] = value; }
    /// <summary>
    /// Options.Int holds the raw number, and this getter maps 3 to dpliiz.
    /// </summary>
    [Description("Dolby Surround EX Mode"), DefaultValue(-1)]
    public dsurex_modeEnum? dsurex_mode { get => (dsurex_modeEnum?)Options.Int["dsurex_mode"]; set => Options.Int["dsurex_mode"] = (int?)value; }
    [Description("Dolby Headphone Mode"), DefaultValue(-1)]
    public dheadphone_modeEnum? dheadphone_mode { get => (dheadphone_modeEnum?)Options.Int["dheadphone_mode"]; set => Options.Int["dheadphone_mode"] = (int?)value; }
    /// <summary>
    /// The definition declares -1 as both the minimum and the default, while the enum names only 0
    /// and 1.
    /// </summary>
    [Description("A/D Converter Type"), DefaultValue(-1)]
    public ad_conv_typeEnum? ad_conv_type { get => (ad_conv_typeEnum?)Options.Int["ad_conv_type"]; set => Options.Int["ad_conv_type"] = (int?)value; }
    /// <summary>
    /// Defaults to true, and it is the only Bool option here whose default isn't false.
    /// </summary>
    [Description("Stereo Rematrixing"), DefaultValue(true)]
    public bool? stereo_rematrixing { get => Options.Bool["stereo_rematrixing"]; set => Options.Bool["stereo_rematrixing"] = value; }
    /// <summary>
    /// Only -1 is named. A stored 0 or 1, which lies within the definition's range of -1 to 1,
    /// reads back as an unnamed channel_couplingEnum value.
    /// </summary>
    [Description("Channel Coupling"), DefaultValue(-1)]
    public channel_couplingEnum? channel_coupling { get => (channel_couplingEnum?)Options.Int["channel_coupling"]; set => Options.Int["channel_coupling"] = (int?)value; }
    /// <summary>
    /// The range runs from -1 to 15, but only -1 (auto) has a name. For example, a stored 5 is read
    /// back as (cpl_start_bandEnum)5.
    /// </summary>
    [Description("Coupling Start Band"), DefaultValue(-1)]
    public cpl_start_bandEnum? cpl_start_band { get => (cpl_start_bandEnum?)Options.Int["cpl_start_band"]; set => Options.Int["cpl_start_band"] = (int?)value; }
    /// <summary>
    /// The member numbers must equal the integers in the ad_conv_type EnumValueCollection, because
    /// the property casts straight between the enum and the stored int.
    /// </summary>
    public enum ad_conv_typeEnum
    {
        [Description("Standard (default)")]
        standard = 0,
        [Description("HDCD")]
        Hdcd = 1
    }
    /// <summary>
    /// Holds a single member, so every other coupling value is handled as a bare number cast to
    /// this type.
    /// </summary>
    public enum channel_couplingEnum
    {
        [Description("Selected by the Encoder")]
        auto = -1
    }
    public enum cpl_start_bandEnum
    {
        [Description("Selected by the Encoder")]
        auto = -1
    }
    /// <summary>
    /// Here On is 2 and off is 1, matching the definition, which also lists 2 "on" before 1 "off".
    /// </summary>
    public enum dheadphone_modeEnum
    {
        [Description("Not Indicated (default)")]
        notindicated = 0,
        [Description("Dolby Headphone Encoded")]
        On = 2,
        [Description("Not Dolby Headphone Encoded")]
        off = 1
    }
    /// <summary>
    /// The values 0 through 3 cover the dmix_mode definition's range apart from -1.
    /// </summary>
    public enum dmix_modeEnum
    {
        [Description("Not Indicated (default)")]
        notindicated = 0,
        [Description("Lt/Rt Downmix Preferred")]
        LtRt = 1,
        [Description("Lo/Ro Downmix Preferred")]
        loro = 2,
        [Description("Dolby Pro Logic II Downmix Preferred")]
        DolbyProLogicII = 3
    }
    /// <summary>
    /// The numbering follows dsur_mode's EnumValueCollection, so changing a number here without
    /// changing it there would change what the property reports.
    /// </summary>
    public enum dsur_modeEnum
    {
        [Description("Not Indicated (default)")]
        notindicated = 0,
        [Description("Dolby Surround Encoded")]
        On = 2,
        [Description("Not Dolby Surround Encoded")]
        off = 1
    }
    /// <summary>
    /// This enum adds dpliiz = 3, which is why the dsurex_mode definition's maximum is 3 rather
    /// than 2.
    /// </summary>
    public enum dsurex_modeEnum
    {
        [Description("Not Indicated (default)")]
        notindicated = 0,
        [Description("Dolby Surround EX Encoded")]
        On = 2,
        [Description("Not Dolby Surround EX Encoded")]
        off = 1,
        [Description("Dolby Pro Logic IIz-encoded")]
        dpliiz = 3
    }
    /// <summary>
    /// The values 0 through 2 line up with the room_type definition's maximum of 2, and -1 is left
    /// unnamed.
    /// </summary>
    public enum room_typeEnum
    {
        [Description("Not Indicated (default)")]
        notindicated = 0,
        [Description("Large Room")]
        large = 1,
        [Description("Small Room")]
        small = 2
    }
}
