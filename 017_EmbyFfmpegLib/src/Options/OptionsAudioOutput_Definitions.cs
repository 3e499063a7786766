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
        /// This runs before the first instance is built, because the instance constructor reads
        /// OptionDefinitions. Every instance is given this same collection.
        /// </summary>
        static OptionsAudioOutput()
        {
            OptionDefCollection optionsdefs = new OptionDefCollection();
            optionsdefs.Add(new OptionDefInt64(name: "b", info: "set bitrate (in bits/s)", defaultValue: 200000, type: constFlags1, min: 0, max: long.MaxValue));
            optionsdefs.Add(new OptionDefInt64(name: "ab", info: "set bitrate (in bits/s)", defaultValue: 128000, type: constFlags2, min: 0, max: 2147483647));
            // The flag entry names match the flagsEnum member names that the property converts
            // through. This option has an empty info string and no default.
            optionsdefs.Add(new OptionDefFlags(name: "flags", info: "", unit: null, type: constFlags3, def: new FlagValueCollection()
            {
                {
                    "global_header", "place global headers in extradata instead of every keyframe", constFlags1
                }, {
                    "bitexact", "use only bitexact functions (except (I)DCT)", constFlags3
                }
            }));
            optionsdefs.Add(new OptionDefInt(name: "ar", info: "set audio sampling rate (in Hz)", defaultValue: 0, type: constFlags4, min: 0, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(name: "ac", info: "set number of audio channels", defaultValue: 0, type: constFlags4, min: 0, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(name: "cutoff", info: "set cutoff bandwidth", defaultValue: 0, type: constFlags2, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(name: "frame_size", info: "", defaultValue: 0, type: constFlags2, min: 0, max: 2147483647));
            // These entries carry the same values as strictEnum, and "normal" has a null info
            // string. The allowed range runs from int.MinValue to int.MaxValue, which is wider
            // than the named values -2 to 2.
            optionsdefs.Add(new OptionDefEnum(name: "strict", info: "how strictly to follow the standards", defaultValue: 0, type: constFlags5, min: int.MinValue, max: 2147483647, (Type)null, valueDefinitions: new EnumValueCollection()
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
            optionsdefs.Add(new OptionDefInt64(name: "maxrate", info: "maximum bitrate (in bits/s). Used for VBV together with bufsize.", defaultValue: 0, type: constFlags1, min: 0, max: 2147483647));
            optionsdefs.Add(new OptionDefInt64(name: "minrate", info: "minimum bitrate (in bits/s). Most useful in setting up a CBR encode. It is of little use otherwise.", defaultValue: 0, type: constFlags1, min: -2147483648, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(name: "bufsize", info: "set ratecontrol buffer size (in bits)", defaultValue: 0, type: constFlags1, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(name: "global_quality", info: "", defaultValue: 0, type: constFlags1, min: int.MinValue, max: 2147483647));
            // threads, level and copypriorss are declared without default or range arguments.
            optionsdefs.Add(new OptionDefInt(name: "threads", info: "set the number of threads", type: constFlags5));
            optionsdefs.Add(new OptionDefString(name: "profile", info: "", defaultValue: null, type: constFlags1));
            optionsdefs.Add(new OptionDefInt(name: "level", info: "", type: constFlags1));
            optionsdefs.Add(new OptionDefInt(name: "trellis", info: "rate-distortion optimal quantization", defaultValue: 0, type: constFlags1, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(name: "compression_level", info: "", defaultValue: -1, type: constFlags1, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(name: "min_prediction_order", info: "", defaultValue: -1, type: constFlags2, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefInt(name: "max_prediction_order", info: "", defaultValue: -1, type: constFlags2, min: int.MinValue, max: 2147483647));
            optionsdefs.Add(new OptionDefUInt64(name: "channel_layout", info: "", defaultValue: 0, type: constFlags4, min: 0));
            optionsdefs.Add(new OptionDefInt(name: "ticks_per_frame", info: "", defaultValue: 1, type: constFlags5, min: 1, max: 2147483647));
            // min 0 and max 8 bound exactly the nine entries below. A new entry needs the range
            // widened as well.
            optionsdefs.Add(new OptionDefEnum(name: "audio_service_type", info: "audio service type", defaultValue: 0, type: constFlags2, min: 0, max: 8, (Type)null, valueDefinitions: new EnumValueCollection()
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
            // The default is true, and trueString gives "True" as the text for that value.
            optionsdefs.Add(new OptionDefBool(name: "side_data_only_packets", info: "", defaultValue: true, trueString: "True", type: constFlags1));
            optionsdefs.Add(new OptionDefString(name: "dump_separator", info: "set information dump field separator", defaultValue: null, type: constFlags3));
            optionsdefs.Add(new OptionDefInt64(name: "max_pixels", info: "Maximum number of pixels", defaultValue: 2147483647, type: constFlags3, min: 0, max: 2147483647));
            // metadata, filter and disposition share constFlags6, so a change to that constant
            // affects all three.
            optionsdefs.Add(new OptionDefString(name: "metadata", info: "add metadata [string=string]", defaultValue: null, type: constFlags6));
            optionsdefs.Add(new OptionDefString(name: "filter", info: "set stream filtergraph [filter_graph]", defaultValue: null, type: constFlags6));
            optionsdefs.Add(new OptionDefString(name: "disposition", info: "disposition", defaultValue: null, type: constFlags6));
            optionsdefs.Add(new OptionDefString(name: "aq", info: "set audio quality (codec-specific) [quality]", defaultValue: null, type: constFlags7));
            optionsdefs.Add(new OptionDefVoid(name: "an", info: "disable audio", type: constFlags8));
            optionsdefs.Add(new OptionDefString(name: "acodec", info: "force audio codec ('copy' to copy stream) [codec]", defaultValue: null, type: constFlags7));
            optionsdefs.Add(new OptionDefInt(name: "copypriorss", info: "copy or discard frames before start time", type: constFlags9));
            optionsdefs.Add(new OptionDefString(name: "atag", info: "force audio tag/fourcc [fourcc/tag]", defaultValue: null, type: constFlags10));
            optionsdefs.Add(new OptionDefString(name: "sample_fmt", info: "set sample format [format]", defaultValue: null, type: constFlags11));
            optionsdefs.Add(new OptionDefString(name: "bsf", info: "A comma-separated list of bitstream filters [bitstream_filters]", defaultValue: null, type: constFlags12));
            // The property is assigned last, so OptionDefinitions is set only after every
            // definition has been added. Being getter-only, it can be set only in this static
            // constructor.
            OptionDefinitions = optionsdefs;
        }
    }
}
