/*
 * Builds the fixed catalogue of options that a video output stream accepts, once per type, inside
 * the static constructor. Each entry is a typed definition: 64-bit or 32-bit integer, float,
 * rational, string, boolean, valueless switch, named enum or named flag set. Most entries carry a
 * name, help text, a default, an AvOptionFlags mask and, for most numeric kinds, a lower and upper
 * bound. Enum entries attach an EnumValueCollection that maps names to numbers, where several
 * names may share one number. Flag entries attach a FlagValueCollection of named members without
 * numbers. All entries collect in a local OptionDefCollection that is assigned to
 * OptionDefinitions only after the last Add, and nothing here parses or checks user input against
 * them.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Options
{
    /// <summary>
    /// Video output options
    /// </summary>
    public sealed partial class OptionsVideoOutput : OptionsOutputStream
    {
        /// <summary>
        /// The C# runtime runs a static constructor once, before the first instance is created or
        /// the first static member of this class is used, so the whole catalogue below is built a
        /// single time. If any constructor call below throws, the type fails to initialise and
        /// later uses of the class raise TypeInitializationException.
        /// </summary>
        static OptionsVideoOutput()
        {
            // Definitions accumulate in this local collection rather than in OptionDefinitions, so
            // that property is written once, at the very end, after every entry has been
            // constructed. Each Add creates a new definition object, and every enum or flag table
            // below is its own separate collection instance.
            var def = new OptionDefCollection();

            // Bitrate is a 64-bit value with default 200000 bits/s, lower bound 0 and upper bound
            // long.MaxValue. Its mask also sets AudioParam, the same Encoding, AudioParam and
            // VideoParam mix that maxrate and minrate use, while the tolerance option right after
            // it is video only.
            def.Add(new OptionDefInt64("b", "set bitrate (in bits/s)", 200000, AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, 0, long.MaxValue));
            // A 32-bit integer, unlike the 64-bit bitrate above. The default of 4000000 is twenty
            // times the bitrate default (4000000 / 200000 = 20). The lower bound of 1 keeps zero
            // and negative tolerances out of range.
            def.Add(new OptionDefInt("bt", "Set video bitrate tolerance (in bits/s). In 1-pass mode, bitrate tolerance specifies how far ratecontrol is willing to deviate from the target average bitrate value. This is not related to minimum/maximum bitrate. Lowering tolerance too much has an adverse effect on quality.", 4000000, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 1, int.MaxValue));
            // A flag set has no default (null) and no numeric bounds. Its legal members are the
            // twelve names in the FlagValueCollection. The parent mask is the union of every
            // context the members use, and each member carries a narrower mask. For example, gray
            // and low_delay add Decoding, global_header adds AudioParam, and bitexact repeats the
            // full parent mask and is the only member that includes Subtitles.
            def.Add(new OptionDefFlags("flags", "", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles, new FlagValueCollection
                {
                    {"mv4", "use four motion vectors per macroblock (MPEG-4)", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {"qpel", "use 1/4-pel motion compensation", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {"loop", "use loop filter", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {"gray", "only decode/encode grayscale", AvOptionFlags.Encoding | AvOptionFlags.VideoParam | AvOptionFlags.Decoding },
                    {"psnr", "error[?] variables will be set during encoding", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {"ildct", "use interlaced DCT", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {"low_delay", "force low delay", AvOptionFlags.Encoding | AvOptionFlags.VideoParam | AvOptionFlags.Decoding },
                    {"global_header", "place global headers in extradata instead of every keyframe", AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam },
                    {"bitexact", "use only bitexact functions (except (I)DCT)", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles },
                    {"aic", "H.263 advanced intra coding / MPEG-4 AC prediction", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {"ilme", "interlaced motion estimation", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {"cgop", "closed GOP", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // A second flag set, kept apart from flags, whose parent mask leaves out Subtitles.
            // All three members carry only Encoding and VideoParam. local_header and the
            // global_header member of flags describe opposite header placements but sit in
            // different sets, so nothing here stops both from being chosen.
            def.Add(new OptionDefFlags("flags2", "", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, new FlagValueCollection
                {
                    {"fast", "allow non-spec-compliant speedup tricks", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {"noout", "skip bitstream encoding", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {"local_header", "place global headers at every keyframe instead of in extradata", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // GOP size defaults to 12. Its bounds span the whole int range, negatives included, so
            // these bounds on their own do not reject 0 or negative sizes.
            def.Add(new OptionDefInt("g", "set the group of picture (GOP) size", 12, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // The help text recommends 0.0 to 1.0, but the bounds passed are float.MinValue and
            // float.MaxValue, so that range lives only in the description. The default 0.5 falls
            // inside the recommended span.
            def.Add(new OptionDefFloat("qcomp", "video quantizer scale compression (VBR). Constant of ratecontrol equation. Recommended range for default rc_eq: 0.0-1.0", 0.5, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            // Unlike qcomp, this blur factor has a finite lower bound of -1 and shares qcomp's
            // default of 0.5.
            def.Add(new OptionDefFloat("qblur", "video quantizer scale blur (VBR)", 0.5, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, float.MaxValue));
            // The minimum quantizer is bounded to -1..69 with default 2. The matching maximum on
            // the next entry is bounded to -1..1024 with default 31. Each range is checked only
            // against its own bounds, so a pair such as qmin 60 with qmax 31 passes both
            // definitions.
            def.Add(new OptionDefInt("qmin", "minimum video quantizer scale (VBR)", 2, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 69));
            def.Add(new OptionDefInt("qmax", "maximum video quantizer scale (VBR)", 31, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 1024));
            // The quantizer step limit defaults to 3 and is unbounded within int.
            def.Add(new OptionDefInt("qdiff", "maximum difference between the quantizer scales (VBR)", 3, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // B-frame count defaults to 0 (none). The lower bound of -1 admits one negative value,
            // and the upper bound is int.MaxValue.
            def.Add(new OptionDefInt("bf", "set maximum number of B-frames between non-B-frames", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, int.MaxValue));
            // The P-to-B quantizer factor defaults to 1.25 over the full float range. Its offset
            // partner, b_qoffset, uses the same default.
            def.Add(new OptionDefFloat("b_qfactor", "QP factor between P- and B-frames", 1.25, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            // A plain integer with default 0 and full int bounds, not an enum, so no strategy
            // names are attached. The b_sensitivity entry refers to strategy 1 in its help text.
            def.Add(new OptionDefInt("b_strategy", "strategy to choose between I/P/B-frames", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // The payload size in bytes defaults to 0, with full int bounds.
            def.Add(new OptionDefInt("ps", "RTP payload size in bytes", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // The named levels run from 2 down to -2 in descending order. The default 0 matches
            // "normal", the only entry with a null description. The bounds are the full int range,
            // so the five names do not limit which numbers fall inside the bounds. Every entry
            // repeats the parent mask unchanged.
            def.Add(new OptionDefEnum("strict", "how strictly to follow the standards", 0, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    {2, "very", "strictly conform to a older more strict version of the spec or reference software", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam },
                    {1, "strict", "strictly conform to all the things in the spec no matter what the consequences", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam },
                    {0, "normal", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam },
                    {-1, "unofficial", "allow unofficial extensions", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam },
                    {-2, "experimental", "allow non-standardized experimental things", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam }
                }));
            // The offset counterpart of b_qfactor, with the same default of 1.25 and the same full
            // float range.
            def.Add(new OptionDefFloat("b_qoffset", "QP offset between P- and B-frames", 1.25, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            // A 0/1 style switch held as an int with default 0. Because it is not an enum or bool,
            // any int value is within its bounds.
            def.Add(new OptionDefInt("mpeg_quant", "use MPEG quantizers instead of H.263", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // Typed as Int64, but the upper bound is 2147483647L, which equals int.MaxValue, so
            // accepted values never exceed what a signed 32-bit field holds. The lower bound 0
            // excludes negatives. The link to bufsize stated in the help text exists only in the
            // description, and nothing here ties the two definitions together.
            def.Add(new OptionDefInt64("maxrate", "maximum bitrate (in bits/s). Used for VBV together with bufsize.", 0, AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, 0, 2147483647L));
            // Bounds of -2147483648L..2147483647L equal int.MinValue..int.MaxValue. Unlike
            // maxrate, negative values therefore fall inside the range, even though the default is
            // 0 like maxrate.
            def.Add(new OptionDefInt64("minrate", "minimum bitrate (in bits/s). Most useful in setting up a CBR encode. It is of little use otherwise.", 0, AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, -2147483648L, 2147483647L));
            // The buffer size in bits is a plain int with default 0 and full int bounds. Its mask
            // includes AudioParam, matching b, maxrate and minrate.
            def.Add(new OptionDefInt("bufsize", "set ratecontrol buffer size (in bits)", 0, AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // These are the P-to-I counterparts of b_qfactor and b_qoffset: the factor defaults to
            // -0.8 and the offset to 0, both over the full float range.
            def.Add(new OptionDefFloat("i_qfactor", "QP factor between P- and I-frames", -0.8, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            def.Add(new OptionDefFloat("i_qoffset", "QP offset between P- and I-frames", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            // The bounds start at 0 and the named values are 0, 1, 2, 3, 5 and 6. A value of 4 is
            // inside the bounds but has no name in this table. Only auto, fastint, int and faan
            // carry descriptions; mmx and altivec have null help text.
            def.Add(new OptionDefEnum("dct", "DCT algorithm", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "auto", "autoselect a good one", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "fastint", "fast integer", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "int", "accurate integer", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {3, "mmx", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {5, "altivec", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {6, "faan", "floating point AAN DCT", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // Five masking factors follow with the same shape: float, default 0 and the full float
            // range. Changing one does not affect the others, since each is its own definition.
            def.Add(new OptionDefFloat("lumi_mask", "compresses bright areas stronger than medium ones", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            def.Add(new OptionDefFloat("tcplx_mask", "temporal complexity masking", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            def.Add(new OptionDefFloat("scplx_mask", "spatial complexity masking", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            def.Add(new OptionDefFloat("p_mask", "inter masking", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            def.Add(new OptionDefFloat("dark_mask", "compresses dark areas stronger than medium ones", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, float.MinValue, float.MaxValue));
            // Fourteen named entries, not in numeric order: 22 appears before 14, 20 and 128. The
            // names xvid and xvidmmx both map to 14, so a lookup by number has two candidate
            // names. The mask adds Decoding, which the dct entry above does not. The bounds run
            // from 0 up, and 128 is the largest named value.
            def.Add(new OptionDefEnum("idct", "select IDCT implementation", 0, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "auto", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {1, "int", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "simple", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {3, "simplemmx", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {7, "arm", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {8, "altivec", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {10, "simplearm", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {16, "simplearmv5te", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {17, "simplearmv6", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {22, "simpleneon", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {14, "xvid", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {14, "xvidmmx", "deprecated, for compatibility only", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {20, "faani", "floating point AAN IDCT", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {128, "simpleauto", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam }
                }));
            // Three named methods numbered 0..2 with default 0 ("left"). The bounds are the full
            // int range, so they are wider than the named values.
            def.Add(new OptionDefEnum("pred", "prediction method", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "left", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "plane", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "median", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // Rational default and bounds are produced by casting integer literals, giving a range
            // of 0..10 with default 0. The sar entry that follows repeats the same description,
            // bounds and mask under a second name.
            def.Add(new OptionDefRational("aspect", "sample aspect ratio", (Rational)0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, (Rational)0, (Rational)10));
            def.Add(new OptionDefRational("sar", "sample aspect ratio", (Rational)0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, (Rational)0, (Rational)10));
            // A flag set with a single member, rc. The member mask is narrower than the parent
            // mask, which also covers Decoding, AudioParam and Subtitles.
            def.Add(new OptionDefFlags("debug", "print specific debug info", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles, new FlagValueCollection
                {
                    {"rc", "rate control", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // Six motion estimation integers follow: dia_size, last_pred, preme, pre_dia_size,
            // subq and me_range. All use full int bounds, and all default to 0 except subq, which
            // defaults to 8. The value 1023 in the me_range help text is not a bound here.
            def.Add(new OptionDefInt("dia_size", "diamond type & size for motion estimation", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("last_pred", "amount of motion predictors from the previous frame", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("preme", "pre motion estimation", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("pre_dia_size", "diamond type & size for motion estimation pre-pass", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("subq", "sub-pel motion estimation quality", 8, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("me_range", "limit motion vectors range (1023 for DivX player)", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // Empty help text, default 0, full int bounds. The mask includes AudioParam as well as
            // VideoParam.
            def.Add(new OptionDefInt("global_quality", "", 0, AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // The option itself has empty help text, while each of its four named values (0..3)
            // has a description. The default 0 is "vlc".
            def.Add(new OptionDefEnum("coder", "", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "vlc", "variable length coder / Huffman coder", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "ac", "arithmetic coder", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "raw", "raw (no encoding)", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {3, "rle", "run-length coder", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // A plain integer model selector with default 0 and full int bounds.
            def.Add(new OptionDefInt("context", "context model", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // One of the few enums whose bounds (0..2) exactly cover its named values 0, 1 and 2.
            // Any other number falls outside the definition's range. The "simple" entry points at
            // the mbcmp compare option defined further down.
            def.Add(new OptionDefEnum("mbd", "macroblock decision algorithm (high quality mode)", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 2, null,
                new EnumValueCollection
                {
                    {0, "simple", "use mbcmp", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "bits", "use fewest bits", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "rd", "use best rate distortion", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // Three integers with default 0 and full int bounds follow: scene change threshold,
            // noise reduction and rate-control buffer preload.
            def.Add(new OptionDefInt("sc_threshold", "scene change threshold", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("nr", "noise reduction", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("rc_init_occupancy", "number of bits which should be loaded into the rc buffer before decoding starts", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // This uses the shorter integer overload: no default (null) and no minimum or maximum
            // arguments. Unlike the bounded integers above, the definition itself carries no
            // range. level, pass, copypriorss, top and streamid are built the same way.
            def.Add(new OptionDefInt("threads", "set the number of threads", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam));
            // Bounded to -8..16 with default 0, one of the few integer options here with a small
            // finite range on both sides.
            def.Add(new OptionDefInt("dc", "intra_dc_precision", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -8, 16));
            // The weight defaults to 8 with full int bounds. It is a separate definition from the
            // "nsse" member (value 10) listed in the compare-function tables.
            def.Add(new OptionDefInt("nssew", "nsse weight", 8, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // A string with null default and no bounds, while level on the next entry is an
            // integer with null default. Both masks include AudioParam.
            def.Add(new OptionDefString("profile", "", null, AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam));
            def.Add(new OptionDefInt("level", "", null, AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam));
            // Three frame-skip integers follow, each with default 0 and full int bounds. The
            // compare function they pair with is the skipcmp enum defined next.
            def.Add(new OptionDefInt("skip_threshold", "frame skip threshold", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("skip_factor", "frame skip factor", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("skip_exp", "frame skip exponent", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // This is the first of six compare-function enums (skipcmp, cmp, subcmp, mbcmp,
            // ildctcmp, precmp). Each builds its own copy of the same sixteen-entry table: values
            // 0..13, then 256 "chroma", then 15 "msad", so 14 has no name and 256 is listed out of
            // order. Only the option name, help text and default differ. The default here is 13
            // ("dctmax"). Editing one table leaves the other five unchanged.
            def.Add(new OptionDefEnum("skipcmp", "frame skip compare function", 13, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "sad", "sum of absolute differences, fast", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "sse", "sum of squared errors", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "satd", "sum of absolute Hadamard transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {3, "dct", "sum of absolute DCT transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {4, "psnr", "sum of squared quantization errors (avoid, low quality)", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {5, "bit", "number of bits needed for the block", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {6, "rd", "rate distortion optimal, slow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {7, "zero", "0", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {8, "vsad", "sum of absolute vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {9, "vsse", "sum of squared vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {10, "nsse", "noise preserving sum of squared differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {11, "w53", "5/3 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {12, "w97", "9/7 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {13, "dctmax", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {256, "chroma", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {15, "msad", "sum of absolute differences, median predicted", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // The full-pel compare function defaults to 0 ("sad"). The table is an independent
            // copy of the skipcmp entries.
            def.Add(new OptionDefEnum("cmp", "full-pel ME compare function", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "sad", "sum of absolute differences, fast", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "sse", "sum of squared errors", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "satd", "sum of absolute Hadamard transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {3, "dct", "sum of absolute DCT transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {4, "psnr", "sum of squared quantization errors (avoid, low quality)", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {5, "bit", "number of bits needed for the block", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {6, "rd", "rate distortion optimal, slow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {7, "zero", "0", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {8, "vsad", "sum of absolute vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {9, "vsse", "sum of squared vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {10, "nsse", "noise preserving sum of squared differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {11, "w53", "5/3 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {12, "w97", "9/7 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {13, "dctmax", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {256, "chroma", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {15, "msad", "sum of absolute differences, median predicted", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // The sub-pel compare function also defaults to 0 ("sad"). The table is another
            // independent copy of the same sixteen entries.
            def.Add(new OptionDefEnum("subcmp", "sub-pel ME compare function", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "sad", "sum of absolute differences, fast", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "sse", "sum of squared errors", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "satd", "sum of absolute Hadamard transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {3, "dct", "sum of absolute DCT transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {4, "psnr", "sum of squared quantization errors (avoid, low quality)", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {5, "bit", "number of bits needed for the block", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {6, "rd", "rate distortion optimal, slow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {7, "zero", "0", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {8, "vsad", "sum of absolute vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {9, "vsse", "sum of squared vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {10, "nsse", "noise preserving sum of squared differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {11, "w53", "5/3 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {12, "w97", "9/7 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {13, "dctmax", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {256, "chroma", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {15, "msad", "sum of absolute differences, median predicted", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // The macroblock compare function defaults to 0 ("sad"). The "simple" choice of the
            // mbd enum refers to this option by name in its description.
            def.Add(new OptionDefEnum("mbcmp", "macroblock compare function", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "sad", "sum of absolute differences, fast", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "sse", "sum of squared errors", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "satd", "sum of absolute Hadamard transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {3, "dct", "sum of absolute DCT transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {4, "psnr", "sum of squared quantization errors (avoid, low quality)", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {5, "bit", "number of bits needed for the block", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {6, "rd", "rate distortion optimal, slow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {7, "zero", "0", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {8, "vsad", "sum of absolute vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {9, "vsse", "sum of squared vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {10, "nsse", "noise preserving sum of squared differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {11, "w53", "5/3 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {12, "w97", "9/7 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {13, "dctmax", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {256, "chroma", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {15, "msad", "sum of absolute differences, median predicted", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // Unlike the other compare enums, this one defaults to 8, which is "vsad" in its
            // table. It goes with the ildct member of the flags set.
            def.Add(new OptionDefEnum("ildctcmp", "interlaced DCT compare function", 8, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "sad", "sum of absolute differences, fast", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "sse", "sum of squared errors", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "satd", "sum of absolute Hadamard transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {3, "dct", "sum of absolute DCT transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {4, "psnr", "sum of squared quantization errors (avoid, low quality)", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {5, "bit", "number of bits needed for the block", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {6, "rd", "rate distortion optimal, slow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {7, "zero", "0", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {8, "vsad", "sum of absolute vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {9, "vsse", "sum of squared vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {10, "nsse", "noise preserving sum of squared differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {11, "w53", "5/3 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {12, "w97", "9/7 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {13, "dctmax", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {256, "chroma", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {15, "msad", "sum of absolute differences, median predicted", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // The pre-pass compare function defaults to 0 ("sad"). The preme and pre_dia_size
            // integers defined earlier configure the same pre-pass.
            def.Add(new OptionDefEnum("precmp", "pre motion estimation compare function", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "sad", "sum of absolute differences, fast", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {1, "sse", "sum of squared errors", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {2, "satd", "sum of absolute Hadamard transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {3, "dct", "sum of absolute DCT transformed differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {4, "psnr", "sum of squared quantization errors (avoid, low quality)", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {5, "bit", "number of bits needed for the block", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {6, "rd", "rate distortion optimal, slow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {7, "zero", "0", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {8, "vsad", "sum of absolute vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {9, "vsse", "sum of squared vertical differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {10, "nsse", "noise preserving sum of squared differences", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {11, "w53", "5/3 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {12, "w97", "9/7 wavelet, only used in snow", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {13, "dctmax", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {256, "chroma", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                    {15, "msad", "sum of absolute differences, median predicted", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
                }));
            // Both Lagrange factor limits are bounded to 1..32767, the largest signed 16-bit
            // value. The defaults are 236 for the minimum and 3658 for the maximum. As with qmin
            // and qmax, nothing here requires the minimum to stay below the maximum.
            def.Add(new OptionDefInt("mblmin", "minimum macroblock Lagrange factor (VBR)", 236, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 1, 32767));
            def.Add(new OptionDefInt("mblmax", "maximum macroblock Lagrange factor (VBR)", 3658, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 1, 32767));
            // The help text fixes the scale at 256 per 1.0, so the default 256 means 1.0, 128
            // means 0.5 and 512 means 2.0.
            def.Add(new OptionDefInt("mepc", "motion estimation bitrate penalty compensation (1.0 = 256)", 256, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // Bounded to 0..4 with default 1, a narrow integer range in the same style as mbd.
            def.Add(new OptionDefInt("bidir_refine", "refine the two motion vectors used in bidirectional macroblocks", 1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 4));
            // Bounded to 0..10 with default 0.
            def.Add(new OptionDefInt("brd_scale", "downscale frames for dynamic B-frame decision", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 10));
            // Defaults to 25 with full int bounds. It is a separate definition from the GOP size
            // g, and nothing here links the two.
            def.Add(new OptionDefInt("keyint_min", "minimum interval between IDR-frames", 25, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // The reference-frame count defaults to 1 with full int bounds.
            def.Add(new OptionDefInt("refs", "reference frames to consider for motion compensation", 1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            def.Add(new OptionDefInt("chromaoffset", "chroma QP offset from luma", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // The mask includes AudioParam as well as VideoParam; the default is 0 and the bounds
            // are the full int range.
            def.Add(new OptionDefInt("trellis", "rate-distortion optimal quantization", 0, AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // Empty help text, default 256, and a lower bound of 0 that excludes negatives.
            def.Add(new OptionDefInt("mv0_threshold", "", 256, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue));
            // Defaults to 40 with a lower bound of 1, so zero is out of range.
            def.Add(new OptionDefInt("b_sensitivity", "adjust sensitivity of b_frame_strategy 1", 40, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 1, int.MaxValue));
            // Defaults to -1 with full int bounds and empty help text. The mask includes
            // AudioParam.
            def.Add(new OptionDefInt("compression_level", "", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue));
            // A 64-bit integer whose default of -1 sits exactly on its lower bound. Every value
            // below -1 is out of range.
            def.Add(new OptionDefInt64("timecode_frame_start", "GOP timecode frame start number, in non-drop-frame format", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, long.MaxValue));
            // Both VBV use factors are floats with a lower bound of 0. The max variant defaults to
            // 0 and the min variant to 3, and the two definitions are independent of each other.
            def.Add(new OptionDefFloat("rc_max_vbv_use", "", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, float.MaxValue));
            def.Add(new OptionDefFloat("rc_min_vbv_use", "", 3, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, float.MaxValue));
            // Defaults to 1, which equals its lower bound, so 0 and negatives are out of range.
            // Its mask is one of the few here that includes Decoding and AudioParam together.
            def.Add(new OptionDefInt("ticks_per_frame", "", 1, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam, 1, int.MaxValue));
            // Fourteen entries over twelve distinct numbers. Value 2 has two names, "unknown" and
            // "unspecified", and 10 has "smpte428" and "smpte428_1". The default 2 therefore
            // resolves to either alias. The bounds start at 1, so 0 is out of range. The trailing
            // comma after the last entry is allowed by C# collection initializer syntax.
            def.Add(new OptionDefEnum("color_primaries", "color primaries", 2, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 1, int.MaxValue, null,
                new EnumValueCollection
                {
                    {1, "bt709", "BT.709", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "unknown", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {4, "bt470m", "BT.470 M", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {5, "bt470bg", "BT.470 BG", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {6, "smpte170m", "SMPTE 170 M", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {7, "smpte240m", "SMPTE 240 M", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {8, "film", "Film", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {9, "bt2020", "BT.2020", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {10, "smpte428", "SMPTE 428-1", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {10, "smpte428_1", "SMPTE 428-1", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {11, "smpte431", "SMPTE 431-2", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {12, "smpte432", "SMPTE 422-1", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {22, "jedec-p22", "JEDEC P22", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "unspecified", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                }));
            // Twenty-six entries over seventeen distinct numbers. The first block lists one name
            // per number from 1 to 18 (no 3). The second block adds aliases, mostly underscore
            // forms of hyphenated names, such as "iec61966-2-4" and "iec61966_2_4" both mapping to
            // 11. The default 2 is "unknown"/"unspecified", and the bounds begin at 1.
            def.Add(new OptionDefEnum("color_trc", "color transfer characteristics", 2, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 1, int.MaxValue, null,
                new EnumValueCollection
                {
                    {1, "bt709", "BT.709", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "unknown", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {4, "gamma22", "BT.470 M", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {5, "gamma28", "BT.470 BG", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {6, "smpte170m", "SMPTE 170 M", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {7, "smpte240m", "SMPTE 240 M", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {8, "linear", "Linear", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {9, "log100", "Log", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {10, "log316", "Log square root", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {11, "iec61966-2-4", "IEC 61966-2-4", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {12, "bt1361e", "BT.1361", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {13, "iec61966-2-1", "IEC 61966-2-1", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {14, "bt2020-10", "BT.2020 - 10 bit", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {15, "bt2020-12", "BT.2020 - 12 bit", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {16, "smpte2084", "SMPTE 2084", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {17, "smpte428", "SMPTE 428-1", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {18, "arib-std-b67", "ARIB STD-B67", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "unspecified", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {9, "log", "Log", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {10, "log_sqrt", "Log square root", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {11, "iec61966_2_4", "IEC 61966-2-4", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {12, "bt1361", "BT.1361", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {13, "iec61966_2_1", "IEC 61966-2-1", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {14, "bt2020_10bit", "BT.2020 - 10 bit", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {15, "bt2020_12bit", "BT.2020 - 12 bit", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {17, "smpte428_1", "SMPTE 428-1", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam }
                }));
            // The lower bound is 0 here, unlike the primaries and transfer enums, because "rgb" is
            // 0. Fifteen entries cover eleven numbers. The trailing aliases reuse 2, 8, 9 and 10,
            // for example "ycgco" and "ycocg" both mapping to 8. The default 2 is
            // "unknown"/"unspecified".
            def.Add(new OptionDefEnum("colorspace", "color space", 2, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "rgb", "RGB", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {1, "bt709", "BT.709", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "unknown", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {4, "fcc", "FCC", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {5, "bt470bg", "BT.470 BG", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {6, "smpte170m", "SMPTE 170 M", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {7, "smpte240m", "SMPTE 240 M", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {8, "ycgco", "YCGCO", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {9, "bt2020nc", "BT.2020 NCL", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {10, "bt2020c", "BT.2020 CL", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {11, "smpte2085", "SMPTE 2085", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "unspecified", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {8, "ycocg", "YCGCO", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {9, "bt2020_ncl", "BT.2020 NCL", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {10, "bt2020_cl", "BT.2020 CL", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam }
                }));
            // Six names over three numbers, with each of 0, 1 and 2 named twice. The descriptions
            // give code-value spans: for 8-bit depth, MPEG is 219*2^(8-8) = 219 levels and JPEG is
            // 2^8-1 = 255. For 10-bit depth they are 219*4 = 876 and 1023. The default 0 is
            // "unknown"/"unspecified".
            def.Add(new OptionDefEnum("color_range", "color range", 0, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "unknown", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {1, "tv", "MPEG (219*2^(n-8))", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "pc", "JPEG (2^n-1)", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {0, "unspecified", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {1, "mpeg", "MPEG (219*2^(n-8))", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "jpeg", "JPEG (2^n-1)", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam }
                }));
            // Eight names over seven numbers (0..6), where 0 is both "unknown" and "unspecified".
            // The bounds start at 0 with no upper limit below int.MaxValue.
            def.Add(new OptionDefEnum("chroma_sample_location", "chroma sample location", 0, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, int.MaxValue, null,
                new EnumValueCollection
                {
                    {0, "unknown", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {1, "left", "Left", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "center", "Center", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {3, "topleft", "Top-left", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {4, "top", "Top", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {5, "bottomleft", "Bottom-left", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {6, "bottom", "Bottom", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {0, "unspecified", "Unspecified", AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam }
                }));
            // The slice count defaults to 0, with a lower bound of 0 that excludes negatives.
            def.Add(new OptionDefInt("slices", "set the number of slices, used in parallelized encoding", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue));
            // Two members, slice and frame, both with null descriptions. Their masks drop the
            // AudioParam bit that the parent mask carries. As a flag set, it has no default.
            def.Add(new OptionDefFlags("thread_type", "select multithreading type", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam,
                new FlagValueCollection
                {
                    {"slice", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {"frame", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam }
                }));
            // A boolean with default true and empty help text. The extra "True" argument is passed
            // alongside the default value.
            def.Add(new OptionDefBool("side_data_only_packets", "", true, "True", AvOptionFlags.Encoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam));
            // Bounded to 0..5 with five named values, 1 through 5, each with a null description.
            // Unlike most enums here, the upper bound is small and matches the largest named
            // value.
            def.Add(new OptionDefEnum("field_order", "Field order", 0, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, 5, null,
                new EnumValueCollection
                {
                    {1, "progressive", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {2, "tt", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {3, "bb", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {4, "tb", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam },
                    {5, "bt", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam }
                }));
            // A string option with null default. Its mask includes Encoding, Decoding, AudioParam,
            // VideoParam and Subtitles.
            def.Add(new OptionDefString("dump_separator", "set information dump field separator", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles));
            // A 64-bit type bounded to 0..int.MaxValue. The default int.MaxValue (2147483647) sits
            // on the upper bound, so the default is the largest allowed value.
            def.Add(new OptionDefInt64("max_pixels", "Maximum number of pixels", int.MaxValue, AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles, 0, int.MaxValue));
            // From here to the end, masks drop Encoding and add Runtime, and most also add
            // Filtering. Help texts end with a bracketed placeholder for the expected argument,
            // here a key=value pair such as title=Sample.
            def.Add(new OptionDefString("metadata", "add metadata [string=string]", null, AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering));
            // A filtergraph given as a single string with null default. The text is held as a
            // string value and is not checked by this definition.
            def.Add(new OptionDefString("filter", "set stream filtergraph [filter_graph]", null, AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering));
            // A string with null default. The description repeats the option name and carries no
            // bracketed placeholder.
            def.Add(new OptionDefString("disposition", "disposition", null, AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering));
            // A string rather than a number or rational, so forms such as 25 or 30000/1001 listed
            // in the help text are all stored as text. The mask has no AudioParam or Subtitles.
            def.Add(new OptionDefString("r", "set frame rate (Hz value, fraction or abbreviation) [rate]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering));
            // Also a string, so a size such as 1280x720 stays text. Unlike the rate option above,
            // the mask includes Subtitles.
            def.Add(new OptionDefString("s", "set frame size (WxH or abbreviation) [size]", null, AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering));
            // A valueless switch: OptionDefVoid takes only a name and help text, with no default,
            // bounds or mask argument.
            def.Add(new OptionDefVoid("vn", "disable video"));
            // A string in the bracketed form, for example 01:00:00:00 or 01:00:00;00. Its mask is
            // only VideoParam and Runtime, without Filtering.
            def.Add(new OptionDefString("timecode", "set initial TimeCode value. [hh:mm:ss[:;.]ff]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime));
            // Built with the unbounded integer overload, so the 1-to-3 range stated in the help
            // text is not passed as minimum or maximum.
            def.Add(new OptionDefInt("pass", "select the pass number (1 to 3) [n]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering));
            // Another valueless switch built from name and help text only.
            def.Add(new OptionDefVoid("dn", "disable data"));
            // An unbounded integer with null default whose mask adds Deprecated. Deprecated
            // appears on this and every later entry except the force_fps switch, which takes no
            // mask.
            def.Add(new OptionDefInt("copypriorss", "copy or discard frames before start time", null, AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));
            // A string, so the format name is kept as text and not tied to any enum table in this
            // catalogue.
            def.Add(new OptionDefString("pix_fmt", "set pixel format [format]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));
            // A string carrying the intervals in one bracketed argument, with the same Video,
            // Runtime, Filtering and Deprecated mask as the next few entries.
            def.Add(new OptionDefString("rc_override", "rate control override for specific intervals [override]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));
            // A string prefix for the pass log file, paired by its help text with the pass option
            // above.
            def.Add(new OptionDefString("passlogfile", "select two pass log file name prefix [prefix]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));
            // Three matrix options, intra, inter and chroma intra, each a string of coefficients
            // with null default. The chroma entry reuses the intra help text word for word.
            def.Add(new OptionDefString("intra_matrix", "specify intra matrix coeffs [matrix]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));
            def.Add(new OptionDefString("inter_matrix", "specify inter matrix coeffs [matrix]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));
            def.Add(new OptionDefString("chroma_intra_matrix", "specify intra matrix coeffs [matrix]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));
            // The help text lists three settings, 1, 0 and -1, but the definition uses the
            // unbounded integer overload, so they are not enforced as bounds here.
            def.Add(new OptionDefInt("top", "top=1/bottom=0/auto=-1 field first", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));
            // A string tag with null default. Its mask drops Filtering but keeps Runtime and
            // Deprecated.
            def.Add(new OptionDefString("vtag", "force video tag/fourcc [fourcc/tag]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Deprecated));
            // A valueless switch like vn and dn, built from name and help text only.
            def.Add(new OptionDefVoid("force_fps", "force the selected framerate, disable the best supported framerate selection"));
            // Built with the unbounded integer overload and a mask of VideoParam, Runtime and
            // Deprecated.
            def.Add(new OptionDefInt("streamid", "set the value of an outfile streamid [streamIndex:value]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Deprecated));
            // A string list of timestamps, kept as text with null default.
            def.Add(new OptionDefString("force_key_frames", "force key frames at specified timestamps [timestamps]", null, AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));
            // A comma-separated string of bitstream filters. Its mask is the broadest in this last
            // group: AudioParam, VideoParam, Subtitles, Runtime, Filtering and Deprecated.
            def.Add(new OptionDefString("bsf", "A comma-separated list of bitstream filters [bitstream_filters]", null, AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated));

            // Publishes the finished collection in a single assignment after every Add above has
            // completed. Any entry added after this line would not be part of the collection as
            // built here unless the same object were changed later.
            OptionDefinitions = def;
        }
    }
}
