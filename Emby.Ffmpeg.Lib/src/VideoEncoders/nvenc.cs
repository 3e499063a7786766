using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;

using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders {
  /// <summary>Defines the <see cref="nvenc" /></summary>
  [Serializable]
  public sealed class nvenc : VideoEncoderBase {
    /// <summary>Defines the <see cref="preset" /></summary>
    public enum presetEnum {
      /// <summary>Defines the default value</summary>
      [Description("The default value")]
      @default = 0,

      /// <summary>Defines the slow value</summary>
      [Description("Hq 2 passes")]
      slow = 1,

      /// <summary>Defines the medium value</summary>
      [Description("Hq 1 pass")]
      medium = 2,

      /// <summary>Defines the fast value</summary>
      [Description("Hp 1 pass")]
      fast = 3,

      /// <summary>Defines the hp value</summary>
      [Description("The hp value")]
      hp = 4,

      /// <summary>Defines the hq value</summary>
      [Description("The hq value")]
      hq = 5,

      /// <summary>Defines the bd value</summary>
      [Description("The bd value")]
      bd = 6,

      /// <summary>Defines the ll value</summary>
      [Description("Low latency")]
      ll = 7,

      /// <summary>Defines the llhq value</summary>
      [Description("Low latency hq")]
      llhq = 8,

      /// <summary>Defines the llhp value</summary>
      [Description("Low latency hp")]
      llhp = 9,

      /// <summary>Defines the lossless value</summary>
      [Description("The lossless value")]
      lossless = 10,

      /// <summary>Defines the losslesshp value</summary>
      [Description("The losslesshp value")]
      losslesshp = 11
    }

    /// <summary>Defines the <see cref="profile" /></summary>
    public enum profileEnum {
      /// <summary>Defines the baseline value</summary>
      [Description("The baseline value")]
      baseline = 0,

      /// <summary>Defines the main value</summary>
      [Description("The main value")]
      main = 1,

      /// <summary>Defines the high value</summary>
      [Description("The high value")]
      high = 2,

      /// <summary>Defines the high444p value</summary>
      [Description("The high444p value")]
      high444p = 3
    }

    /// <summary>Defines the <see cref="level" /></summary>
    public enum levelEnum {
      /// <summary>Defines the auto value</summary>
      [Description("The auto value")]
      auto = 0,

      /// <summary>Defines the _1 value</summary>
      [Description("The 1 value")]
      _1 = 10,

      /// <summary>Defines the _1_0 value</summary>
      [Description("The 1.0 value")]
      _1_0 = 10,

      /// <summary>Defines the _1b value</summary>
      [Description("The 1b value")]
      _1b = 9,

      /// <summary>Defines the _1_0b value</summary>
      [Description("The 1.0b value")]
      _1_0b = 9,

      /// <summary>Defines the _1_1 value</summary>
      [Description("The 1.1 value")]
      _1_1 = 11,

      /// <summary>Defines the _1_2 value</summary>
      [Description("The 1.2 value")]
      _1_2 = 12,

      /// <summary>Defines the _1_3 value</summary>
      [Description("The 1.3 value")]
      _1_3 = 13,

      /// <summary>Defines the _2 value</summary>
      [Description("The 2 value")]
      _2 = 20,

      /// <summary>Defines the _2_0 value</summary>
      [Description("The 2.0 value")]
      _2_0 = 20,

      /// <summary>Defines the _2_1 value</summary>
      [Description("The 2.1 value")]
      _2_1 = 21,

      /// <summary>Defines the _2_2 value</summary>
      [Description("The 2.2 value")]
      _2_2 = 22,

      /// <summary>Defines the _3 value</summary>
      [Description("The 3 value")]
      _3 = 30,

      /// <summary>Defines the _3_0 value</summary>
      [Description("The 3.0 value")]
      _3_0 = 30,

      /// <summary>Defines the _3_1 value</summary>
      [Description("The 3.1 value")]
      _3_1 = 31,

      /// <summary>Defines the _3_2 value</summary>
      [Description("The 3.2 value")]
      _3_2 = 32,

      /// <summary>Defines the _4 value</summary>
      [Description("The 4 value")]
      _4 = 40,

      /// <summary>Defines the _4_0 value</summary>
      [Description("The 4.0 value")]
      _4_0 = 40,

      /// <summary>Defines the _4_1 value</summary>
      [Description("The 4.1 value")]
      _4_1 = 41,

      /// <summary>Defines the _4_2 value</summary>
      [Description("The 4.2 value")]
      _4_2 = 42,

      /// <summary>Defines the _5 value</summary>
      [Description("The 5 value")]
      _5 = 50,

      /// <summary>Defines the _5_0 value</summary>
      [Description("The 5.0 value")]
      _5_0 = 50,

      /// <summary>Defines the _5_1 value</summary>
      [Description("The 5.1 value")]
      _5_1 = 51,

      /// <summary>Defines the _5_2 value</summary>
      [Description("The 5.2 value")]
      _5_2 = 52
    }

    /// <summary>Defines the <see cref="rc" /></summary>
    public enum rcEnum {
      /// <summary>Defines the constqp value</summary>
      [Description("Constant QP mode")]
      constqp = 0,

      /// <summary>Defines the vbr value</summary>
      [Description("Variable bitrate mode")]
      vbr = 1,

      /// <summary>Defines the cbr value</summary>
      [Description("Constant bitrate mode")]
      cbr = 2,

      /// <summary>Defines the vbr_minqp value</summary>
      [Description("Variable bitrate mode with MinQP (deprecated)")]
      vbr_minqp = 1 << 23 | 4,

      /// <summary>Defines the ll_2pass_quality value</summary>
      [Description("Multi-pass optimized for image quality (deprecated)")]
      ll_2pass_quality = 1 << 23 | 8,

      /// <summary>Defines the ll_2pass_size value</summary>
      [Description("Multi-pass optimized for constant frame size (deprecated)")]
      ll_2pass_size = 1 << 23 | 16,

      /// <summary>Defines the vbr_2pass value</summary>
      [Description("Multi-pass variable bitrate mode (deprecated)")]
      vbr_2pass = 1 << 23 | 32,

      /// <summary>Defines the cbr_ld_hq value</summary>
      [Description("Constant bitrate low delay high quality mode")]
      cbr_ld_hq = 1 << 23 | 8,

      /// <summary>Defines the cbr_hq value</summary>
      [Description("Constant bitrate high quality mode")]
      cbr_hq = 1 << 23 | 16,

      /// <summary>Defines the vbr_hq value</summary>
      [Description("Variable bitrate high quality mode")]
      vbr_hq = 1 << 23 | 32
    }

    /// <summary>Defines the <see cref="gpu" /></summary>
    public enum gpuEnum {
      /// <summary>Defines the any value</summary>
      [Description("Pick the first device available")]
      any = -1,

      /// <summary>Defines the list value</summary>
      [Description("List the available devices")]
      list = -2
    }

    /// <summary>Defines the <see cref="coder" /></summary>
    public enum coderEnum {
      /// <summary>Defines the default value</summary>
      [Description("The default value")]
      @default = -1,

      /// <summary>Defines the auto value</summary>
      [Description("The auto value")]
      auto = 0,

      /// <summary>Defines the cabac value</summary>
      [Description("The cabac value")]
      cabac = 1,

      /// <summary>Defines the cavlc value</summary>
      [Description("The cavlc value")]
      cavlc = 2,

      /// <summary>Defines the ac value</summary>
      [Description("The ac value")]
      ac = 1,

      /// <summary>Defines the vlc value</summary>
      [Description("The vlc value")]
      vlc = 2
    }

    /// <summary>Defines the <see cref="b_ref_mode" /></summary>
    public enum b_ref_modeEnum {
      /// <summary>Defines the disabled value</summary>
      [Description("B frames will not be used for reference")]
      disabled = 0,

      /// <summary>Defines the each value</summary>
      [Description("Each B frame will be used for reference")]
      each = 1,

      /// <summary>Defines the middle value</summary>
      [Description("Only (number of B frames)/2 will be used for reference")]
      middle = 2
    }

    /// <summary>Defines the FLAGS1</summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;

    /// <summary>Defines the ConstKey</summary>
    private const string ConstKey = "nvenc";

    /// <summary>Defines the ConstDescription</summary>
    private const string ConstDescription = "NVIDIA NVENC H.264 encoder";

    /// <summary>Defines the <see cref="ConstGeneralCaps" /></summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.SliceThreads | GeneralCaps.Delay |
                                                 GeneralCaps.Hardware;

    /// <summary>Defines the <see cref="ConstThreadingCaps" /></summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

    /// <summary>Defines the <see cref="ConstHwDevices" /></summary>
    private static readonly HardwareDevice[] ConstHwDevices = {};

    /// <summary>Defines the <see cref="ConstPixelFormats" /></summary>
    private static readonly PixelFormat[] ConstPixelFormats = {new PixelFormat(ColorFormats.yuv420p, Endian.LittleEndian)};

    /// <summary>Initializes a new instance of the <see cref="nvenc" /> class.</summary>
    public nvenc() : base(key: ConstKey, description: ConstDescription,
                          generalCaps: ConstGeneralCaps, threadingCaps: ConstThreadingCaps, hwDevices: ConstHwDevices,
                          pixelFormats: ConstPixelFormats, optionDefinitions: OptionDefinitions) {
    }

    /// <summary>Gets the OptionDefinitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    /// <summary>
    /// DefaultValue is metadata only and assigns nothing; the property reads whatever Options holds
    /// for the key. The value 2 corresponds to presetEnum.medium.
    /// </summary>
    [Description("Set the encoding preset")]
    [DefaultValue(2)]
    public presetEnum? preset {
      // A null option stays null through the lifted cast. Any other integer is returned as a
      // presetEnum even when no member has that value.
      get => (presetEnum?) Options.Int["preset"];
      set => Options.Int["preset"] = (int?) value;
    }

    /// <summary>
    /// The default 1 corresponds to profileEnum.main.
    /// </summary>
    [Description("Set the encoding profile")]
    [DefaultValue(1)]
    public profileEnum? profile {
      get => (profileEnum?) Options.Int["profile"];
      set => Options.Int["profile"] = (int?) value;
    }

    [Description("Set the encoding level restriction")]
    [DefaultValue(0)]
    public levelEnum? level {
      // levelEnum has aliases: _1 and _1_0 are both 10, and _1b and _1_0b are both 9. A value read
      // back therefore shows only one name of each pair. The default 0 is auto.
      get => (levelEnum?) Options.Int["level"];
      set => Options.Int["level"] = (int?) value;
    }

    [Description("Override the preset rate-control")]
    [DefaultValue(-1)]
    public rcEnum? rc {
      // The lifted cast does not check membership: the default -1 and any other integer come back
      // as an unnamed rcEnum value. Several members share a value, for example cbr_ld_hq and
      // ll_2pass_quality are both 1 << 23 | 8 = 8388616, so a value read back may print under
      // either name.
      get => (rcEnum?) Options.Int["rc"];
      set => Options.Int["rc"] = (int?) value;
    }

    [Description("Number of frames to look ahead for rate-control")]
    [DefaultValue(0)]
    public int? rc_lookahead {
      // Keys must match the option names exactly as spelled here. Some use hyphens
      // ("rc-lookahead", "no-scenecut") and others keep underscores ("b_adapt", "nonref_p"), so
      // they cannot be derived from the property names.
      get => Options.Int["rc-lookahead"];
      set => Options.Int["rc-lookahead"] = value;
    }

    [Description("Number of concurrent surfaces")]
    [DefaultValue(0)]
    public int? surfaces {
      get => Options.Int["surfaces"];
      set => Options.Int["surfaces"] = value;
    }

    [Description("Use cbr encoding mode")]
    [DefaultValue(false)]
    public bool? cbr {
      get => Options.Bool["cbr"];
      set => Options.Bool["cbr"] = value;
    }

    /// <summary>
    /// A DefaultValue of null declares no default for this flag, unlike the other boolean options.
    /// </summary>
    [Description("Use 2pass encoding mode")]
    [DefaultValue(null)]
    public bool? _2pass {
      // The option key is "2pass". The property needs a leading underscore because a C# identifier
      // cannot start with a digit.
      get => Options.Bool["2pass"];
      set => Options.Bool["2pass"] = value;
    }

    [Description("Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on.")]
    [DefaultValue(-1)]
    public gpuEnum? gpu {
      // gpuEnum names only the negative choices, -1 and -2. A device index such as 1 for the
      // second GPU is set as (gpuEnum?)1 and read back unchanged, because the cast accepts
      // integers that have no member.
      get => (gpuEnum?) Options.Int["gpu"];
      set => Options.Int["gpu"] = (int?) value;
    }

    /// <summary>
    /// The declared default is int.MaxValue, so code that adds to the default value overflows.
    /// </summary>
    [Description("Delay frame output by the given amount of frames")]
    [DefaultValue(int.MaxValue)]
    public int? delay {
      get => Options.Int["delay"];
      set => Options.Int["delay"] = value;
    }

    /// <summary>
    /// The description speaks of setting 1, but the property is a bool, so true stands for that
    /// setting. It only has an effect when lookahead is enabled.
    /// </summary>
    [Description("When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts")]
    [DefaultValue(false)]
    public bool? no_scenecut {
      get => Options.Bool["no-scenecut"];
      set => Options.Bool["no-scenecut"] = value;
    }

    [Description("If forcing keyframes, force them as IDR frames.")]
    [DefaultValue(false)]
    public bool? forced_idr {
      get => Options.Bool["forced-idr"];
      set => Options.Bool["forced-idr"] = value;
    }

    /// <summary>
    /// This flag defaults to true, unlike the other boolean flags. Setting false turns off adaptive
    /// B-frame decision when lookahead is enabled.
    /// </summary>
    [Description("When lookahead is enabled, set this to 0 to disable adaptive B-frame decision")]
    [DefaultValue(true)]
    public bool? b_adapt {
      get => Options.Bool["b_adapt"];
      set => Options.Bool["b_adapt"] = value;
    }

    [Description("Set to 1 to enable Spatial AQ")]
    [DefaultValue(false)]
    public bool? spatial_aq {
      get => Options.Bool["spatial-aq"];
      set => Options.Bool["spatial-aq"] = value;
    }

    [Description("Set to 1 to enable Temporal AQ")]
    [DefaultValue(false)]
    public bool? temporal_aq {
      get => Options.Bool["temporal-aq"];
      set => Options.Bool["temporal-aq"] = value;
    }

    [Description("Set 1 to indicate zero latency operation (no reordering delay)")]
    [DefaultValue(false)]
    public bool? zerolatency {
      get => Options.Bool["zerolatency"];
      set => Options.Bool["zerolatency"] = value;
    }

    [Description("Set this to 1 to enable automatic insertion of non-reference P-frames")]
    [DefaultValue(false)]
    public bool? nonref_p {
      get => Options.Bool["nonref_p"];
      set => Options.Bool["nonref_p"] = value;
    }

    [Description("Set 1 to minimize GOP-to-GOP rate fluctuations")]
    [DefaultValue(false)]
    public bool? strict_gop {
      get => Options.Bool["strict_gop"];
      set => Options.Bool["strict_gop"] = value;
    }

    [Description(
      "When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive)")]
    [DefaultValue(8)]
    public int? aq_strength {
      // The scale runs from 1 to 15 per the description and applies only with spatial_aq enabled.
      // The setter passes any integer through.
      get => Options.Int["aq-strength"];
      set => Options.Int["aq-strength"] = value;
    }

    [Description(
      "Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control")]
    [DefaultValue(0)]
    public float? cq {
      // Unlike the other numeric options, this one is stored through Options.Float. The 0 to 51
      // range from the description is not enforced here; 0 means automatic.
      get => Options.Float["cq"];
      set => Options.Float["cq"] = value;
    }

    [Description("Use access unit delimiters")]
    [DefaultValue(false)]
    public bool? aud {
      get => Options.Bool["aud"];
      set => Options.Bool["aud"] = value;
    }

    [Description("Bluray compatibility workarounds")]
    [DefaultValue(false)]
    public bool? bluray_compat {
      get => Options.Bool["bluray-compat"];
      set => Options.Bool["bluray-compat"] = value;
    }

    /// <summary>
    /// Each of init_qpP, init_qpB and init_qpI defaults to -1 and is set independently.
    /// </summary>
    [Description("Initial QP value for P frame")]
    [DefaultValue(-1)]
    public int? init_qpP {
      get => Options.Int["init_qpP"];
      set => Options.Int["init_qpP"] = value;
    }

    [Description("Initial QP value for B frame")]
    [DefaultValue(-1)]
    public int? init_qpB {
      get => Options.Int["init_qpB"];
      set => Options.Int["init_qpB"] = value;
    }

    [Description("Initial QP value for I frame")]
    [DefaultValue(-1)]
    public int? init_qpI {
      get => Options.Int["init_qpI"];
      set => Options.Int["init_qpI"] = value;
    }

    /// <summary>
    /// The default -1 is outside the usual QP range, so it marks that no constant QP is set.
    /// </summary>
    [Description("Constant quantization parameter rate control method")]
    [DefaultValue(-1)]
    public int? qp {
      get => Options.Int["qp"];
      set => Options.Int["qp"] = value;
    }

    /// <summary>
    /// This is an int rather than a bool, even though the description speaks of enabling it with 1.
    /// </summary>
    [Description("Set 1 to enable weighted prediction")]
    [DefaultValue(0)]
    public int? weighted_pred {
      get => Options.Int["weighted_pred"];
      set => Options.Int["weighted_pred"] = value;
    }

    [Description("Coder type")]
    [DefaultValue(-1)]
    public coderEnum? coder {
      // ac equals cabac (1) and vlc equals cavlc (2), so a stored 1 or 2 does not record which
      // spelling was set. The default -1 is @default.
      get => (coderEnum?) Options.Int["coder"];
      set => Options.Int["coder"] = (int?) value;
    }

    [Description("Use B frames as references")]
    [DefaultValue(0)]
    public b_ref_modeEnum? b_ref_mode {
      // middle uses only half of the B frames for reference; for example, with 4 B frames, 2 are
      // used.
      get => (b_ref_modeEnum?) Options.Int["b_ref_mode"];
      set => Options.Int["b_ref_mode"] = (int?) value;
    }

    [Description("Use A53 Closed Captions (if available)")]
    [DefaultValue(true)]
    public bool? a53cc {
      // This flag defaults to true; captions are used only if the input carries them.
      get => Options.Bool["a53cc"];
      set => Options.Bool["a53cc"] = value;
    }

    /// <summary>
    /// 0 means automatic per the description; any positive value is passed through unchecked.
    /// </summary>
    [Description("Specifies the DPB size used for encoding (0 means automatic)")]
    [DefaultValue(0)]
    public int? dpb_size {
      get => Options.Int["dpb_size"];
      set => Options.Int["dpb_size"] = value;
    }
  }
}
