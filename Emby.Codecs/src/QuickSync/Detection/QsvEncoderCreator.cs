/*
 * Turns one detected QuickSync encoder description into a registered video encoder for one device,
 * following the same steps as the decoder creator. CreateCodec builds a QsvCodecInfo with commands
 * chosen by operating system, and CreateVideoEncoder picks the H.264 or HEVC encoder class. The
 * profile helpers map detection profile names to enum values through the shared mapping tables.
 * Unlike decoding, size alignment comes from the detection data, Profiles may reach the helpers as
 * null, and HEVC profiles are narrowed to a fixed set before levels are assigned. Any other media
 * type yields no encoder, and CreateCodec returns false.
 */
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.QuickSync.Codecs.Common;
using Emby.Codecs.QuickSync.Codecs.Decoders;
using Emby.Codecs.QuickSync.Codecs.Encoders;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Codecs.QuickSync.Detection
{
    internal sealed partial class QsvEncoderCreator : IDisposable
    {
        private readonly ILogger logger;
        private readonly QsvDeviceInfo deviceInfo;
        private readonly IEnvironmentInfo environmentInfo;
        /// <summary>
        /// Caller-owned list that each created encoder is appended to.
        /// </summary>
        private readonly List<CodecBase> codecList;

        public QsvEncoderCreator(ILogger logger, QsvDeviceInfo deviceInfo, IEnvironmentInfo environmentInfo, List<CodecBase> codecList)
        {
            this.logger = logger;
            this.deviceInfo = deviceInfo;
            this.environmentInfo = environmentInfo;
            this.codecList = codecList;
        }

        public bool CreateCodec(Encoder encoderInfo)
        {
            VideoMediaTypes mediaType = CodecHelper.ParseVideoMediaType(encoderInfo.CodecName);
            QsvCodecInfo codecInfo = new QsvCodecInfo($"QuickSync {deviceInfo.Name} - {mediaType.GetDescription()}", deviceInfo, CreateVideoCodecCommands());
            // A missing Profiles is passed on as null; GetProfilesFromDetectionProfiles treats
            // null as empty.
            VideoEncoderBase vd = CreateVideoEncoder(mediaType, codecInfo, encoderInfo.Profiles?.ToList());
            if (vd != null)
            {
                vd.MinWidth = encoderInfo.MinWidth;
                vd.MinHeight = encoderInfo.MinHeight;
                vd.MaxWidth = encoderInfo.MaxWidth;
                vd.MaxHeight = encoderInfo.MaxHeight;
                // Alignment is copied from detection here, where decoders always get 2.
                vd.HeightAlignment = encoderInfo.HeightAlignment;
                vd.WidthAlignment = encoderInfo.WidthAlignment;

                this.codecList.Add(vd);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only H.264 and HEVC are handled; every other type is logged and returns null.
        /// </summary>
        private VideoEncoderBase CreateVideoEncoder(VideoMediaTypes mediaType, QsvCodecInfo codecInfo, IList<Profile> profileList)
        {
            VideoEncoderBase videoDecoder = null;
            logger.Debug("Adding video decoder for type: {0}", mediaType);
            switch (mediaType)
            {
                case VideoMediaTypes.h264:
                    AvcProfileWithLevelList avcProfiles = CreateProfileLevelListAvc(profileList);
                    videoDecoder = new VideoEncoderH264Qsv(codecInfo, avcProfiles);
                    break;
                case VideoMediaTypes.hevc:
                    HevcProfileWithLevelList hevcProfiles = CreateProfileLevelListHevc(profileList);
                    HevcHighProfileWithLevelList hevcHighProfiles = CreateProfileLevelListHevcHigh(profileList);
                    videoDecoder = new VideoEncoderHevcQsv(codecInfo, hevcProfiles, hevcHighProfiles);
                    break;
                default:
                    this.logger.Debug("Video encoder of unsupported type ({0}) detected: {1} ", mediaType, codecInfo.Name);
                    break;
            }

            return videoDecoder;
        }

        private IList<T> GetProfilesFromDetectionProfiles<T>(IDictionary<string, T> profileMap, IList<Profile> profileList)
            where T : struct, Enum
        {
            List<T> profileEnumList = new List<T>();
            // A null profileList is treated as empty, so an encoder with no detected profiles gets
            // empty lists and no exception is thrown. Unknown names are dropped, and duplicates
            // are kept until the Intersect in the HEVC helpers.
            foreach (Profile profile in profileList ?? Enumerable.Empty<Profile>())
            {
                if (profileMap.ContainsKey(profile.ProfileName))
                {
                    profileEnumList.Add(profileMap[profile.ProfileName]);
                }
            }

            return profileEnumList;
        }

        /// <summary>
        /// Intersect keeps only Main, MainSP and MainRext, in the order they first appear in the
        /// detected list, and drops duplicates. For example, mapped values [MainRext, X, Main,
        /// MainRext], where X is any other profile, become [MainRext, Main], each at level 4.1.
        /// </summary>
        private HevcProfileWithLevelList CreateProfileLevelListHevc(IList<Profile> profileList)
        {
            return new HevcProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.HevcProfileMap, profileList)
                .Intersect(new[]
                {
                    HevcProfiles.HevcProfileMain,
                    HevcProfiles.HevcProfileMainSP,
                    HevcProfiles.HevcProfileMainRext,
                })
                .Select(e => new HevcProfileWithLevel(e, HevcLevels.HevcLevel41)));
        }

        /// <summary>
        /// Same narrowed set as above, but this high-tier list caps encoders at level 4, where the
        /// decoder's high-tier list uses level 6.
        /// </summary>
        private HevcHighProfileWithLevelList CreateProfileLevelListHevcHigh(IList<Profile> profileList)
        {
            return new HevcHighProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.HevcProfileMap, profileList)
                .Intersect(new[]
                {
                    HevcProfiles.HevcProfileMain,
                    HevcProfiles.HevcProfileMainSP,
                    HevcProfiles.HevcProfileMainRext,
                })
                .Select(e => new HevcHighProfileWithLevel(e, HevcLevelsHigh.HevcLevel4)));
        }

        /// <summary>
        /// Chooses by operating system like the decoder creator and uses the same decoder command
        /// classes.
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
