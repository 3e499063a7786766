/*
 * Turns the decoder entries detected on one NVIDIA device into decoder objects and appends them to
 * a codec list supplied by the caller. CreateCodec parses the entry's codec name into a media type
 * and builds the shared codec info, whose name carries the variant prefix. It takes the optional
 * maximum resolution and passes these to CreateVideoDecoder. That method picks the decoder class
 * and builds its profile and level list, choosing a level from the maximum resolution or a fixed
 * default. CreateCodec then copies the entry's size limits onto the decoder before adding it to
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.Nvidia.Codecs.Common;
using Emby.Codecs.Nvidia.Codecs.Decoders;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Nvidia.Detection
{
    /// <summary>
    /// Holds no state beyond what the constructor receives, so one instance can serve any number of
    /// CreateCodec calls for the same device.
    /// </summary>
    internal sealed class NvidiaDecoderCreator : IDisposable
    {
        private readonly ILogger logger;
        private readonly NvidiaDeviceInfo deviceInfo;
        /// <summary>
        /// Owned by the caller and shared with other creators; this class only appends to it.
        /// </summary>
        private readonly List<Server.MediaEncoding.Codecs.CodecBase> codecList;

        public NvidiaDecoderCreator(ILogger logger, NvidiaDeviceInfo deviceInfo, List<Server.MediaEncoding.Codecs.CodecBase> codecList)
        {
            this.logger = logger;
            this.deviceInfo = deviceInfo;
            this.codecList = codecList;
        }

        /// <summary>
        /// Returns true only when a decoder was built and added. An unsupported media type leaves
        /// the list unchanged and returns false. The variant flag switches the decoder class for
        /// h264, hevc, mpeg2video and av1; for other types it only changes the name prefix.
        /// </summary>
        public bool CreateCodec(Decoder decoderInfo, List<int> allBitDepths, bool createCuvidVariant = false)
        {
            VideoMediaTypes decoderType = CodecHelper.ParseVideoMediaType(decoderInfo.CodecName);

            string decoderTypeString = createCuvidVariant ? "CUVID" : "NVDEC";
            // The name reads "{NVDEC or CUVID} {device name} - {media type description}", so the
            // plain and CUVID decoders for the same codec stay distinguishable in the list.
            NvidiaCodecInfo codecInfo = new NvidiaCodecInfo(
                string.Format(CultureInfo.InvariantCulture, "{2} {0} - {1}", deviceInfo.Name, decoderType.GetDescription(), decoderTypeString),
                deviceInfo,
                new NvdecDecoderCommands(),
                decoderInfo.MaxMacroBlocks);

            // A limit is formed only when both width and height are known. Otherwise it stays
            // null, and every level lookup falls back to its default.
            Resolution? maxRes = null;
            if (decoderInfo.MaxWidth.HasValue && decoderInfo.MaxHeight.HasValue)
            {
                maxRes = new Resolution(decoderInfo.MaxWidth.Value, decoderInfo.MaxHeight.Value);
            }

            VideoDecoderBase videoDecoder = CreateVideoDecoder(decoderType, codecInfo, maxRes, allBitDepths, createCuvidVariant);
            if (videoDecoder != null)
            {
                // The limits are copied as detected, nulls included, so a missing bound on the
                // entry stays missing on the decoder.
                videoDecoder.MinWidth = decoderInfo.MinWidth;
                videoDecoder.MinHeight = decoderInfo.MinHeight;
                videoDecoder.MaxWidth = decoderInfo.MaxWidth;
                videoDecoder.MaxHeight = decoderInfo.MaxHeight;
                // Alignment is fixed at 2 for every decoder, whatever the entry reports.
                videoDecoder.HeightAlignment = 2;
                videoDecoder.WidthAlignment = 2;

                codecList.Add(videoDecoder);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null for any media type outside the handled cases, after logging it at debug
        /// level. Bit depths only shape the h264, hevc and vp9 lists; the others get the same
        /// profiles on every device.
        /// </summary>
        private VideoDecoderBase CreateVideoDecoder(VideoMediaTypes mediaType, NvidiaCodecInfo codecInfo, Resolution? maxRes, List<int> allBitDepths, bool createCuvidVariant = false)
        {
            VideoDecoderBase decoder = null;

            logger.Debug("Adding video decoder for type: {0}", mediaType);

            switch (mediaType)
            {
                case VideoMediaTypes.h264:
                    AvcProfileWithLevelList avcProfiles = CreateProfileLevelListAvc(maxRes, allBitDepths);
                    if (createCuvidVariant)
                    {
                        decoder = new VideoDecoderH264Cuvid(codecInfo, avcProfiles);
                    }
                    else
                    {
                        decoder = new VideoDecoderH264Nvdec(codecInfo, avcProfiles);
                    }

                    break;

                case VideoMediaTypes.hevc:
                    HevcProfileWithLevelList hevcProfiles = CreateProfileLevelListHevc(maxRes, allBitDepths);
                    // HEVC gets two lists from the same inputs: one over the regular level set and
                    // one over the high level set, each with its own default.
                    HevcHighProfileWithLevelList hevcHighProfiles = CreateProfileLevelListHevcHigh(maxRes, allBitDepths);
                    if (createCuvidVariant)
                    {
                        decoder = new VideoDecoderHevcCuvid(codecInfo, hevcProfiles, hevcHighProfiles);
                    }
                    else
                    {
                        decoder = new VideoDecoderHevcNvDec(codecInfo, hevcProfiles, hevcHighProfiles);
                    }

                    break;

                case VideoMediaTypes.mpeg2video:
                    Mpeg2ProfileWithLevelList mpeg2Profiles = CreateProfileLevelListMpeg2(maxRes);
                    if (createCuvidVariant)
                    {
                        decoder = new VideoDecoderMp2Cuvid(codecInfo, mpeg2Profiles);
                    }
                    else
                    {
                        decoder = new VideoDecoderMp2Nvdec(codecInfo, mpeg2Profiles);
                    }

                    break;

                case VideoMediaTypes.av1:
                    Av1ProfileWithLevelList av1Profiles = CreateProfileLevelListAv1(maxRes);
                    if (createCuvidVariant)
                    {
                        decoder = new VideoDecoderAv1Cuvid(codecInfo, av1Profiles);
                    }
                    else
                    {
                        decoder = new VideoDecoderAv1Nvdec(codecInfo, av1Profiles);
                    }

                    break;

                // MPEG-4, VC-1, VP8 and VP9 each have a single decoder class, so the variant flag
                // has no effect on what is built here.
                case VideoMediaTypes.mpeg4:
                    Mpeg4ProfileWithLevelList mpeg4Profiles = CreateProfileLevelListMpeg4(maxRes);
                    decoder = new VideoDecoderMp4Nvidia(codecInfo, mpeg4Profiles);
                    break;

                case VideoMediaTypes.vc1:
                    Vc1ProfileWithLevelList vc1Profiles = CreateProfileLevelListVc1(maxRes);
                    decoder = new VideoDecoderVc1Nvidia(codecInfo, vc1Profiles);
                    break;

                case VideoMediaTypes.vp8:
                    Vp8ProfileWithLevelList vp8Profiles = CreateProfileLevelListVp8(maxRes);
                    decoder = new VideoDecoderVp8Nvidia(codecInfo, vp8Profiles);
                    break;

                case VideoMediaTypes.vp9:
                    Vp9ProfileWithLevelList vp9Profiles = CreateProfileLevelListVp9(maxRes, allBitDepths);
                    decoder = new VideoDecoderVp9Nvidia(codecInfo, vp9Profiles);
                    break;
                default:
                    logger.Debug("Video decoder of unsupported type ({0}) detected: {1} ", mediaType, codecInfo.Name);
                    break;
            }

            return decoder;
        }

        /// <summary>
        /// Scans every value of the level enum and keeps the levels with at least one resolution
        /// and rate pair that reaches 23.9 fps or more at a resolution of at least the given one.
        /// Of those it returns the level with the smallest ordinal. It returns null when no
        /// resolution is given or no level qualifies, so callers must supply a default.
        /// </summary>
        private T? GetHighestLevelByResolution<T>(Resolution? res) where T : struct, System.Enum
        {
            if (!res.HasValue)
            {
                return null;
            }

            // The 23.9 floor lets a rate near 24 fps count as film rate. A level that covers the
            // resolution only at lower rates is not taken.
            List<T> levels = ((T[])System.Enum.GetValues(typeof(T))).Where(l => l.GetResRates().Any(r => r.FrameRate >= 23.9 && r.Resolution >= res.Value)).ToList();

            if (levels.Count == 0)
            {
                return null;
            }

            // Levels with no ordinal sort as 9999, behind any numbered level. OrderBy is stable,
            // so ties keep enum declaration order. For example, with qualifying levels of ordinals
            // 5 and 3 and one without an ordinal, the ordinal 3 level is returned.
            return levels.OrderBy(l => l.GetOrdinal() ?? 9999).First();
        }

        private AvcProfileWithLevelList CreateProfileLevelListAvc(Resolution? maxRes, List<int> allBitDepths)
        {
            AvcProfileWithLevelList avcProfiles = new AvcProfileWithLevelList();

            // AvcLevel51 is used when no limit is known or no level covers it.
            AvcLevels avcLevel = GetHighestLevelByResolution<AvcLevels>(maxRes) ?? AvcLevels.AvcLevel51;

            avcProfiles.Add(AvcProfiles.AvcProfileBaseline, avcLevel);
            avcProfiles.Add(AvcProfiles.AvcProfileConstrainedBaseline, avcLevel);
            avcProfiles.Add(AvcProfiles.AvcProfileHigh, avcLevel);
            avcProfiles.Add(AvcProfiles.AvcProfileMain, avcLevel);
            avcProfiles.Add(AvcProfiles.AvcProfileExtended, avcLevel);

            // The eight-bit profiles are always added. The list only checks for 10 and 12, so
            // other depths in it add nothing.
            if (allBitDepths.Contains(10))
            {
                avcProfiles.Add(AvcProfiles.AvcProfileHigh10, avcLevel);
                avcProfiles.Add(AvcProfiles.AvcProfileHigh10Intra, avcLevel);
            }

            if (allBitDepths.Contains(12))
            {
                avcProfiles.Add(AvcProfiles.AvcProfileHigh422Intra, avcLevel);
            }

            return avcProfiles;
        }

        private HevcProfileWithLevelList CreateProfileLevelListHevc(Resolution? maxRes, List<int> allBitDepths)
        {
            HevcProfileWithLevelList hevcProfiles = new HevcProfileWithLevelList();

            // Same lookup as for AVC, but the fallback is HevcLevel41.
            HevcLevels hevcLevel = GetHighestLevelByResolution<HevcLevels>(maxRes) ?? HevcLevels.HevcLevel41;

            hevcProfiles.Add(HevcProfiles.HevcProfileMain, hevcLevel);

            if (allBitDepths.Contains(10))
            {
                hevcProfiles.Add(HevcProfiles.HevcProfileMain10, hevcLevel);
            }

            // A 12 in the list adds the range extension profile even when 10 is absent.
            if (allBitDepths.Contains(12))
            {
                hevcProfiles.Add(HevcProfiles.HevcProfileMainRext, hevcLevel);
            }

            return hevcProfiles;
        }

        private HevcHighProfileWithLevelList CreateProfileLevelListHevcHigh(Resolution? maxRes, List<int> allBitDepths)
        {
            HevcHighProfileWithLevelList hevcProfiles = new HevcHighProfileWithLevelList();

            // The high level set falls back to HevcLevel62 rather than the regular set's default.
            // It gets the same profiles as the regular list.
            HevcLevelsHigh hevcHighLevels = GetHighestLevelByResolution<HevcLevelsHigh>(maxRes) ?? HevcLevelsHigh.HevcLevel62;

            hevcProfiles.Add(HevcProfiles.HevcProfileMain, hevcHighLevels);

            if (allBitDepths.Contains(10))
            {
                hevcProfiles.Add(HevcProfiles.HevcProfileMain10, hevcHighLevels);
            }

            if (allBitDepths.Contains(12))
            {
                hevcProfiles.Add(HevcProfiles.HevcProfileMainRext, hevcHighLevels);
            }

            return hevcProfiles;
        }

        private Mpeg2ProfileWithLevelList CreateProfileLevelListMpeg2(Resolution? maxRes)
        {
            Mpeg2ProfileWithLevelList mpeg2Profiles = new Mpeg2ProfileWithLevelList();

            // The limit parameter is not used: MPEG-2 always gets the HL level, whatever the
            // device's size limits.
            Mpeg2Levels level = Mpeg2Levels.Mpeg2LevelHL;

            mpeg2Profiles.Add(Mpeg2Profiles.Mpeg2ProfileMain, level);
            mpeg2Profiles.Add(Mpeg2Profiles.Mpeg2ProfileSimple, level);

            return mpeg2Profiles;
        }

        private Av1ProfileWithLevelList CreateProfileLevelListAv1(Resolution? maxRes)
        {
            Av1ProfileWithLevelList av1Profiles = new Av1ProfileWithLevelList();

            // The level is fixed at Av1Level53 for both profiles regardless of the limit.
            Av1Levels level = Av1Levels.Av1Level53;

            av1Profiles.Add(Av1Profiles.Av1ProfileMain, level);
            av1Profiles.Add(Av1Profiles.Av1ProfilePro, level);

            return av1Profiles;
        }

        private Vc1ProfileWithLevelList CreateProfileLevelListVc1(Resolution? maxRes)
        {
            Vc1ProfileWithLevelList vc1Profiles = new Vc1ProfileWithLevelList();

            // The level is fixed at Vc1LevelAdv4 and applied to all three profiles, including
            // simple and main.
            Vc1Levels level = Vc1Levels.Vc1LevelAdv4;

            vc1Profiles.Add(Vc1Profiles.Vc1ProfileSimple, level);
            vc1Profiles.Add(Vc1Profiles.Vc1ProfileMain, level);
            vc1Profiles.Add(Vc1Profiles.Vc1ProfileAdvanced, level);

            return vc1Profiles;
        }

        private Mpeg4ProfileWithLevelList CreateProfileLevelListMpeg4(Resolution? maxRes)
        {
            Mpeg4ProfileWithLevelList mpeg4Profiles = new Mpeg4ProfileWithLevelList();

            // Resolution-based like AVC, with Mpeg4Level5 as the fallback.
            Mpeg4Levels level = GetHighestLevelByResolution<Mpeg4Levels>(maxRes) ?? Mpeg4Levels.Mpeg4Level5;

            mpeg4Profiles.Add(Mpeg4Profiles.Mpeg4ProfileAdvancedSimple, level);
            mpeg4Profiles.Add(Mpeg4Profiles.Mpeg4ProfileSimple, level);

            return mpeg4Profiles;
        }

        private Vp8ProfileWithLevelList CreateProfileLevelListVp8(Resolution? maxRes)
        {
            Vp8ProfileWithLevelList vp8Profiles = new Vp8ProfileWithLevelList();

            // Only profile 0 at the default level is listed, independent of the limit.
            Vp8Levels level = Vp8Levels.Vp8levelDefault;

            vp8Profiles.Add(Vp8Profiles.Vp8Profile0, level);

            return vp8Profiles;
        }

        private Vp9ProfileWithLevelList CreateProfileLevelListVp9(Resolution? maxRes, List<int> allBitDepths)
        {
            Vp9ProfileWithLevelList vp9ProfilesWithLevels = new Vp9ProfileWithLevelList();

            Vp9Levels level = GetHighestLevelByResolution<Vp9Levels>(maxRes) ?? Vp9Levels.Vp9Level5;

            vp9ProfilesWithLevels.Add(Vp9Profiles.Vp9Profile0, level);
            vp9ProfilesWithLevels.Add(Vp9Profiles.Vp9Profile1, level);

            // Either 10 or 12 adds both profiles 2 and 3 together.
            if (allBitDepths.Contains(10) || allBitDepths.Contains(12))
            {
                vp9ProfilesWithLevels.Add(Vp9Profiles.Vp9Profile2, level);
                vp9ProfilesWithLevels.Add(Vp9Profiles.Vp9Profile3, level);
            }

            return vp9ProfilesWithLevels;
        }

        /// <summary>
        /// Empty; the logger, device info and list come from the caller and are not released here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
