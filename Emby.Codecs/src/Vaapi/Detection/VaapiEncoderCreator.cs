/*
 * Turns one detected VAAPI encoder entry into a codec object for a given device and appends it to
 * the codec list the caller supplies. CreateCodec parses the media type and color formats, builds
 * a VaapiCodecInfo, then CreateVideoEncoder picks the H.264 or HEVC class and builds its
 * profile/level lists. Each list pairs the detected profiles that map to known enums with one
 * level, chosen from the encoder's maximum resolution or a fixed fallback. Successful encoders get
 * the detected min/max dimensions copied onto them before being added; unsupported media types add
 * nothing.
 */
#pragma warning disable CA1307 // Specify StringComparison for clarity

using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Codecs.Common;
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.Vaapi.Codecs.Common;
using Emby.Codecs.Vaapi.Codecs.Encoders;
using Emby.Codecs.Vaapi.Mappings;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Attributes;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Vaapi.Detection
{
    internal sealed class VaapiEncoderCreator : IDisposable
    {
        private readonly ILogger logger;
        private readonly VaapiDeviceInfo deviceInfo;
        private readonly List<CodecBase> codecList;

        public VaapiEncoderCreator(
            ILogger logger,
            VaapiDeviceInfo deviceInfo,
            List<CodecBase> codecList)
        {
            this.logger = logger;
            this.deviceInfo = deviceInfo;
            this.codecList = codecList;
        }

        /// <summary>
        /// Returns true only when an encoder was created and added; the shared codec list is
        /// mutated as a side effect.
        /// </summary>
        public bool CreateCodec(
            Encoder encoderInfo)
        {
            var mediaType = CodecHelper.ParseVideoMediaType(encoderInfo.CodecName);
            var codecInfo = new VaapiCodecInfo($"VAAPI {this.deviceInfo.Name} - {mediaType.GetDescription()}", this.deviceInfo, new Codecs.Decoders.VaapiDecoderCommands());
            Resolution? maxRes = null;

            // A maximum resolution is used only when both width and height were detected;
            // otherwise the level lookups fall back to their defaults.
            if (encoderInfo.MaxWidth.HasValue && encoderInfo.MaxHeight.HasValue)
            {
                maxRes = new Resolution(encoderInfo.MaxWidth.Value, encoderInfo.MaxHeight.Value);
            }

            var colorFormats = ColorHelper.ParseColorFormats(encoderInfo.ColorFormats);

            // Some vaapi devices do not advertise certain color format support for certain codecs and so this handles the hardcoded cases on an as needed basis
            if (mediaType == VideoMediaTypes.hevc && colorFormats.Contains(ColorFormats.yuv420p10))
            {
                ((VaapiDeviceCapabilities)this.deviceInfo.Capabilities).Supports10BitProcessing = true;
            }

            var encoder = this.CreateVideoEncoder(mediaType, codecInfo, maxRes, colorFormats, encoderInfo.Profiles?.ToList());

            if (encoder != null)
            {
                encoder.MinWidth = encoderInfo.MinWidth;
                encoder.MinHeight = encoderInfo.MinHeight;
                encoder.MaxWidth = encoderInfo.MaxWidth;
                encoder.MaxHeight = encoderInfo.MaxHeight;

                this.codecList.Add(encoder);
                return true;
            }

            return false;
        }

        private VideoEncoderBase? CreateVideoEncoder(
            VideoMediaTypes mediaType,
            VaapiCodecInfo codecInfo,
            Resolution? maxRes,
            List<ColorFormats> colorFormats,
            IList<Profile>? profileList)
        {
            VideoEncoderBase? encoder = null;

            this.logger.Debug("Adding video decoder for type: {0}", mediaType);

            // Only h264 and hevc produce an encoder; any other type is logged and yields null,
            // which makes CreateCodec return false.
            switch (mediaType)
            {
                case VideoMediaTypes.h264:
                    var profileLevelListAvc = this.CreateProfileLevelListAvc(profileList, maxRes);
                    encoder = new VideoEncoderH264Vaapi(codecInfo, profileLevelListAvc, colorFormats);
                    break;
                case VideoMediaTypes.hevc:
                    var profileLevelListHevc = this.CreateProfileLevelListHevc(profileList, maxRes);
                    // HEVC gets two lists, one against HevcLevels and one against HevcLevelsHigh,
                    // both built from the same detected profiles.
                    var profileLevelListHevcHigh = this.CreateProfileLevelListHevcHigh(profileList, maxRes);
                    encoder = new VideoEncoderHevcVaapi(codecInfo, profileLevelListHevc, profileLevelListHevcHigh, colorFormats);
                    break;
                default:
                    this.logger.Debug("Video encoder of unsupported type ({0}) detected: {1} ", mediaType, codecInfo.Name);
                    break;
            }

            return encoder;
        }

        /// <summary>
        /// Keeps the detection order, skips profile names missing from the map, and keeps
        /// duplicates if a name appears twice.
        /// </summary>
        private IList<T> GetProfilesFromDetectionProfiles<T>(IDictionary<string, T> profileMap, IList<Profile> profileList)
            where T : struct, Enum
        {
            var filteredProfiles = new List<T>();

            foreach (var profile in profileList)
            {
                if (profileMap.ContainsKey(profile.ProfileName))
                {
                    filteredProfiles.Add(profileMap[profile.ProfileName]);
                }
            }

            return filteredProfiles;
        }

        private AvcProfileWithLevelList CreateProfileLevelListAvc(IList<Profile>? profileList, Resolution? maxRes)
        {
            // Falls back to level 5.1 when there is no maximum resolution or no level fits it;
            // every profile in the list gets this same level.
            var level = this.GetHighestLevelByResolution<AvcLevels>(maxRes) ?? AvcLevels.AvcLevel51;
            var profilesToCheck = new[] { AvcProfiles.AvcProfileConstrainedBaseline, AvcProfiles.AvcProfileMain, AvcProfiles.AvcProfileHigh };
            // Intersect restricts the result to the three profiles the H.264 encoder maps, drops
            // duplicates, and keeps first-seen order.
            var supportedProfiles = this.GetProfilesFromDetectionProfiles(ProfileMaps.AvcProfileMap, profileList!).Intersect(profilesToCheck);
            return new AvcProfileWithLevelList(supportedProfiles.Select(e => new AvcProfileWithLevel(e, level)));
        }

        private HevcProfileWithLevelList CreateProfileLevelListHevc(IList<Profile>? profileList, Resolution? maxRes)
        {
            // Falls back to level 4 under the same conditions; unlike H.264, no profile filter is
            // applied beyond the map.
            var level = this.GetHighestLevelByResolution<HevcLevels>(maxRes) ?? HevcLevels.HevcLevel4;
            var supportedProfiles = this.GetProfilesFromDetectionProfiles(ProfileMaps.HevcProfileMap, profileList!);
            return new HevcProfileWithLevelList(supportedProfiles.Select(e => new HevcProfileWithLevel(e, level)));
        }

        private HevcHighProfileWithLevelList CreateProfileLevelListHevcHigh(IList<Profile>? profileList, Resolution? maxRes)
        {
            var level = this.GetHighestLevelByResolution<HevcLevelsHigh>(maxRes) ?? HevcLevelsHigh.HevcLevel4;
            var supportedProfiles = this.GetProfilesFromDetectionProfiles(ProfileMaps.HevcProfileMap, profileList!);
            return new HevcHighProfileWithLevelList(supportedProfiles.Select(e => new HevcHighProfileWithLevel(e, level)));
        }

        private T? GetHighestLevelByResolution<T>(Resolution? res)
            where T : struct, Enum
        {
            if (res is null)
            {
                return null;
            }

            // A level qualifies if any of its resolution/rate entries reaches at least 23.9 fps at
            // a resolution that compares at least equal to the requested one.
            var supportedRes = Enum.GetValues(typeof(T)).Cast<T>().Where(l => l.GetResRates().Any(r => r.FrameRate >= 23.9 && r.Resolution >= res)).ToList();

            if (supportedRes.Count == 0)
            {
                return null;
            }

            // Sorting ascending by ordinal and taking the first returns the lowest-ordinal
            // qualifying level; levels without an ordinal sort as 9999 and so come last.
            return supportedRes.OrderBy(l => l.GetOrdinal() ?? 9999).First();
        }

        public void Dispose()
        {
        }
    }
}
