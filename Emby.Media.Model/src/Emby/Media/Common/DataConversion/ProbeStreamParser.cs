/*
 * Converts one probe stream record into the typed stream model in place. ParseStreamProperties
 * opens a ParsingContext for the target and fills the fields every stream shares. It then runs the
 * video, audio, subtitle or attachment parser that matches the target's runtime type. The enum,
 * rational and pixel-format helpers record values they cannot read in that context instead of
 * throwing, leaving the field null or defaulted so parsing continues. The caller learns only
 * through the boolean result whether any such error occurred.
 * GetAttachmentStreamTypeFromProbeStream is a separate public entry that classifies font
 * attachments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.ProbeModel;
using Emby.Media.Model.ProbeModel.SideData;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;

namespace Emby.Media.Common.DataConversion
{
    public static class ProbeStreamParser
    {
        /// <summary>
        /// Mutates targetStream and returns true only when no helper added a parsing error to the
        /// context. The context is disposed when the method returns.
        /// </summary>
        public static bool ParseStreamProperties(ProbeStream sourceStream, StreamBase targetStream)
        {
            using (var context = new ParsingContext(targetStream))
            {
                ParseBaseProperties(sourceStream, targetStream, context);

                // The type checks are independent ifs rather than else-ifs, so every matching
                // branch runs, and each runs after the base properties are set.
                if (targetStream is VideoStream videoStream)
                {
                    ParseVideoProperties(sourceStream, videoStream, context);
                }

                if (targetStream is AudioStream audioStream)
                {
                    ParseAudioProperties(sourceStream, audioStream, context);
                }

                if (targetStream is SubtitleStream subtitleStream)
                {
                    ParseSubtitleProperties(sourceStream, subtitleStream, context);
                }

                if (targetStream is AttachmentStream attachmentStream)
                {
                    ParseAttachmentProperties(sourceStream, attachmentStream, context);
                }

                // set unknown type to raw codec name
                if (targetStream is UnknownStream unknown)
                {
                    // Unknown streams get no typed parsing, so the raw codec name is the only
                    // codec information kept for them.
                    unknown.UnknownCodec = sourceStream.codec_name;
                }

                return !context.HasParsingErrors;
            }
        }

        /// <summary>
        /// Returns Unknown for any stream whose codec_type is not "attachment", compared ignoring
        /// case. Otherwise it tries the codec name first and, only if that gives Unknown, the
        /// extension of the "filename" tag.
        /// </summary>
        public static AttachmentTypes GetAttachmentStreamTypeFromProbeStream(ProbeStream probeStream)
        {
            AttachmentTypes type = AttachmentTypes.Unknown;

            if (StringHelper.EqualsIgnoreCase(probeStream.codec_type, "attachment"))
            {
                if (probeStream.codec_name.IsNotEmpty())
                {
                    type = GetAttachmentStreamTypeFromCodecName(probeStream.codec_name);
                }

                if (type == AttachmentTypes.Unknown && probeStream.tags != null && probeStream.tags.TryGetValue("filename", out string filename) && filename.IsNotEmpty() && Path.HasExtension(filename))
                {
                    // Trim('.') drops the leading dot and ToLower matches the lowercase switch
                    // labels. For example, "Font.TTF" gives ".TTF", then "TTF", then "ttf", which
                    // maps to AttachmentTypes.ttf.
                    type = GetAttachmentStreamTypeFromCodecName(Path.GetExtension(filename).Trim('.').ToLower());
                }
            }

            return type;
        }

        private static AttachmentTypes GetAttachmentStreamTypeFromCodecName(string codecName)
        {
            // The match is exact and case-sensitive, and "ttc" is grouped with "otf".
            switch (codecName)
            {
                case "ttf":
                    return AttachmentTypes.ttf;
                case "otf":
                case "ttc":
                    return AttachmentTypes.otf;
                default:
                    return AttachmentTypes.Unknown;
            }
        }

        private static void ParseBaseProperties(ProbeStream sourceStream, StreamBase targetStream, ParsingContext ctx)
        {
            targetStream.Id = sourceStream.id;
            // A missing index becomes -1 rather than 0.
            targetStream.Index = sourceStream.index.GetValueOrDefault(-1);
            // Removes every literal "[0][0][0][0]" sequence and trims the result; a null tag
            // string stays null.
            targetStream.CodecTag = sourceStream.codec_tag_string?.Replace("[0][0][0][0]", string.Empty).Trim();

            targetStream.IsDefault = ParseHelper.HasEntry(sourceStream.tags, "default", "1");
            targetStream.IsForced = ParseHelper.HasEntry(sourceStream.tags, "forced", "1");

            targetStream.StartTime = sourceStream.start_time.SecondsAsTimeSpan();
            targetStream.Duration = sourceStream.duration.SecondsAsTimeSpan();
            targetStream.StartPts = sourceStream.start_pts;
            targetStream.DurationTs = sourceStream.duration_ts;

            // When the tag dictionary is null, title, language and comment all become null.
            targetStream.Title = sourceStream.tags?.GetValueOrDefault("title");
            targetStream.Language = sourceStream.tags?.GetValueOrDefault("language");
            targetStream.Comment = sourceStream.tags?.GetValueOrDefault("comment");

            // AllTags keeps the full tag set, including the entries already copied into the fields
            // above.
            targetStream.AllTags = MediaTagList.FromDictionary(sourceStream.tags);
            targetStream.SideDataJson = sourceStream.side_data_list?.Json;
        }

        private static void ParseVideoProperties(ProbeStream sourceStream, VideoStream targetStream, ParsingContext ctx)
        {
            // An unrecognised codec name records an error, and GetValueOrDefault then gives the
            // enum's zero value. An empty codec name gives the same value without an error.
            targetStream.VideoCodec = ParseEnumUseAlias<VideoMediaTypes>(sourceStream.codec_name, nameof(sourceStream.codec_name), ctx).GetValueOrDefault();

            targetStream.TimeBase = ParseRational(sourceStream.time_base, nameof(sourceStream.time_base), ctx);

            targetStream.ColorTransfer = ParseEnumUseAlias<ColorTransfers>(sourceStream.color_transfer, nameof(sourceStream.color_transfer), ctx);
            targetStream.ColorPrimaries = ParseEnumUseAlias<ColorPrimaries>(sourceStream.color_primaries, nameof(sourceStream.color_primaries), ctx);
            targetStream.ColorSpace = ParseEnumUseAlias<ColorSpaces>(sourceStream.color_space, nameof(sourceStream.color_space), ctx);

            // The range label depends only on the transfer characteristic, not on primaries, bit
            // depth or side data.
            targetStream.VideoRange = targetStream.ColorTransfer.GetIsHdr() ? "HDR" : "SDR";

            targetStream.PixelFormat = ParsePixelFormat(sourceStream.pix_fmt, nameof(sourceStream.pix_fmt), ctx);
            targetStream.BitsPerPixel = targetStream.PixelFormat?.ColorFormat.GetBitsPerPixel();
            // The bit depth comes from the pixel format and falls back to bits_per_raw_sample only
            // when that lookup yields null.
            targetStream.BitDepth = targetStream.PixelFormat?.ColorFormat.GetBitDepth() ?? sourceStream.bits_per_raw_sample;

            targetStream.BitRate = sourceStream.bit_rate?.bps();

            // Any non-empty field order other than "progressive" marks the stream interlaced.
            // IsInterlaced is never set to false here, so it otherwise keeps its prior value.
            if (sourceStream.field_order.IsNotEmpty() && !ParseHelper.EqualsNoCase(sourceStream.field_order, "progressive"))
            {
                targetStream.IsInterlaced = true;
            }

            // IsAnamorphic is true only when the sample aspect ratio text equals "0:1", ignoring
            // case.
            targetStream.IsAnamorphic = ParseHelper.EqualsNoCase(sourceStream.sample_aspect_ratio, "0:1");

            targetStream.RefFrames = sourceStream.refs;

            targetStream.VideoSize = GetResolution(sourceStream.width, sourceStream.height);
            targetStream.AverageFrameRate = ParseRational(sourceStream.avg_frame_rate, nameof(sourceStream.avg_frame_rate), ctx);
            targetStream.RealFrameRate = ParseRational(sourceStream.r_frame_rate, nameof(sourceStream.r_frame_rate), ctx);
            // Slashes are turned into colons and ":" is passed as the delimiter, so "16/9" and
            // "16:9" both parse.
            targetStream.AspectRatio = ParseRational(sourceStream.display_aspect_ratio?.Replace("/", ":"), nameof(sourceStream.display_aspect_ratio), ctx, ":");
            targetStream.SampleAspectRatio = ParseRational(sourceStream.sample_aspect_ratio?.Replace("/", ":"), nameof(sourceStream.sample_aspect_ratio), ctx, ":");

            targetStream.Profile = sourceStream.profile;
            // The level is formatted with the invariant culture, so its text does not change with
            // the machine's locale.
            targetStream.Level = sourceStream.level?.ToString(CultureInfo.InvariantCulture);

            // Only the first side-data entry of each kind is used.
            ProbeSideDataDovi sideDataDolbyVision = sourceStream.side_data_list?.OfType<ProbeSideDataDovi>().FirstOrDefault();
            ProbeSideDataHdr10Plus sideDataHdr10Plus = sourceStream.side_data_list?.OfType<ProbeSideDataHdr10Plus>().FirstOrDefault();

            // The checks run in priority order: Dolby Vision first, then HDR10+, HDR10 and HLG. If
            // none applies, both extended fields are left untouched.
            if (sideDataDolbyVision != null)
            {
                // The subtype packs profile and compatibility id into one number, for example
                // profile 8 with id 1 gives 13000 + 80 + 1 = 13081. The sum is cast straight to
                // ExtendedVideoSubtypes.
                int subtype = 13000 + (sideDataDolbyVision.dv_profile * 10) + sideDataDolbyVision.dv_bl_signal_compatibility_id;
                targetStream.ExtendedVideoSubtype = (ExtendedVideoSubtypes)subtype;
                targetStream.ExtendedVideoType = ExtendedVideoTypes.DolbyVision;
            }
            else if (sideDataHdr10Plus != null && targetStream.ColorTransfer == ColorTransfers.smpte2084)
            {
                // HDR10+ side data counts only together with the smpte2084 transfer. Without it,
                // the stream falls through to the HLG check.
                targetStream.ExtendedVideoSubtype = ExtendedVideoSubtypes.Hdr10Plus0;
                targetStream.ExtendedVideoType = ExtendedVideoTypes.Hdr10Plus;
            }
            else if (targetStream.ColorTransfer == ColorTransfers.smpte2084)
            {
                targetStream.ExtendedVideoSubtype = ExtendedVideoSubtypes.Hdr10;
                targetStream.ExtendedVideoType = ExtendedVideoTypes.Hdr10;
            }
            else if (targetStream.ColorTransfer == ColorTransfers.arib_std_b67)
            {
                targetStream.ExtendedVideoSubtype = ExtendedVideoSubtypes.HyperLogGamma;
                targetStream.ExtendedVideoType = ExtendedVideoTypes.HyperLogGamma;
            }
        }

        private static void ParseAudioProperties(ProbeStream sourceStream, AudioStream targetStream, ParsingContext ctx)
        {
            // The audio codec follows the same pattern as video: an unknown name records an error
            // and falls back to the enum's zero value.
            targetStream.AudioCodec = ParseEnumUseAlias<AudioMediaTypes>(sourceStream.codec_name, nameof(sourceStream.codec_name), ctx).GetValueOrDefault();

            targetStream.TimeBase = ParseRational(sourceStream.time_base, nameof(sourceStream.time_base), ctx);

            targetStream.ChannelLayout = ParseEnumUseAlias<ChannelLayouts>(sourceStream.channel_layout, nameof(sourceStream.channel_layout), ctx);
            // The sample rate text goes through the same enum alias lookup, so a rate with no
            // matching SampleRates member becomes null and records an error.
            targetStream.SampleRate = ParseEnumUseAlias<SampleRates>(sourceStream.sample_rate, nameof(sourceStream.sample_rate), ctx);
            targetStream.SampleFormat = ParseEnumUseAlias<SampleFormats>(sourceStream.sample_fmt, nameof(sourceStream.sample_fmt), ctx);
            targetStream.BitRate = sourceStream.bit_rate?.bps();
            targetStream.BitsPerSample = sourceStream.bits_per_sample;
            targetStream.Channels = sourceStream.channels;
            targetStream.Profile = sourceStream.profile;
        }

        private static void ParseAttachmentProperties(ProbeStream sourceStream, AttachmentStream targetStream, ParsingContext ctx)
        {
            // Attachments only copy values, so this branch never adds a parsing error.
            targetStream.AttachmentSize = sourceStream.attachment_size;
            targetStream.FileName = sourceStream.tags?.GetValueOrDefault("filename");
            targetStream.MimeType = sourceStream.tags?.GetValueOrDefault("mimetype");
        }

        private static void ParseSubtitleProperties(ProbeStream sourceStream, SubtitleStream targetStream, ParsingContext ctx)
        {
            targetStream.SubtitleCodec = ParseEnumUseAlias<SubtitleMediaTypes>(sourceStream.codec_name, nameof(sourceStream.codec_name), ctx).GetValueOrDefault();

            targetStream.TimeBase = ParseRational(sourceStream.time_base, nameof(sourceStream.time_base), ctx);

            // The extradata is assigned as received, without any parsing.
            targetStream.Extradata = sourceStream.extradata;

            targetStream.FrameSize = GetResolution(sourceStream.width, sourceStream.height);
        }

        private static Resolution? GetResolution(int? width, int? height)
        {
            // A resolution is created when either dimension is present, and the missing one
            // becomes 0. For example, width 1920 with no height gives 1920x0.
            if (width != null || height != null)
            {
                return new Resolution(width.GetValueOrDefault(), height.GetValueOrDefault());
            }

            return null;
        }

        /// <summary>
        /// Trims the input and maps it by enum name or alias. Null or blank input returns null
        /// silently, while a non-empty value that matches nothing records an error and returns
        /// null.
        /// </summary>
        private static T? ParseEnumUseAlias<T>(string value, string propertyName, ParsingContext ctx)
            where T : struct, Enum
        {
            value = value?.Trim();

            if (value.IsNotEmpty())
            {
                var result = value.EnumFromStringOrAlias<T>();
                if (result is not null)
                {
                    return result;
                }

                ctx.AddParsingError(propertyName, typeof(T), value);
            }

            return null;
        }

        /// <summary>
        /// Blank input returns null without an error. An exception thrown by TryParse is caught and
        /// recorded as an error.
        /// </summary>
        private static Rational? ParseRational(string value, string propertyName, ParsingContext ctx, string delimiter = "/")
        {
            value = value?.Trim();

            if (value.IsNotEmpty())
            {
                try
                {
                    if (Rational.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result, delimiter))
                    {
                        return result;
                    }

                    // When a failed parse leaves a zero denominator, null is returned without
                    // recording an error. Every other failure falls through to the error below.
                    if (result.Denominator == 0)
                    {
                        return null;
                    }
                }
                catch
                {
                    ctx.AddParsingError(propertyName, typeof(Rational), value);
                    return null;
                }

                ctx.AddParsingError(propertyName, typeof(Rational), value);
            }

            return null;
        }

        /// <summary>
        /// Always returns a PixelFormat, never null, and uses Unknown with unspecified endianness
        /// for blank or unreadable input. Only unreadable non-blank input records an error.
        /// </summary>
        private static PixelFormat ParsePixelFormat(string value, string propertyName, ParsingContext ctx)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return new PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
            }

            // try parsing the easy pix fmt
            if (Enum.TryParse(value, true, out ColorFormats result))
            {
                return new PixelFormat(result, Endian.Unspecified);
            }

            // check for endianness
            if (value.Length > 3 && value.EndsWith("be", StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(0, value.Length - 2);
                if (Enum.TryParse(value, true, out ColorFormats resultNbe))
                {
                    return new PixelFormat(resultNbe, Endian.BigEndian);
                }
            }

            // The little-endian suffix is handled the same way and is checked after the big-endian
            // attempt.
            if (value.Length > 3 && value.EndsWith("le", StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(0, value.Length - 2);
                if (Enum.TryParse(value, true, out ColorFormats resultNle))
                {
                    return new PixelFormat(resultNle, Endian.LittleEndian);
                }
            }

            // The error records the value as it stands after any suffix stripping above.
            ctx.AddParsingError(propertyName, typeof(PixelFormat), value);
            return new PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
        }
    }
}
