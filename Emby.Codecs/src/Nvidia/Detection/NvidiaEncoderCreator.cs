/*
 * Builds NVENC encoder objects for one detected NVIDIA device and appends them to a list owned by
 * the caller. CreateCodec parses the detected codec name into a media type and names the codec
 * info from the device and format. CreateVideoEncoder then picks H.264 or HEVC, and any other type
 * yields no encoder and a false result. Detected profiles are mapped from their GUIDs to profile
 * enums and, for HEVC, filtered to Main, MainSP and Main10. Each kept profile is paired with the
 * single detected maximum level. Size limits and even-pixel alignment are set on each encoder
 * before it is added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.Nvidia.Codecs.Common;
using Emby.Codecs.Nvidia.Codecs.Decoders;
using Emby.Codecs.Nvidia.Codecs.Encoders;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Nvidia.Detection;

internal sealed partial class NvidiaEncoderCreator(
    ILogger logger,
    NvidiaDeviceInfo deviceInfo,
    List<CodecBase> codecList)
    : IDisposable
{
    public bool CreateCodec(Encoder encoderInfo)
    {
        var videoFormat = CodecHelper.ParseVideoMediaType(encoderInfo.CodecName);
        // For example, a device named "X" encoding HEVC gives "NVENC X - " followed by the HEVC
        // description text.
        var name = $"NVENC {deviceInfo.Name} - {videoFormat.GetDescription()}";
        
        var codecInfo = new NvidiaCodecInfo(name, deviceInfo, new NvdecDecoderCommands(), null);
        
        // A missing MaxLevel becomes 1. Missing profiles pass null, and the HEVC list builders
        // turn null into an empty list.
        var videoEncoder = CreateVideoEncoder(videoFormat, codecInfo,
            encoderInfo.Profiles?.ToList(), encoderInfo.MaxLevel ?? 1);

        // Unsupported media types add nothing to codecList and report false to the caller.
        if (videoEncoder is null) return false;

        videoEncoder.MinWidth = encoderInfo.MinWidth;
        videoEncoder.MinHeight = encoderInfo.MinHeight;
        videoEncoder.MaxWidth = encoderInfo.MaxWidth;
        videoEncoder.MaxHeight = encoderInfo.MaxHeight;
        // Alignment of 2 restricts output width and height to multiples of two.
        videoEncoder.HeightAlignment = 2;
        videoEncoder.WidthAlignment = 2;

        // codecList is the caller's list, so the new encoder becomes visible to the caller
        // directly.
        codecList.Add(videoEncoder);
        return true;
    }

    private VideoEncoderBase? CreateVideoEncoder(VideoMediaTypes mediaType, NvidiaCodecInfo codecInfo,
        IList<Profile> profileList,
        int maxLevel)
    {
        VideoEncoderBase? encoder = null;
        logger.Debug("Adding video decoder for type: {0}", mediaType);
        switch (mediaType)
        {
            case VideoMediaTypes.h264:
                var avcProfileList = CreateProfileLevelListAvc(profileList, maxLevel);
                encoder = new VideoEncoderH264Nvidia(codecInfo, avcProfileList);
                break;
            case VideoMediaTypes.hevc:
                var hevcProfileList = CreateProfileLevelListHevc(profileList, maxLevel);
                var hevcHighProfileList = CreateProfileLevelListHevcHigh(profileList, maxLevel);
                encoder = new VideoEncoderHevcNvidia(codecInfo, hevcProfileList, hevcHighProfileList);
                break;
            default:
                logger.Debug("Video encoder of unsupported type ({0}) detected: {1} ", mediaType, codecInfo.Name);
                break;
        }

        return encoder;
    }

    /// <summary>
    /// Profiles without a GUID, or whose GUID is not in the map, are skipped. Input order is kept,
    /// and duplicates are kept when two entries map to the same enum.
    /// </summary>
    private IList<TProfile> GetProfilesFromDetectionProfiles<TProfile>(
        IDictionary<Guid, TProfile> profileMap,
        IList<Profile> profileList) where TProfile : struct, Enum
    {
        var returnList = new List<TProfile>();
        foreach (var profile in profileList)
        {
            if (profile.ProfileGuid.HasValue)
            {
                if (profileMap.ContainsKey(profile.ProfileGuid.Value))
                {
                    returnList.Add(profileMap[profile.ProfileGuid.Value]);
                }
            }
        }

        return returnList;
    }

    private HevcProfileWithLevelList CreateProfileLevelListHevc(IList<Profile> profileList,
        int maxLevel)
    {
        if (profileList is null) return [];
        // The level is looked up by formatting maxLevel as an invariant string alias; if no
        // HevcLevels member has that alias, Level 5 is used.
        var levelAvc = maxLevel.ToString(CultureInfo.InvariantCulture).EnumFromAlias<HevcLevels>() ?? HevcLevels.HevcLevel5;

        var supportedProfiles = GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.HevcProfileMap,
            profileList);
        // Intersect keeps the distinct detected profiles that are also Main, MainSP or Main10, in
        // detection order. For example, detected [Main10, Main, Main10] becomes [Main10, Main],
        // each paired with the same level.
        return
        [
            .. supportedProfiles
                .Intersect(
                [
                    HevcProfiles.HevcProfileMain, HevcProfiles.HevcProfileMainSP, HevcProfiles.HevcProfileMain10
                ])
                .Select(e => new HevcProfileWithLevel(e, levelAvc))
        ];
    }

    private HevcHighProfileWithLevelList CreateProfileLevelListHevcHigh(IList<Profile> profileList,
        int maxLevel)
    {
        if (profileList is null) return [];
        // Same steps as the standard HEVC list, but the level is resolved from HevcLevelsHigh and
        // falls back to its Level 5.
        var levelAvc = maxLevel.ToString(CultureInfo.InvariantCulture).EnumFromAlias<HevcLevelsHigh>() ??
                       HevcLevelsHigh.HevcLevel5;

        var supportedProfiles = GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.HevcProfileMap,
            profileList);
        return
        [
            .. supportedProfiles
                .Intersect(
                [
                    HevcProfiles.HevcProfileMain, HevcProfiles.HevcProfileMainSP, HevcProfiles.HevcProfileMain10
                ])
                .Select(e => new HevcHighProfileWithLevel(e, levelAvc))
        ];
    }

    public void Dispose()
    {
    }
}
