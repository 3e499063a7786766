/*
 * Exposes video encoder options as typed, nullable C# properties over an option store keyed by
 * FFmpeg option names. Each property forwards to one of the base class's typed indexers (Int,
 * Int64, Float, String, Rational or Flags), using the option name as the key. A getter returns
 * whatever that key holds, and a setter replaces it. Enum-typed properties convert to and from int
 * with lifted casts, and flag-set properties pass through FlagsConverter as strings. Every
 * instance hands the one static OptionDefinitions collection to the base constructor.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Options
{
    /// <summary>
    /// The OptionsVideoOutput.
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Options.OptionsOutputStream" />
    [Serializable]
    public sealed partial class OptionsVideoOutput : OptionsOutputStream
    {
        #region Definition & Constructor

        /// <summary>
        /// These private constants combine AvOptionFlags bits that say where an option applies:
        /// encoding, decoding or both; which of audio, video and subtitles it affects; and whether
        /// it is runtime, filtering or deprecated. ConstFlags1 is encoding for audio and video, and
        /// ConstFlags2 is encoding for video only.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam;
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        /// <summary>
        /// ConstFlags3 is the broadest encoding and decoding mix, covering audio, video and
        /// subtitles. ConstFlags4 narrows that to video only, and ConstFlags5 to audio plus video.
        /// </summary>
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles;
        private const AvOptionFlags ConstFlags4 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const AvOptionFlags ConstFlags5 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam;
        /// <summary>
        /// ConstFlags6 through ConstFlags8 carry both the Runtime and Filtering bits with differing
        /// media types, and none of them has an Encoding or Decoding bit.
        /// </summary>
        private const AvOptionFlags ConstFlags6 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering;
        private const AvOptionFlags ConstFlags7 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering;
        private const AvOptionFlags ConstFlags8 = AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering;
        /// <summary>
        /// ConstFlags9 is the empty set. ConstFlags10 marks a video runtime option without the
        /// Filtering bit.
        /// </summary>
        private const AvOptionFlags ConstFlags9 = AvOptionFlags.None;
        private const AvOptionFlags ConstFlags10 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime;
        /// <summary>
        /// ConstFlags11 through ConstFlags14 all include Deprecated, and each pairs it with a
        /// different mix of media-type, Runtime and Filtering bits.
        /// </summary>
        private const AvOptionFlags ConstFlags11 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated;
        private const AvOptionFlags ConstFlags12 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated;
        private const AvOptionFlags ConstFlags13 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Deprecated;
        private const AvOptionFlags ConstFlags14 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated;

        /// <summary>
        /// Lists all the option definitions of FFmpeg's AVOptions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the OptionsVideoOutput class.
        /// </summary>
        public OptionsVideoOutput()
            : base(OptionDefinitions) { }

        #region Properties

        /// <summary>Set bitrate (in bits/s)</summary>
        [DefaultValue(200000)]
        [Description("Set bitrate (in bits/s)")]
        public long? VideoBitrate
        {
            // Reads the 64-bit store under FFmpeg key "b". The DefaultValue attribute only
            // documents 200000; the getter never falls back to it, so it returns only what the
            // store holds.
            get => Int64["b"];
            // The value, null included, goes straight to the store under "b". No range check
            // happens here, so zero or negative bitrates reach the store unchanged.
            set => Int64["b"] = value;
        }

        /// <summary>Set video bitrate tolerance (in bits/s). In 1-pass mode, bitrate tolerance specifies how far ratecontrol is willing to deviate from the target average bitrate value. This is not related to minimum/maximum bitrate. Lowering tolerance too much has an adverse effect on quality.</summary>
        [DefaultValue(4000000)]
        [Description("Set video bitrate tolerance (in bits/s). In 1-pass mode, bitrate tolerance specifies how far ratecontrol is willing to deviate from the target average bitrate value. This is not related to minimum/maximum bitrate. Lowering tolerance too much has an adverse effect on quality.")]
        public int? BitrateTolerance
        {
            // Unlike VideoBitrate, this uses the 32-bit Int store. A tolerance above 2147483647
            // cannot be expressed, while the documented 4000000 fits easily.
            get => Int["bt"];
            set => Int["bt"] = value;
        }

        /// <summary>The flags.</summary>
        [DefaultValue(null)]
        [Description("The flags")]
        public flagsEnum? flags
        {
            // The flag set lives as a string under "flags" and is parsed back into flagsEnum on
            // every read. Because flagsEnum? is a value type, adding a bit to the returned value
            // has no effect until it is assigned back.
            get => FlagsConverter.ParseAsFlags<flagsEnum>(Flags["flags"]);
            // FlagsConverter turns the nullable enum into its string form before storage, so
            // combined bits travel as one string entry.
            set => Flags["flags"] = FlagsConverter.ToFlagsString(value);
        }


        /// <summary>The flags2.</summary>
        [DefaultValue(null)]
        [Description("The flags2")]
        public flags2Enum? flags2
        {
            // Uses the same string round trip as flags, but under the separate key "flags2" with
            // its own enum, so it is set independently of flags.
            get => FlagsConverter.ParseAsFlags<flags2Enum>(Flags["flags2"]);
            set => Flags["flags2"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>Set the group of picture (GOP) size</summary>
        [DefaultValue(12)]
        [Description("Set the group of picture (GOP) size")]
        public int? GopSize
        {
            // The key is "g", not the property name, so any lookup by option name must use "g".
            get => Int["g"];
            set => Int["g"] = value;
        }

        /// <summary>Video quantizer scale compression (VBR). Constant of ratecontrol equation. Recommended range for default rc_eq: 0.0-1.0</summary>
        [DefaultValue(0.5)]
        [Description("Video quantizer scale compression (VBR). Constant of ratecontrol equation. Recommended range for default rc_eq: 0.0-1.0")]
        public float? qcomp
        {
            // This value is float-backed. The 0.0-1.0 range in the description is advisory, and
            // this accessor does not enforce it.
            get => Float["qcomp"];
            set => Float["qcomp"] = value;
        }

        /// <summary>Video quantizer scale blur (VBR)</summary>
        [DefaultValue(0.5)]
        [Description("Video quantizer scale blur (VBR)")]
        public float? qblur
        {
            get => Float["qblur"];
            set => Float["qblur"] = value;
        }

        /// <summary>Minimum video quantizer scale (VBR)</summary>
        [DefaultValue(2)]
        [Description("Minimum video quantizer scale (VBR)")]
        public int? qmin
        {
            // qmin and qmax are stored under separate keys, and nothing here checks that qmin is
            // at most qmax. The defaults 2 and 31 are consistent, but assigning 40 to qmin leaves
            // an inverted pair in the store.
            get => Int["qmin"];
            set => Int["qmin"] = value;
        }

        /// <summary>Maximum video quantizer scale (VBR)</summary>
        [DefaultValue(31)]
        [Description("Maximum video quantizer scale (VBR)")]
        public int? qmax
        {
            get => Int["qmax"];
            set => Int["qmax"] = value;
        }

        /// <summary>Maximum difference between the quantizer scales (VBR)</summary>
        [DefaultValue(3)]
        [Description("Maximum difference between the quantizer scales (VBR)")]
        public int? qdiff
        {
            // qdiff is written independently of qmin and qmax; no relation among the three is
            // checked.
            get => Int["qdiff"];
            set => Int["qdiff"] = value;
        }

        /// <summary>Set maximum number of B-frames between non-B-frames</summary>
        [DefaultValue(0)]
        [Description("Set maximum number of B-frames between non-B-frames")]
        public int? BFrameCount
        {
            // The key is "bf". The documented default 0 allows no B-frames between non-B-frames.
            get => Int["bf"];
            set => Int["bf"] = value;
        }

        /// <summary>QP factor between P- and B-frames</summary>
        [DefaultValue(1.25)]
        [Description("QP factor between P- and B-frames")]
        public float? b_qfactor
        {
            // This float stores the P-to-B quantizer factor. It is kept apart from b_qoffset, so
            // each must be set on its own.
            get => Float["b_qfactor"];
            set => Float["b_qfactor"] = value;
        }

        /// <summary>Strategy to choose between I/P/B-frames</summary>
        [DefaultValue(0)]
        [Description("Strategy to choose between I/P/B-frames")]
        public int? b_strategy
        {
            get => Int["b_strategy"];
            set => Int["b_strategy"] = value;
        }

        /// <summary>RTP payload size in bytes</summary>
        [DefaultValue(0)]
        [Description("RTP payload size in bytes")]
        public int? ps
        {
            // The RTP payload size is an ordinary int under "ps", with no bound applied here.
            get => Int["ps"];
            set => Int["ps"] = value;
        }

        /// <summary>How strictly to follow the standards</summary>
        [DefaultValue(0)]
        [Description("How strictly to follow the standards")]
        public strictEnum? strict
        {
            // The stored int is cast to strictEnum? with a lifted conversion. Null stays null, and
            // an int that names no member, such as 99, still comes back as an enum value without
            // error.
            get => (strictEnum?)Int["strict"];
            // Casting back to int? keeps null as null, so assigning null stores null rather than
            // 0.
            set => Int["strict"] = (int?)value;
        }

        /// <summary>QP offset between P- and B-frames</summary>
        [DefaultValue(1.25)]
        [Description("QP offset between P- and B-frames")]
        public float? b_qoffset
        {
            // Its documented default, 1.25, matches b_qfactor's. The keys differ, so changing one
            // leaves the other as it was.
            get => Float["b_qoffset"];
            set => Float["b_qoffset"] = value;
        }

        /// <summary>Use MPEG quantizers instead of H.263</summary>
        [DefaultValue(0)]
        [Description("Use MPEG quantizers instead of H.263")]
        public int? mpeg_quant
        {
            get => Int["mpeg_quant"];
            set => Int["mpeg_quant"] = value;
        }

        /// <summary>Maximum bitrate (in bits/s). Used for VBV together with bufsize.</summary>
        [DefaultValue(0)]
        [Description("Maximum bitrate (in bits/s). Used for VBV together with bufsize.")]
        public long? maxrate
        {
            // maxrate and minrate use the 64-bit store, while bufsize uses the 32-bit one. A rate
            // can therefore exceed 2147483647 bits/s, but a buffer size cannot.
            get => Int64["maxrate"];
            set => Int64["maxrate"] = value;
        }

        /// <summary>Minimum bitrate (in bits/s). Most useful in setting up a CBR encode. It is of little use otherwise.</summary>
        [DefaultValue(0)]
        [Description("Minimum bitrate (in bits/s). Most useful in setting up a CBR encode. It is of little use otherwise.")]
        public long? minrate
        {
            // Nothing here keeps minrate at or below maxrate.
            get => Int64["minrate"];
            set => Int64["minrate"] = value;
        }

        /// <summary>Set ratecontrol buffer size (in bits)</summary>
        [DefaultValue(0)]
        [Description("Set ratecontrol buffer size (in bits)")]
        public int? bufsize
        {
            // The description pairs bufsize with maxrate for VBV. The two are written separately,
            // and nothing here requires both to be set.
            get => Int["bufsize"];
            set => Int["bufsize"] = value;
        }

        /// <summary>QP factor between P- and I-frames</summary>
        [DefaultValue(-0.8)]
        [Description("QP factor between P- and I-frames")]
        public float? i_qfactor
        {
            // The float store accepts the documented negative default of -0.8; no sign check is
            // applied.
            get => Float["i_qfactor"];
            set => Float["i_qfactor"] = value;
        }

        /// <summary>QP offset between P- and I-frames</summary>
        [DefaultValue(0)]
        [Description("QP offset between P- and I-frames")]
        public float? i_qoffset
        {
            get => Float["i_qoffset"];
            set => Float["i_qoffset"] = value;
        }

        /// <summary>DCT algorithm</summary>
        [DefaultValue(0)]
        [Description("DCT algorithm")]
        public dctEnum? dct
        {
            // Uses the same lifted enum cast as strict: the int under "dct" maps to dctEnum?
            // without checking that it names a member.
            get => (dctEnum?)Int["dct"];
            set => Int["dct"] = (int?)value;
        }

        /// <summary>Compresses bright areas stronger than medium ones</summary>
        [DefaultValue(0)]
        [Description("Compresses bright areas stronger than medium ones")]
        public float? lumi_mask
        {
            // lumi_mask, tcplx_mask, scplx_mask, p_mask and dark_mask are each a float under its
            // own key, each with a documented default of 0.
            get => Float["lumi_mask"];
            set => Float["lumi_mask"] = value;
        }

        /// <summary>Temporal complexity masking</summary>
        [DefaultValue(0)]
        [Description("Temporal complexity masking")]
        public float? tcplx_mask
        {
            get => Float["tcplx_mask"];
            set => Float["tcplx_mask"] = value;
        }

        /// <summary>Spatial complexity masking</summary>
        [DefaultValue(0)]
        [Description("Spatial complexity masking")]
        public float? scplx_mask
        {
            get => Float["scplx_mask"];
            set => Float["scplx_mask"] = value;
        }

        /// <summary>Inter masking</summary>
        [DefaultValue(0)]
        [Description("Inter masking")]
        public float? p_mask
        {
            get => Float["p_mask"];
            set => Float["p_mask"] = value;
        }

        /// <summary>Compresses dark areas stronger than medium ones</summary>
        [DefaultValue(0)]
        [Description("Compresses dark areas stronger than medium ones")]
        public float? dark_mask
        {
            get => Float["dark_mask"];
            set => Float["dark_mask"] = value;
        }

        /// <summary>Select IDCT implementation</summary>
        [DefaultValue(0)]
        [Description("Select IDCT implementation")]
        public idctEnum? idct
        {
            // The inverse transform choice is stored as an int under "idct", separate from "dct",
            // so setting one does not touch the other.
            get => (idctEnum?)Int["idct"];
            set => Int["idct"] = (int?)value;
        }

        /// <summary>Prediction method</summary>
        [DefaultValue(0)]
        [Description("Prediction method")]
        public predEnum? pred
        {
            // pred follows the same enum-over-int pattern, with a lifted cast in both directions.
            get => (predEnum?)Int["pred"];
            set => Int["pred"] = (int?)value;
        }

        /// <summary>Sample aspect ratio</summary>
        [DefaultValue(0)]
        [Description("Sample aspect ratio")]
        public Media.Model.Types.Rational? aspect
        {
            // Keys "aspect" and "sar" share a description but are distinct entries. This property
            // writes only "aspect", and the next one writes only "sar".
            get => Rational["aspect"];
            set => Rational["aspect"] = value;
        }

        /// <summary>Sample aspect ratio</summary>
        [DefaultValue(0)]
        [Description("Sample aspect ratio")]
        public Media.Model.Types.Rational? sar
        {
            get => Rational["sar"];
            set => Rational["sar"] = value;
        }

        /// <summary>Print specific debug info</summary>
        [DefaultValue(null)]
        [Description("Print specific debug info")]
        public debugEnum? debug
        {
            // Debug flags use the same string round trip as flags, converted through
            // FlagsConverter on each access.
            get => FlagsConverter.ParseAsFlags<debugEnum>(Flags["debug"]);
            set => Flags["debug"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>Diamond type &amp; size for motion estimation</summary>
        [DefaultValue(0)]
        [Description("Diamond type & size for motion estimation")]
        public int? dia_size
        {
            // dia_size and pre_dia_size are separate keys. The pre-pass size is only stored and is
            // not derived from this one.
            get => Int["dia_size"];
            set => Int["dia_size"] = value;
        }

        /// <summary>Amount of motion predictors from the previous frame</summary>
        [DefaultValue(0)]
        [Description("Amount of motion predictors from the previous frame")]
        public int? last_pred
        {
            get => Int["last_pred"];
            set => Int["last_pred"] = value;
        }

        /// <summary>Pre motion estimation</summary>
        [DefaultValue(0)]
        [Description("Pre motion estimation")]
        public int? preme
        {
            // preme is a plain int under "preme". pre_dia_size and precmp are set on their own
            // keys.
            get => Int["preme"];
            set => Int["preme"] = value;
        }

        /// <summary>Diamond type &amp; size for motion estimation pre-pass</summary>
        [DefaultValue(0)]
        [Description("Diamond type & size for motion estimation pre-pass")]
        public int? pre_dia_size
        {
            get => Int["pre_dia_size"];
            set => Int["pre_dia_size"] = value;
        }

        /// <summary>Sub-pel motion estimation quality</summary>
        [DefaultValue(8)]
        [Description("Sub-pel motion estimation quality")]
        public int? SubPelQuality
        {
            // The key is "subq", which differs from the property name.
            get => Int["subq"];
            set => Int["subq"] = value;
        }

        /// <summary>Limit motion vectors range (1023 for DivX player)</summary>
        [DefaultValue(0)]
        [Description("Limit motion vectors range (1023 for DivX player)")]
        public int? me_range
        {
            // The description names 1023 for one player. The documented default 0 is stored as a
            // plain int, like any other value.
            get => Int["me_range"];
            set => Int["me_range"] = value;
        }

        /// <summary>The global_quality</summary>
        [DefaultValue(0)]
        [Description("The global_quality")]
        public int? global_quality
        {
            // global_quality forwards unchanged to the Int store under its own name, as do most
            // int options below.
            get => Int["global_quality"];
            set => Int["global_quality"] = value;
        }

        /// <summary>The coder</summary>
        [DefaultValue(0)]
        [Description("The coder")]
        public coderEnum? coder
        {
            // coder uses the enum-over-int pattern with coderEnum, so an unknown int still casts
            // without error.
            get => (coderEnum?)Int["coder"];
            set => Int["coder"] = (int?)value;
        }

        /// <summary>Context model</summary>
        [DefaultValue(0)]
        [Description("Context model")]
        public int? context
        {
            get => Int["context"];
            set => Int["context"] = value;
        }

        /// <summary>Macroblock decision algorithm (high quality mode)</summary>
        [DefaultValue(0)]
        [Description("Macroblock decision algorithm (high quality mode)")]
        public mbdEnum? mbd
        {
            // mbd converts through mbdEnum? with lifted casts, so null passes through in both
            // directions.
            get => (mbdEnum?)Int["mbd"];
            set => Int["mbd"] = (int?)value;
        }

        /// <summary>Scene change threshold</summary>
        [DefaultValue(0)]
        [Description("Scene change threshold")]
        public int? sc_threshold
        {
            get => Int["sc_threshold"];
            set => Int["sc_threshold"] = value;
        }

        /// <summary>Noise reduction</summary>
        [DefaultValue(0)]
        [Description("Noise reduction")]
        public int? NoiseReduction
        {
            // The key is "nr"; the property name does not match it.
            get => Int["nr"];
            set => Int["nr"] = value;
        }

        /// <summary>Number of bits which should be loaded into the rc buffer before decoding starts</summary>
        [DefaultValue(0)]
        [Description("Number of bits which should be loaded into the rc buffer before decoding starts")]
        public int? rc_init_occupancy
        {
            // Like bufsize, this counts bits and is stored as an int, so its range stops at
            // 2147483647.
            get => Int["rc_init_occupancy"];
            set => Int["rc_init_occupancy"] = value;
        }

        /// <summary>Set the number of threads</summary>
        [Description("Set the number of threads")]
        public int? threads
        {
            // Unlike most properties here, threads has no DefaultValue attribute, so tools that
            // read DefaultValueAttribute find no default for it.
            get => Int["threads"];
            set => Int["threads"] = value;
        }

        /// <summary>Intra_dc_precision</summary>
        [DefaultValue(0)]
        [Description("Intra_dc_precision")]
        public int? IntraDcPrecision
        {
            // The key is "dc"; the property name does not match it.
            get => Int["dc"];
            set => Int["dc"] = value;
        }

        /// <summary>Nsse weight</summary>
        [DefaultValue(8)]
        [Description("Nsse weight")]
        public int? nssew
        {
            get => Int["nssew"];
            set => Int["nssew"] = value;
        }

        /// <summary>The profile.</summary>
        [Description("The profile")]
        public string profile
        {
            // profile is the only string-typed option in this class and has no DefaultValue. The
            // text is stored as given, with no check against any list of names.
            get => String["profile"];
            set => String["profile"] = value;
        }

        /// <summary>The level.</summary>
        [Description("The level")]
        public int? level
        {
            // level is an int with no DefaultValue attribute, so it has no documented default.
            get => Int["level"];
            set => Int["level"] = value;
        }

        /// <summary>Frame skip threshold</summary>
        [DefaultValue(0)]
        [Description("Frame skip threshold")]
        public int? skip_threshold
        {
            get => Int["skip_threshold"];
            set => Int["skip_threshold"] = value;
        }

        /// <summary>Frame skip factor</summary>
        [DefaultValue(0)]
        [Description("Frame skip factor")]
        public int? skip_factor
        {
            get => Int["skip_factor"];
            set => Int["skip_factor"] = value;
        }

        /// <summary>Frame skip exponent</summary>
        [DefaultValue(0)]
        [Description("Frame skip exponent")]
        public int? skip_exp
        {
            get => Int["skip_exp"];
            set => Int["skip_exp"] = value;
        }

        /// <summary>Frame skip compare function</summary>
        [DefaultValue(13)]
        [Description("Frame skip compare function")]
        public skipcmpEnum? skipcmp
        {
            // The documented default 13 is a raw int. The getter casts whatever int is stored to
            // skipcmpEnum? without validation.
            get => (skipcmpEnum?)Int["skipcmp"];
            set => Int["skipcmp"] = (int?)value;
        }

        /// <summary>Full-pel ME compare function</summary>
        [DefaultValue(0)]
        [Description("Full-pel ME compare function")]
        public cmpEnum? cmp
        {
            // cmp, subcmp, mbcmp, ildctcmp and precmp each have their own enum and key, so each
            // compare function is chosen independently.
            get => (cmpEnum?)Int["cmp"];
            set => Int["cmp"] = (int?)value;
        }

        /// <summary>Sub-pel ME compare function</summary>
        [DefaultValue(0)]
        [Description("Sub-pel ME compare function")]
        public subcmpEnum? subcmp
        {
            get => (subcmpEnum?)Int["subcmp"];
            set => Int["subcmp"] = (int?)value;
        }

        /// <summary>Macroblock compare function</summary>
        [DefaultValue(0)]
        [Description("Macroblock compare function")]
        public mbcmpEnum? mbcmp
        {
            get => (mbcmpEnum?)Int["mbcmp"];
            set => Int["mbcmp"] = (int?)value;
        }

        /// <summary>Interlaced DCT compare function</summary>
        [DefaultValue(8)]
        [Description("Interlaced DCT compare function")]
        public ildctcmpEnum? ildctcmp
        {
            get => (ildctcmpEnum?)Int["ildctcmp"];
            set => Int["ildctcmp"] = (int?)value;
        }

        /// <summary>Pre motion estimation compare function</summary>
        [DefaultValue(0)]
        [Description("Pre motion estimation compare function")]
        public precmpEnum? precmp
        {
            get => (precmpEnum?)Int["precmp"];
            set => Int["precmp"] = (int?)value;
        }

        /// <summary>Minimum macroblock Lagrange factor (VBR)</summary>
        [DefaultValue(236)]
        [Description("Minimum macroblock Lagrange factor (VBR)")]
        public int? mblmin
        {
            // mblmin and mblmax have documented defaults of 236 and 3658. Nothing here keeps
            // mblmin at or below mblmax.
            get => Int["mblmin"];
            set => Int["mblmin"] = value;
        }

        /// <summary>Maximum macroblock Lagrange factor (VBR)</summary>
        [DefaultValue(3658)]
        [Description("Maximum macroblock Lagrange factor (VBR)")]
        public int? mblmax
        {
            get => Int["mblmax"];
            set => Int["mblmax"] = value;
        }

        /// <summary>Motion estimation bitrate penalty compensation (1.0 = 256)</summary>
        [DefaultValue(256)]
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        public int? MotionEstimationPenaltyCompensation
        {
            // The key is "mepc", and the value is scaled so that 256 means 1.0. For example, 512
            // asks for a factor of 2.0 and 128 for 0.5.
            get => Int["mepc"];
            set => Int["mepc"] = value;
        }

        /// <summary>Refine the two motion vectors used in bidirectional macroblocks</summary>
        [DefaultValue(1)]
        [Description("Refine the two motion vectors used in bidirectional macroblocks")]
        public int? bidir_refine
        {
            // bidir_refine is a plain int with a documented default of 1.
            get => Int["bidir_refine"];
            set => Int["bidir_refine"] = value;
        }

        /// <summary>Downscale frames for dynamic B-frame decision</summary>
        [DefaultValue(0)]
        [Description("Downscale frames for dynamic B-frame decision")]
        public int? brd_scale
        {
            get => Int["brd_scale"];
            set => Int["brd_scale"] = value;
        }

        /// <summary>Minimum interval between IDR-frames</summary>
        [DefaultValue(25)]
        [Description("Minimum interval between IDR-frames")]
        public int? keyint_min
        {
            // keyint_min and GopSize ("g") are separate keys, and no comparison between them is
            // made here.
            get => Int["keyint_min"];
            set => Int["keyint_min"] = value;
        }

        /// <summary>Reference frames to consider for motion compensation</summary>
        [DefaultValue(1)]
        [Description("Reference frames to consider for motion compensation")]
        public int? refs
        {
            // The count of reference frames is stored as an int under "refs" without bounds.
            get => Int["refs"];
            set => Int["refs"] = value;
        }

        /// <summary>Chroma QP offset from luma</summary>
        [DefaultValue(0)]
        [Description("Chroma QP offset from luma")]
        public int? chromaoffset
        {
            get => Int["chromaoffset"];
            set => Int["chromaoffset"] = value;
        }

        /// <summary>Rate-distortion optimal quantization</summary>
        [DefaultValue(0)]
        [Description("Rate-distortion optimal quantization")]
        public int? trellis
        {
            // trellis, like the other int options, forwards unchanged to the Int store.
            get => Int["trellis"];
            set => Int["trellis"] = value;
        }

        #endregion
    }
}
