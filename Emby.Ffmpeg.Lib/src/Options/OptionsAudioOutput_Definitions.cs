/*
 * Builds, once per process, the option definition table that the OptionsAudioOutput constructor
 * passes to its base class, so every instance validates and defaults against the same entries. The
 * typed properties in the other part of the class read and write values by these same keys through
 * the Int, Int64, UInt64, String, Bool, Flags and Void indexers, so a key renamed here must also
 * be renamed there. Each entry pairs a key with its description, default, one of the constFlags
 * sets and, where given, a numeric range.
 */
using System;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Options
{
    public sealed partial class OptionsAudioOutput
    {
        /// <summary>
        /// The static constructor runs before the first instance is created or OptionDefinitions is
        /// read, so the table exists before the base constructor receives it.
        /// </summary>
        static OptionsAudioOutput()
        {
            OptionDefCollection optionsdefs = new OptionDefCollection();
            // Both "b" and "ab" are Int64 entries, but "ab" is capped at 2147483647 and carries
            // only the encoding and audio flags, while "b" also carries the video flag.
            optionsdefs.Add(new OptionDefInt64(key: "b", description: "set bitrate (in bits/s)", defaultValue: 200000, flags: constFlags1, min: 0, max: long.MaxValue));
            optionsdefs.Add(new OptionDefInt64(key: "ab", description: "set bitrate (in bits/s)", defaultValue: 128000, flags: constFlags2, min: 0, max: 2147483647));
            // The value names global_header and bitexact must match the flagsEnum member names,
            // because the flags property converts with ParseAsFlags and ToFlagsString; a null
            // default leaves the option unset.
            optionsdefs.Add(new OptionDefFlags(key: "flags", description: "", defaultValue: null, flags: constFlags3, values: new FlagValueCollection()
            {
                {
                    "global_header", "place global headers in extradata instead of every keyframe", constFlags1
                }, {
                    "bitexact", "use only bitexact functions (except (I)DCT)", constFlags3
                }
            }));
            optionsdefs.Add(new OptionDefInt(key: "ar", description: "set audio sampling rate (in Hz)", defaultValue: 0, flags: constFlags4, min: 0, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(key: "ac", description: "set number of audio channels", defaultValue: 0, flags: constFlags4, min: 0, max: 2147483647));
            // Unlike ar, ac and frame_size, which start at 0, cutoff accepts negative values down
            // to int.MinValue.
            optionsdefs.Add(new OptionDefInt(key: "cutoff", description: "set cutoff bandwidth", defaultValue: 0, flags: constFlags2, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(key: "frame_size", description: "", defaultValue: 0, flags: constFlags2, min: 0, max: 2147483647));
            // The numbers 2 to -2 must equal the strictEnum values, because the strict property
            // casts the stored int straight to strictEnum; for example, "experimental" is stored
            // as -2 and read back as strictEnum.experimental.
            optionsdefs.Add(new OptionDefEnum(key: "strict", description: "how strictly to follow the standards", defaultValue: 0, flags: constFlags5, min: int.MinValue, max: 2147483647, null, values: new EnumValueCollection()
            {
                {
                    2, "very", "strictly conform to a older more strict version of the spec or reference software", constFlags5
                }, {
                    1, "strict", "strictly conform to all the things in the spec no matter what the consequences", constFlags5
                }, {
                    0, "normal", null, constFlags5
                }, {
                    -1, "unofficial", "allow unofficial extensions", constFlags5
                }, {
                    -2, "experimental", "allow non-standardized experimental things", constFlags5
                }
            }));
            // maxrate starts at 0, while minrate accepts values down to -2147483648.
            optionsdefs.Add(new OptionDefInt64(key: "maxrate", description: "maximum bitrate (in bits/s). Used for VBV together with bufsize.", defaultValue: 0, flags: constFlags1, min: 0, max: 2147483647));
            optionsdefs.Add(new OptionDefInt64(key: "minrate", description: "minimum bitrate (in bits/s). Most useful in setting up a CBR encode. It is of little use otherwise.", defaultValue: 0, flags: constFlags1, min: -2147483648, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(key: "bufsize", description: "set ratecontrol buffer size (in bits)", defaultValue: 0, flags: constFlags1, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(key: "global_quality", description: "", defaultValue: 0, flags: constFlags1, min: int.MinValue, max: 2147483647));
            // threads, and level below, are given no default and no range.
            optionsdefs.Add(new OptionDefInt(key: "threads", description: "set the number of threads", flags: constFlags5));
            optionsdefs.Add(new OptionDefString(key: "profile", description: "", defaultValue: null, flags: constFlags1));
            optionsdefs.Add(new OptionDefInt(key: "level", description: "", flags: constFlags1));
            optionsdefs.Add(new OptionDefInt(key: "trellis", description: "rate-distortion optimal quantization", defaultValue: 0, flags: constFlags1, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(key: "compression_level", description: "", defaultValue: -1, flags: constFlags1, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(key: "min_prediction_order", description: "", defaultValue: -1, flags: constFlags2, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(key: "max_prediction_order", description: "", defaultValue: -1, flags: constFlags2, min: int.MinValue, max: 2147483647));
            // channel_layout sets a lower bound of 0 but no upper bound.
            optionsdefs.Add(new OptionDefUInt64(key: "channel_layout", description: "", defaultValue: 0, flags: constFlags4, min: 0));
            // The minimum of 1 puts 0 outside the range of ticks_per_frame.
            optionsdefs.Add(new OptionDefInt(key: "ticks_per_frame", description: "", defaultValue: 1, flags: constFlags5, min: 1, max: 2147483647));
            // The range 0 to 8 covers the nine values ma through ka, which must keep the same
            // numbers as audio_service_typeEnum for the property cast to hold.
            optionsdefs.Add(new OptionDefEnum(key: "audio_service_type", description: "audio service type", defaultValue: 0, flags: constFlags2, min: 0, max: 8, null, values: new EnumValueCollection()
            {
                { 0, "ma", "Main Audio Service", constFlags2 }, { 1, "ef", "Effects", constFlags2 }, {
                    2, "vi", "Visually Impaired", constFlags2
                }, {
                    3, "hi", "Hearing Impaired", constFlags2
                }, {
                    4, "di", "Dialogue", constFlags2
                }, {
                    5, "co", "Commentary", constFlags2
                }, {
                    6, "em", "Emergency", constFlags2
                }, {
                    7, "vo", "Voice Over", constFlags2
                }, {
                    8, "ka", "Karaoke", constFlags2
                }
            }));
            // The default is given both as the value true and as the text "True".
            optionsdefs.Add(new OptionDefBool(key: "side_data_only_packets", description: "", defaultValue: true, defaultValueText: "True", flags: constFlags1));
            optionsdefs.Add(new OptionDefString(key: "dump_separator", description: "set information dump field separator", defaultValue: null, flags: constFlags3));
            // Although stored as Int64, max_pixels is capped at 2147483647, which is also its
            // default.
            optionsdefs.Add(new OptionDefInt64(key: "max_pixels", description: "Maximum number of pixels", defaultValue: 2147483647, flags: constFlags3, min: 0, max: 2147483647));
            optionsdefs.Add(new OptionDefString(key: "metadata", description: "add metadata [string=string]", defaultValue: null, flags: constFlags6));
            optionsdefs.Add(new OptionDefString(key: "filter", description: "set stream filtergraph [filter_graph]", defaultValue: null, flags: constFlags6));
            optionsdefs.Add(new OptionDefString(key: "disposition", description: "disposition", defaultValue: null, flags: constFlags6));
            optionsdefs.Add(new OptionDefString(key: "aq", description: "set audio quality (codec-specific) [quality]", defaultValue: null, flags: constFlags7));
            // The an entry takes no value and uses constFlags8, which sets no flags; the an
            // property exposes it as a plain bool.
            optionsdefs.Add(new OptionDefVoid(key: "an", description: "disable audio", flags: constFlags8));
            optionsdefs.Add(new OptionDefString(key: "acodec", description: "force audio codec ('copy' to copy stream) [codec]", defaultValue: null, flags: constFlags7));
            // copypriorss uses constFlags9, which includes the Deprecated flag, as do the flag
            // sets of atag, sample_fmt and bsf below.
            optionsdefs.Add(new OptionDefInt(key: "copypriorss", description: "copy or discard frames before start time", flags: constFlags9));
            optionsdefs.Add(new OptionDefString(key: "atag", description: "force audio tag/fourcc [fourcc/tag]", defaultValue: null, flags: constFlags10));
            optionsdefs.Add(new OptionDefString(key: "sample_fmt", description: "set sample format [format]", defaultValue: null, flags: constFlags11));
            optionsdefs.Add(new OptionDefString(key: "bsf", description: "A comma-separated list of bitstream filters [bitstream_filters]", defaultValue: null, flags: constFlags12));
            // The collection is assigned only after every Add, so OptionDefinitions never exposes
            // a partly built table.
            OptionDefinitions = optionsdefs;
        }
    }
}
