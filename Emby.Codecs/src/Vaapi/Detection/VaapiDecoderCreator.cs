/*
 * Turns detected VAAPI decoder descriptions into decoder objects and appends them to a codec list
 * owned by the caller. CreateCodec maps the codec name to a media type and builds a shared codec
 * info and color formats. Where both a maximum width and height are given, it turns them into a
 * resolution cap. CreateVideoDecoder then picks the per-format profile builder, which keeps only
 * mapped profile names and attaches one level to each. For H.264, HEVC, MPEG-4 and VP9 that level
 * is derived from the resolution cap; the other formats use fixed levels.
 */
using Emby.Codecs.Common;
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.Vaapi.Codecs.Common;
using Emby.Codecs.Vaapi.Codecs.Decoders;
using Emby.Codecs.Vaapi.Mappings;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Vaapi.Detection;

internal sealed class VaapiDecoderCreator : IDisposable
{
    private readonly ILogger logger;
    private readonly VaapiDeviceInfo deviceInfo;
    /// <summary>
    /// Shared with the caller and written to directly; each successful CreateCodec appends one
    /// decoder here, and nothing is ever removed.
    /// </summary>
    private readonly List<CodecBase> codecList;

    public VaapiDecoderCreator(ILogger logger,
        VaapiDeviceInfo deviceInfo,
        List<CodecBase> codecList)
    {
        this.logger = logger;
        this.deviceInfo = deviceInfo;
        this.codecList = codecList;
    }

    /// <summary>
    /// Returns false only when the media type has no VAAPI decoder here, in which case the list is
    /// left untouched.
    /// </summary>
    public bool CreateCodec(Decoder decoderInfo)
    {
        var type = CodecHelper.ParseVideoMediaType(decoderInfo.CodecName);

        var codecInfo =
            new VaapiCodecInfo($"VAAPI {deviceInfo.Name} - {type.GetDescription()}", deviceInfo, new VaapiDecoderCommands());

        // The cap is built only when both dimensions are present; a width without a height leaves
        // it null, so every builder falls back to its default or fixed level.
        Resolution? maxRes = null;
        if (decoderInfo.MaxWidth.HasValue)
            if (decoderInfo.MaxHeight.HasValue)
                maxRes = new Resolution(decoderInfo.MaxWidth.Value, decoderInfo.MaxHeight.Value);

        var colorFormats = ColorHelper.ParseColorFormats(decoderInfo.ColorFormats);

        // Profiles may be null here when the detection data carries none.
        var decoder = CreateVideoDecoder(type, codecInfo, maxRes, colorFormats, decoderInfo.Profiles?.ToList());

        if (decoder != null)
        {
            // The raw detected bounds are copied onto the decoder even when maxRes stayed null, so
            // a single known dimension is still recorded.
            decoder.MinWidth = decoderInfo.MinWidth;
            decoder.MinHeight = decoderInfo.MinHeight;
            decoder.MaxWidth = decoderInfo.MaxWidth;
            decoder.MaxHeight = decoderInfo.MaxHeight;

            codecList.Add(decoder);
            return true;
        }

        return false;
    }

    private VideoDecoderBase? CreateVideoDecoder(VideoMediaTypes mediaType, VaapiCodecInfo codecInfo, Resolution? maxRes,
        List<ColorFormats> colorFormats, IList<Profile>? profileList)
    {
        VideoDecoderBase? decoder = null;
        logger.Debug("Adding video decoder for type: {0}", mediaType);
        switch (mediaType)
        {
            case VideoMediaTypes.h264:
                var h264ProfileList = CreateProfileLevelListAvc(profileList, maxRes);
                decoder = new VideoDecoderH264Vaapi(codecInfo, h264ProfileList, colorFormats);
                break;

            case VideoMediaTypes.hevc:
                var hevcProfileList = CreateProfileLevelListHevc(profileList, maxRes);
                // HEVC builds two lists from the same profile map, one over HevcLevels with
                // default HevcLevel6 and one over HevcLevelsHigh with default HevcLevel5, so each
                // can get a different level.
                var hevcHighProfileList = CreateProfileLevelListHevcHigh(profileList, maxRes);
                decoder = new VideoDecoderHevcVaapi(codecInfo, hevcProfileList, hevcHighProfileList, colorFormats);
                break;

            case VideoMediaTypes.mpeg2video:
                var mpeg2ProfileList = CreateProfileLevelListMpeg2(profileList, maxRes);
                decoder = new VideoDecoderMp2Vaapi(codecInfo, mpeg2ProfileList, colorFormats);
                break;

            case VideoMediaTypes.av1:
                var av1ProfileList = CreateProfileLevelListAv1(profileList, maxRes);
                decoder = new VideoDecoderAv1Vaapi(codecInfo, av1ProfileList, colorFormats);
                break;

            case VideoMediaTypes.mpeg4:
                var mpeg4ProfileList = CreateProfileLevelListMpeg4(profileList, maxRes);
                decoder = new VideoDecoderMp4Vaapi(codecInfo, mpeg4ProfileList, colorFormats);
                break;

            case VideoMediaTypes.vc1:
                var vc1ProfileList = CreateProfileLevelListVc1(profileList, maxRes);
                decoder = new VideoDecoderVc1Vaapi(codecInfo, vc1ProfileList, colorFormats);
                break;

            case VideoMediaTypes.vp8:
                var vp8ProfileList = CreateProfileLevelListVp8(profileList, maxRes);
                decoder = new VideoDecoderVp8Vaapi(codecInfo, vp8ProfileList, colorFormats);
                break;

            case VideoMediaTypes.vp9:
                var vp9ProfileList = CreateProfileLevelListVp9(profileList, maxRes);
                decoder = new VideoDecoderVp9Vaapi(codecInfo, vp9ProfileList, colorFormats);
                break;

            // Any other type yields null, which makes CreateCodec return false.
            default:
                logger.Debug("Video decoder of unsupported type ({0}) detected: {1} ", mediaType, codecInfo.Name);
                break;
        }

        return decoder;
    }

    /// <summary>
    /// Keeps input order and duplicates, and silently drops any profile whose name is not a key in
    /// the map. For example, names [X, Unknown, X] with only X mapped give [map[X], map[X]].
    /// </summary>
    private IList<T> GetProfilesFromDetectionProfiles<T>(IDictionary<string, T> profileMap, IList<Profile> profileList)
        where T : struct, Enum
    {
        var newList = new List<T>();
        foreach (var profileLevel in profileList)
            if (profileMap.ContainsKey(profileLevel.ProfileName))
                newList.Add(profileMap[profileLevel.ProfileName]);

        return newList;
    }

    private AvcProfileWithLevelList CreateProfileLevelListAvc(IList<Profile> profileList, Resolution? maxRes)
    {
        // The fallback applies both when no cap exists and when no AvcLevels value can reach the
        // cap. Every kept profile gets the same level.
        var maxLevel = GetHighestLevelByResolution<AvcLevels>(maxRes) ?? AvcLevels.AvcLevel51;
        var profileWithLevelList = GetProfilesFromDetectionProfiles(ProfileMaps.AvcProfileMap, profileList)
            .Select(e => new AvcProfileWithLevel(e, maxLevel));
        return new AvcProfileWithLevelList(profileWithLevelList);
    }

    private HevcProfileWithLevelList CreateProfileLevelListHevc(IList<Profile> profileList, Resolution? maxRes)
    {
        var maxLevel = GetHighestLevelByResolution<HevcLevels>(maxRes) ?? HevcLevels.HevcLevel6;
        var profileWithLevelList = GetProfilesFromDetectionProfiles(ProfileMaps.HevcProfileMap, profileList)
            .Select(e => new HevcProfileWithLevel(e, maxLevel));
        return new HevcProfileWithLevelList(profileWithLevelList);
    }

    private HevcHighProfileWithLevelList CreateProfileLevelListHevcHigh(IList<Profile> profileList,
        Resolution? maxRes)
    {
        var maxLevel = GetHighestLevelByResolution<HevcLevelsHigh>(maxRes) ?? HevcLevelsHigh.HevcLevel5;
        var profileWithLevelList = GetProfilesFromDetectionProfiles(ProfileMaps.HevcProfileMap, profileList)
            .Select(e => new HevcHighProfileWithLevel(e, maxLevel));
        return new HevcHighProfileWithLevelList(profileWithLevelList);
    }

    private Mpeg2ProfileWithLevelList CreateProfileLevelListMpeg2(IList<Profile> profileList, Resolution? maxRes)
    {
        // MPEG-2, AV1 and VP8 ignore maxRes and always use one fixed level.
        var profileWithLevelList = GetProfilesFromDetectionProfiles(ProfileMaps.Mpeg2ProfileMap, profileList)
            .Select(e => new Mpeg2ProfileWithLevel(e, Mpeg2Levels.Mpeg2LevelML));
        return new Mpeg2ProfileWithLevelList(profileWithLevelList);
    }

    private Av1ProfileWithLevelList CreateProfileLevelListAv1(IList<Profile> profileList, Resolution? maxRes)
    {
        var profileWithLevelList = GetProfilesFromDetectionProfiles(ProfileMaps.Av1ProfileMap, profileList)
            .Select(e => new Av1ProfileWithLevel(e, Av1Levels.Av1Level63));
        return new Av1ProfileWithLevelList(profileWithLevelList);
    }

    private Mpeg4ProfileWithLevelList CreateProfileLevelListMpeg4(IList<Profile> profileList, Resolution? maxRes)
    {
        var maxLevel = GetHighestLevelByResolution<Mpeg4Levels>(maxRes) ?? Mpeg4Levels.Mpeg4Level4;
        var profileWithLevelList = GetProfilesFromDetectionProfiles(ProfileMaps.Mpeg4ProfileMap, profileList)
            .Select(e => new Mpeg4ProfileWithLevel(e, maxLevel));
        return new Mpeg4ProfileWithLevelList(profileWithLevelList);
    }

    private Vc1ProfileWithLevelList CreateProfileLevelListVc1(IList<Profile> profileList, Resolution? maxRes)
    {
        var profileWithLevelList = GetProfilesFromDetectionProfiles(ProfileMaps.Vc1ProfileMap, profileList)
            .Select(e => new Vc1ProfileWithLevel(e, e == Vc1Profiles.Vc1ProfileMain ? Vc1Levels.Vc1LevelHigh : Vc1Levels.Vc1LevelLow));
        return new Vc1ProfileWithLevelList(profileWithLevelList);
    }

    private Vp8ProfileWithLevelList CreateProfileLevelListVp8(IList<Profile> profileList, Resolution? maxRes)
    {
        var profileWithLevelList = GetProfilesFromDetectionProfiles(ProfileMaps.Vp8ProfileMap, profileList)
            .Select(e => new Vp8ProfileWithLevel(e, Vp8Levels.Vp8levelDefault));
        return new Vp8ProfileWithLevelList(profileWithLevelList);
    }

    private Vp9ProfileWithLevelList CreateProfileLevelListVp9(IList<Profile> profileList, Resolution? maxRes)
    {
        var maxLevel = GetHighestLevelByResolution<Vp9Levels>(maxRes) ?? Vp9Levels.Vp9Level5;
        var profileWithLevelList = GetProfilesFromDetectionProfiles(ProfileMaps.Vp9ProfileMap, profileList)
            .Select(e => new Vp9ProfileWithLevel(e, maxLevel));
        return new Vp9ProfileWithLevelList(profileWithLevelList);
    }

    /// <summary>
    /// Owns nothing to release; the codec list belongs to the caller.
    /// </summary>
    public void Dispose()
    {
    }

    #region Helpers

    /// <summary>
    /// Picks the lowest-ordinal level that can carry the given resolution. A level qualifies if any
    /// of its resolution and rate pairs runs at 23.9 fps or more with a resolution comparing at
    /// least equal to res. Values without an ordinal sort as 9999, so they are chosen only when
    /// nothing else qualifies. For example, with ordinal 1 reaching 720p, 2 reaching 1080p and 3
    /// reaching 4K, a 1080p cap yields ordinal 2.
    /// </summary>
    private T? GetHighestLevelByResolution<T>(Resolution? res) where T : struct, Enum
    {
        if (!res.HasValue) return null;

        var validLevelList = Enum.GetValues(typeof(T))
            .Cast<T>()
            .Where(l => l.GetResRates()
                .Any(r => r.FrameRate >= 23.9 && r.Resolution >= res.Value))
            .ToList();

        // Null here sends the caller to its per-format default level.
        if (validLevelList.Count == 0) return null;

        var maxLevel = validLevelList.OrderBy(l => l.GetOrdinal() ?? 9999)
            .First();

        return maxLevel;
    }

    #endregion
}
