/*
 * Turns one detected QuickSync decoder description into a registered video decoder for one device.
 * CreateCodec parses the codec name into a media type and wraps the device in a new QsvCodecInfo
 * with commands chosen by operating system. It then passes the detection profiles to
 * CreateVideoDecoder, which picks the decoder class and builds its profile/level list through
 * GetProfilesFromDetectionProfiles and a per-codec mapping table. Each profile gets one fixed
 * maximum level per codec instead of a level read from detection. A created decoder is sized and
 * appended to the caller's codec list, which QsvDetector also hands to the encoder creator.
 */
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.QuickSync.Codecs.Common;
using Emby.Codecs.QuickSync.Codecs.Decoders;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Codecs.QuickSync.Detection
{
    internal sealed class QsvDecoderCreator : IDisposable
    {
        private readonly ILogger logger;
        private readonly QsvDeviceInfo deviceInfo;
        private readonly IEnvironmentInfo environmentInfo;
        /// <summary>
        /// Caller-owned list that each created decoder is appended to; this class only adds to it
        /// and never reads or removes entries.
        /// </summary>
        private readonly List<CodecBase> codecList;

        public QsvDecoderCreator(ILogger logger, QsvDeviceInfo deviceInfo, IEnvironmentInfo environmentInfo, List<CodecBase> codecList)
        {
            this.logger = logger;
            this.deviceInfo = deviceInfo;
            this.environmentInfo = environmentInfo;
            this.codecList = codecList;
        }

        /// <summary>
        /// Returns true and appends a decoder only when the media type is one of the seven cases in
        /// CreateVideoDecoder; otherwise nothing is added and false is returned. A null Profiles
        /// becomes an empty list, so the decoder is still created, just with an empty profile list.
        /// </summary>
        public bool CreateCodec(Decoder decoderInfo)
        {
            VideoMediaTypes mediaType = CodecHelper.ParseVideoMediaType(decoderInfo.CodecName);
            // The display name joins the device name and the media type description as "QuickSync
            // <device> - <description>"; a fresh command object is built for every codec.
            QsvCodecInfo codecInfo = new QsvCodecInfo($"QuickSync {deviceInfo.Name} - {mediaType.GetDescription()}", deviceInfo, CreateVideoCodecCommands());
            VideoDecoderBase vd = CreateVideoDecoder(mediaType, codecInfo, decoderInfo.Profiles?.ToList() ?? new List<Profile>());
            if (vd != null)
            {
                vd.MinWidth = decoderInfo.MinWidth;
                vd.MinHeight = decoderInfo.MinHeight;
                vd.MaxWidth = decoderInfo.MaxWidth;
                vd.MaxHeight = decoderInfo.MaxHeight;
                // Decoders always get an alignment of 2 whatever detection reported, while the
                // encoder path copies the reported alignment.
                vd.HeightAlignment = 2;
                vd.WidthAlignment = 2;

                this.codecList.Add(vd);
                return true;
            }

            return false;
        }

        /// <summary>
        /// HEVC needs two lists, one per level table, and both are built from the same detected
        /// profiles. An unhandled type is logged and returns null, which CreateCodec treats as
        /// failure.
        /// </summary>
        private VideoDecoderBase CreateVideoDecoder(VideoMediaTypes mediaType, QsvCodecInfo codecInfo, IList<Profile> profileList)
        {
            VideoDecoderBase videoDecoder = null;
            logger.Debug("Adding video decoder for type: {0}", mediaType);
            switch (mediaType)
            {
                case VideoMediaTypes.h264:
                    AvcProfileWithLevelList avcProfiles = CreateProfileLevelListAvc(profileList);
                    videoDecoder = new VideoDecoderH264Qsv(codecInfo, avcProfiles);
                    break;
                case VideoMediaTypes.hevc:
                    HevcProfileWithLevelList hevcProfiles = CreateProfileLevelListHevc(profileList);
                    HevcHighProfileWithLevelList hevcHighProfiles = CreateProfileLevelListHevcHigh(profileList);
                    videoDecoder = new VideoDecoderHevcQsv(codecInfo, hevcProfiles, hevcHighProfiles);
                    break;
                case VideoMediaTypes.mpeg2video:
                    Mpeg2ProfileWithLevelList mpeg2Profiles = CreateProfileLevelListMpeg2(profileList);
                    videoDecoder = new VideoDecoderMP2Qsv(codecInfo, mpeg2Profiles);
                    break;
                case VideoMediaTypes.vc1:
                    Vc1ProfileWithLevelList vc1Profiles = CreateProfileLevelListVc1(profileList);
                    videoDecoder = new VideoDecoderVC1Qsv(codecInfo, vc1Profiles);
                    break;
                case VideoMediaTypes.vp8:
                    Vp8ProfileWithLevelList vp8Profiles = CreateProfileLevelListVp8(profileList);
                    videoDecoder = new VideoDecoderVp8Qsv(codecInfo, vp8Profiles);
                    break;
                case VideoMediaTypes.vp9:
                    Vp9ProfileWithLevelList vp9Profiles = CreateProfileLevelListVp9(profileList);
                    videoDecoder = new VideoDecoderVp9Qsv(codecInfo, vp9Profiles);
                    break;
                case VideoMediaTypes.av1:
                    Av1ProfileWithLevelList av1Profiles = CreateProfileLevelListAv1(profileList);
                    videoDecoder = new VideoDecoderAv1Qsv(codecInfo, av1Profiles);
                    break;
                default:
                    this.logger.Debug("Video decoder of unsupported type ({0}) detected: {1} ", mediaType, codecInfo.Name);
                    break;
            }

            return videoDecoder;
        }

        /// <summary>
        /// Keeps, in input order, the enum value for each profile name found in the map and drops
        /// unknown names silently; a name listed twice yields two entries. profileList must not be
        /// null here, and CreateCodec always passes a list.
        /// </summary>
        private IList<T> GetProfilesFromDetectionProfiles<T>(IDictionary<string, T> profileMap, IList<Profile> profileList)
            where T : struct, Enum
        {
            List<T> profileEnumList = new List<T>();
            foreach (Profile profile in profileList)
            {
                if (profileMap.ContainsKey(profile.ProfileName))
                {
                    profileEnumList.Add(profileMap[profile.ProfileName]);
                }
            }

            return profileEnumList;
        }

        private AvcProfileWithLevelList CreateProfileLevelListAvc(IList<Profile> profileList)
        {
            IList<AvcProfiles> decoderProfileList = GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.AvcProfileMap, profileList);
            // ConstrainedHigh brings in ConstrainedBaseline, added only if it is not already listed.
            if (decoderProfileList.Contains(AvcProfiles.AvcProfileConstrainedHigh) && !decoderProfileList.Contains(AvcProfiles.AvcProfileConstrainedBaseline))
            {
                decoderProfileList.Add(AvcProfiles.AvcProfileConstrainedBaseline);
            }

            // Every AVC profile, including an added ConstrainedBaseline, is capped at level 5;
            // e.g. names that map only to ConstrainedHigh produce [ConstrainedHigh,
            // ConstrainedBaseline], both at level 5.
            return new AvcProfileWithLevelList(decoderProfileList.Select(e => new AvcProfileWithLevel(e, AvcLevels.AvcLevel5)));
        }


        /// <summary>
        /// Both HEVC lists use the full mapped profile set; this one caps at level 4.1, while the
        /// high-tier list below caps at level 6.
        /// </summary>
        private HevcProfileWithLevelList CreateProfileLevelListHevc(IList<Profile> profileList)
        {
            return new HevcProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.HevcProfileMap, profileList).Select(e => new HevcProfileWithLevel(e, HevcLevels.HevcLevel41)));
        }

        private HevcHighProfileWithLevelList CreateProfileLevelListHevcHigh(IList<Profile> profileList)
        {
            return new HevcHighProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.HevcProfileMap, profileList).Select(e => new HevcHighProfileWithLevel(e, HevcLevelsHigh.HevcLevel6)));
        }

        private Mpeg2ProfileWithLevelList CreateProfileLevelListMpeg2(IList<Profile> profileList)
        {
            return new Mpeg2ProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.Mpreg2ProfileMap, profileList).Select(e => new Mpeg2ProfileWithLevel(e, Mpeg2Levels.Mpeg2LevelHL)));
        }

        /// <summary>
        /// The VC-1 level depends on the profile: Advanced gets Adv4, and every other mapped
        /// profile gets High.
        /// </summary>
        private Vc1ProfileWithLevelList CreateProfileLevelListVc1(IList<Profile> profileList)
        {
            return new Vc1ProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.Vc1ProfileMap, profileList).Select(e => new Vc1ProfileWithLevel(e, e == Vc1Profiles.Vc1ProfileAdvanced ? Vc1Levels.Vc1LevelAdv4 : Vc1Levels.Vc1LevelHigh)));
        }

        private Vp8ProfileWithLevelList CreateProfileLevelListVp8(IList<Profile> profileList)
        {
            return new Vp8ProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.Vp8ProfileMap, profileList).Select(e => new Vp8ProfileWithLevel(e, Vp8Levels.Vp8levelDefault)));
        }

        private Vp9ProfileWithLevelList CreateProfileLevelListVp9(IList<Profile> profileList)
        {
            return new Vp9ProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.Vp9ProfileMap, profileList).Select(e => new Vp9ProfileWithLevel(e, Vp9Levels.Vp9Level41)));
        }

        private Av1ProfileWithLevelList CreateProfileLevelListAv1(IList<Profile> profileList)
        {
            return new Av1ProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.Av1ProfileMap, profileList).Select(e => new Av1ProfileWithLevel(e, Av1Levels.Av1Level52)));
        }

        /// <summary>
        /// Windows gets the Windows command set; every other operating system gets the VA device
        /// commands.
        /// </summary>
        private IVideoCodecCommands CreateVideoCodecCommands()
        {
            if (environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Windows)
            {
                return new QsvDecoderCommandsWindows();
            }

            return new QsvDecoderCommandsVaDevice();
        }

        /// <summary>
        /// Empty: all fields are references supplied by the caller, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
