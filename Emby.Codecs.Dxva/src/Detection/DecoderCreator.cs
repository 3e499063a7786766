/*
 * Builds hardware video decoder descriptions for one DXVA2 device and appends each one to a codec
 * list that the caller supplies. CreateCodec takes a media type and a map from decoder modes to
 * the largest resolution each mode reports. It wraps the device in a DxvaCodecInfo and has
 * CreateVideoDecoder pick the decoder class for that media type. That class gets a
 * profile-to-level list, built by the matching CreateProfileLevelList method from the same map.
 * Each builder turns a mode's resolution into a level through GetHighestLevelByResolution and
 * keeps the higher level when several modes feed one profile. The decoder's size limits come from
 * the largest resolution in the map.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Codecs.Dxva.Codecs;
using Emby.Codecs.Dxva.Info;
using Emby.Codecs.Dxva.Mappings;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Model.Logging;
using SharpDX.Direct3D9;

namespace Emby.Codecs.Dxva.Detection;

/// <summary>
/// Class DecoderCreator.
/// </summary>
internal class DecoderCreator : IDisposable
{
    /// <summary>
    /// Contains the decoders guids
    /// </summary>
    public static readonly List<DecoderIds> SupportedDecoders = new()
    {
        DecoderIds.DXVA2_ModeH264_E,
        DecoderIds.DXVA2_ModeH264_F,
        DecoderIds.DXVADDI_Intel_ModeH264_E,
        DecoderIds.DXVA2_ModeMPEG2_VLD,
        DecoderIds.DXVA2_ModeMPEG2and1_VLD,
        DecoderIds.DXVA2_ModeHEVC_VLD_Main,
        DecoderIds.DXVA2_ModeHEVC_VLD_Main10,
        DecoderIds.DXVA2_ModeVP9_VLD_Profile0,
        DecoderIds.DXVA2_ModeVP9_VLD_10bit_Profile2,
        DecoderIds.DXVA2_ModeVC1_D2010,
        DecoderIds.DXVA2_ModeVC1_D,
        DecoderIds.DXVA2_ModeAV1_VLD_Profile0,
    };

    /// <summary>
    /// Used only to log a debug line when a media type has no decoder class.
    /// </summary>
    private readonly ILogger _logger;
    /// <summary>
    /// Its Name goes into every codec display name, and the same instance is passed into each
    /// DxvaCodecInfo created here.
    /// </summary>
    private readonly DxvaDeviceInfo _deviceInfo;
    /// <summary>
    /// Holds the reference that the caller passed in, not a copy, so every decoder that CreateCodec
    /// adds is visible through the caller's own list.
    /// </summary>
    private readonly List<ICodecBase> _codecList;

    /// <summary>
    /// Initializes a new instance of the <see cref="DecoderCreator" /> class.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="deviceInfo">The device.</param>
    /// <param name="codecList"></param>
    public DecoderCreator(
        ILogger logger,
        DxvaDeviceInfo deviceInfo,
        List<ICodecBase> codecList)
    {
        _logger = logger;
        _deviceInfo = deviceInfo;
        _codecList = codecList;
    }

    /// <summary>
    /// Tries to create an decoder based on the mediatype, decoderList and colorformat
    /// </summary>
    /// <param name="mediaType"></param>
    /// <param name="decoderResolutionList">The decoder Resolution List.</param>
    /// <param name="colorFormats">The color formats.</param>
    /// <returns>True if it could create a decoder, otherwise false</returns>
    public virtual bool CreateCodec(
        VideoMediaTypes mediaType,
        IDictionary<DecoderIds, Resolution> decoderResolutionList,
        IList<ColorFormats> colorFormats)
    {
        // Maps each decoder mode key to a single GUID through GetFirstRelatedGuid, giving one
        // array entry per key in the dictionary's enumeration order.
        var desGuidList = decoderResolutionList.Keys.Select(e => e.GetFirstRelatedGuid()).ToArray();

        // The display name has the form "DXVA2 <device name> - <media type description>", and the
        // invariant culture keeps the formatting the same under any server locale.
        var codec = new DxvaCodecInfo(
            string.Format(CultureInfo.InvariantCulture, "DXVA2 {0} - {1}", _deviceInfo.Name,
                mediaType.GetDescription()),
            desGuidList,
            _deviceInfo,
            colorFormats,
            new DxVaDecoderCommands());

        // Gives null for media types without a decoder class; the codec info built above is then
        // dropped and nothing is added.
        var decoder = CreateVideoDecoder(mediaType, decoderResolutionList, codec);

        if (decoder is null)
        {
            return false;
        }

        // The entry that Resolution's own comparison ranks highest supplies both bounds, so width
        // and height always come from the same reported resolution and are never mixed across
        // modes.
        var maxRes = decoderResolutionList.Values.Max();
        decoder.MaxWidth = maxRes.Width;
        decoder.MaxHeight = maxRes.Height;
        // The decoder is appended only after its size limits are set, so no entry in the list is
        // ever left without them.
        _codecList.Add(decoder);

        return true;
    }

    /// <summary>
    /// Creates the video decoder.
    /// </summary>
    /// <param name="mediaType"></param>
    /// <param name="decoderResolutionList">The decoder Resolution List.</param>
    /// <param name="codecInfo">The codec information.</param>
    /// <returns>They correct video decoder</returns>
    private VideoDecoderBase? CreateVideoDecoder(
        VideoMediaTypes mediaType,
        IDictionary<DecoderIds, Resolution> decoderResolutionList,
        DxvaCodecInfo codecInfo)
    {
        VideoDecoderBase? decoder = null;
        // Each supported type pairs a decoder class with its profile-level builder; the whole
        // resolution map is passed along, and each builder skips the modes it does not list.
        switch (mediaType)
        {
            case VideoMediaTypes.h264:
                var avcDict = CreateProfileLevelListAvc(decoderResolutionList);
                decoder = new VideoDecoderH264Dxva(codecInfo, avcDict);
                break;

            case VideoMediaTypes.hevc:
                var hevcDict = CreateProfileLevelListHevc(decoderResolutionList);
                decoder = new VideoDecoderHevcDxva(codecInfo, hevcDict);
                break;

            case VideoMediaTypes.mpeg2video:
                var mpeg2Dict = CreateProfileLevelListMpeg2(decoderResolutionList);
                decoder = new VideoDecoderMP2Dxva(codecInfo, mpeg2Dict);
                break;

            case VideoMediaTypes.vc1:
                var vc1Dict = CreateProfileLevelListVc1(decoderResolutionList);
                decoder = new VideoDecoderVC1Dxva(codecInfo, vc1Dict);
                break;

            case VideoMediaTypes.vp9:
                var vp9Dict = CreateProfileLevelListVp9(decoderResolutionList);
                decoder = new VideoDecoderVp9Dxva(codecInfo, vp9Dict);
                break;

            case VideoMediaTypes.av1:
                var av1Dict = CreateProfileLevelListAv1(decoderResolutionList);
                decoder = new VideoDecoderAv1Dxva(codecInfo, av1Dict);
                break;

            default:
                // An unsupported type leaves decoder null, which makes CreateCodec return false
                // without touching the codec list.
                _logger.Debug(
                    "Video decoder of unsupported type ({0}) detected: {1} ", mediaType,
                    codecInfo.Name);
                break;
        }

        return decoder;
    }

    /// <summary>
    /// Keeps the values of level enum T that have at least one resolution/rate entry at 23.9 fps or
    /// more whose resolution is at least res, and returns the one with the smallest ordinal, the
    /// least level that still carries res at film rate. For example, if levels with ordinals 41 and
    /// 51 both qualify, 41 is returned. It returns null when no level qualifies, and each caller
    /// then substitutes its own fixed fallback level.
    /// </summary>
    private T? GetHighestLevelByResolution<T>(Resolution res)
        where T : struct, Enum
    {
        // The 23.9 threshold lets entries at 23.976 fps count. The Resolution >= res test relies
        // on Resolution's own comparison operator.
        var levels = Enum.GetValues(typeof(T))
            .Cast<T>()
            .Where(l => l
                .GetResRates()
                .Any(r =>
                    r.FrameRate >= 23.9 && r.Resolution >= res
                )).ToList();

        if (levels.Count == 0)
        {
            return null;
        }

        // A level without an ordinal sorts as 9999, after every numbered level, so it is chosen
        // only when no numbered level qualifies.
        var lowestLevel = levels
            .OrderBy(l => l.GetOrdinal() ?? 9999)
            .First();

        return lowestLevel;
    }

    /// <summary>
    /// Create the Profile level AVC dictionary
    /// </summary>
    /// <param name="decoderResolutionList">The decoder resolution list</param>
    protected AvcProfileWithLevelList CreateProfileLevelListAvc(
        IDictionary<DecoderIds, Resolution> decoderResolutionList)
    {
        // Each profile holds one level here. A profile is added only when a listed H.264 mode is
        // present in the map.
        var avcProLvlList = new AvcProfileWithLevelList();
        foreach (var decoder in decoderResolutionList)
        {
            // The H.264 mode's level is applied to Baseline, Main and High alike. AvcLevel51 is used
            // when no level covers the reported resolution.
            var maxH264AvcLevel = GetHighestLevelByResolution<AvcLevels>(decoder.Value) ?? AvcLevels.AvcLevel51;

            switch (decoder.Key)
            {
                case DecoderIds.DXVA2_ModeH264_E:
                case DecoderIds.DXVA2_ModeH264_F:
                case DecoderIds.DXVADDI_Intel_ModeH264_E:
                    // A single H.264 mode advertises all three profiles at the same level.
                    foreach (var profile in new[]
                                 { AvcProfiles.AvcProfileBaseline, AvcProfiles.AvcProfileMain, AvcProfiles.AvcProfileHigh })
                    {
                        // The first mode that reaches a profile adds it directly.
                        if (!avcProLvlList.ContainsProfile(profile))
                        {
                            avcProLvlList.Add(profile, maxH264AvcLevel);
                        }
                        else
                        {
                            // A later mode for the same profile replaces the entry only with a
                            // strictly higher ordinal, so the result does not depend on map order.
                            // For example, mode E at ordinal 41 and mode F at 51 leave all three
                            // profiles at 51 whichever comes first. The entry is removed and then
                            // added again, which is how this list changes a profile's level.
                            if (maxH264AvcLevel.GetOrdinal() > avcProLvlList.GetLevel(profile).GetOrdinal())
                            {
                                avcProLvlList.RemoveProfile(profile);
                                avcProLvlList.Add(profile, maxH264AvcLevel);
                            }
                        }
                    }

                    break;

                // These modes, including an HEVC key, deliberately add nothing to the AVC list.
                case DecoderIds.DXVA2_ModeH264_A:
                case DecoderIds.DXVA2_ModeH264_B:
                case DecoderIds.DXVA2_ModeH264_C:
                case DecoderIds.DXVA2_ModeH264_D:
                case DecoderIds.DXVA2_ModeHEVC_VLD_Main:
                    break;
            }
        }

        // May be empty if the map has none of the three listed modes; CreateVideoDecoder still
        // builds the decoder with it.
        return avcProLvlList;
    }

    /// <summary>
    /// Create the Profile level MPEG2 dictionary
    /// </summary>
    /// <param name="decoderResolutionList">The decoder resolution list</param>
    protected Mpeg2ProfileWithLevelList CreateProfileLevelListMpeg2(
        IDictionary<DecoderIds, Resolution> decoderResolutionList)
    {
        // Profile to level for MPEG-2, filled only from the two VLD modes.
        var mpeg2ProLvlList = new Mpeg2ProfileWithLevelList();
        foreach (var decoder in decoderResolutionList)
        {
            // Both MPEG-2 modes give Main and Simple the same level, falling back to Mpeg2LevelHL.
            var maxMpeg2Level = GetHighestLevelByResolution<Mpeg2Levels>(decoder.Value) ?? Mpeg2Levels.Mpeg2LevelHL;
            switch (decoder.Key)
            {
                case DecoderIds.DXVA2_ModeMPEG2_VLD:
                case DecoderIds.DXVA2_ModeMPEG2and1_VLD:
                    // Main and Simple always receive the same level from the same mode.
                    foreach (var profile in new[]
                                 { Mpeg2Profiles.Mpeg2ProfileMain, Mpeg2Profiles.Mpeg2ProfileSimple })
                    {
                        if (!mpeg2ProLvlList.ContainsProfile(profile))
                        {
                            mpeg2ProLvlList.Add(profile, maxMpeg2Level);
                        }
                        else
                        {
                            // When both MPEG-2 modes are present, the higher-ordinal level wins
                            // for each profile, with the same remove-then-add replacement used for
                            // AVC.
                            if (maxMpeg2Level.GetOrdinal() > mpeg2ProLvlList.GetLevel(profile).GetOrdinal())
                            {
                                mpeg2ProLvlList.RemoveProfile(profile);
                                mpeg2ProLvlList.Add(profile, maxMpeg2Level);
                            }
                        }
                    }

                    break;
            }
        }

        return mpeg2ProLvlList;
    }

    /// <summary>
    /// Create the Profile level VC1 dictionary
    /// </summary>
    /// <param name="decoderResolutionList">The decoder resolution list</param>
    protected Vc1ProfileWithLevelList CreateProfileLevelListVc1(
        IDictionary<DecoderIds, Resolution> decoderResolutionList)
    {
        // Returns the same three entries whatever modes or resolutions the device reported: Simple
        // and Main at Vc1LevelHigh, Advanced at Vc1LevelAdv4.
        var profileLevelList = new Vc1ProfileWithLevelList();

        profileLevelList.Add(Vc1Profiles.Vc1ProfileSimple, Vc1Levels.Vc1LevelHigh);
        profileLevelList.Add(Vc1Profiles.Vc1ProfileMain, Vc1Levels.Vc1LevelHigh);
        profileLevelList.Add(Vc1Profiles.Vc1ProfileAdvanced, Vc1Levels.Vc1LevelAdv4);
        return profileLevelList;
    }

    /// <summary>
    /// Create the Profile level HEVC dictionary
    /// </summary>
    /// <param name="decoderResolutionList">The decoder resolution list</param>
    protected HevcProfileWithLevelList CreateProfileLevelListHevc(
        IDictionary<DecoderIds, Resolution> decoderResolutionList)
    {
        // Each HEVC mode feeds exactly one profile, so a device reporting only Main10 yields a
        // list with Main10 and no Main.
        var hevcProLvlList = new HevcProfileWithLevelList();
        foreach (var decoder in decoderResolutionList)
        {
            // Main and Main10 each take the level of their own mode, and HevcLevel52 is used when none
            // fits.
            var maxHevcLevel = GetHighestLevelByResolution<HevcLevels>(decoder.Value) ?? HevcLevels.HevcLevel52;
            // Each profile is filled only from its own mode, so Main's level never caps or raises
            // Main10's level, or the reverse.
            switch (decoder.Key)
            {
                case DecoderIds.DXVA2_ModeHEVC_VLD_Main:
                    foreach (var profile in new[]
                                 { HevcProfiles.HevcProfileMain })
                    {
                        if (!hevcProLvlList.ContainsProfile(profile))
                        {
                            hevcProLvlList.Add(profile, maxHevcLevel);
                        }
                        else
                        {
                            // Only relevant if a profile is reached twice; the higher ordinal is
                            // kept, as in the other builders.
                            if (maxHevcLevel.GetOrdinal() > hevcProLvlList.GetLevel(profile).GetOrdinal())
                            {
                                hevcProLvlList.RemoveProfile(profile);
                                hevcProLvlList.Add(profile, maxHevcLevel);
                            }
                        }
                    }

                    break;

                case DecoderIds.DXVA2_ModeHEVC_VLD_Main10:
                    foreach (var profile in new[]
                                 { HevcProfiles.HevcProfileMain10 })
                    {
                        if (!hevcProLvlList.ContainsProfile(profile))
                        {
                            hevcProLvlList.Add(profile, maxHevcLevel);
                        }
                        else
                        {
                            if (maxHevcLevel.GetOrdinal() > hevcProLvlList.GetLevel(profile).GetOrdinal())
                            {
                                hevcProLvlList.RemoveProfile(profile);
                                hevcProLvlList.Add(profile, maxHevcLevel);
                            }
                        }
                    }

                    break;
            }
        }

        return hevcProLvlList;
    }

    /// <summary>
    /// This works like CreateProfileLevelListHevc but uses the HevcLevelsHigh levels, falling back
    /// to HevcLevel41.
    /// </summary>
    protected HevcHighProfileWithLevelList CreateProfileLevelListHevcHigh(
        IDictionary<DecoderIds, Resolution> decoderResolutionList)
    {
        // Same structure as the HEVC builder above, but the levels are drawn from the
        // HevcLevelsHigh enum, so the result type and the level scan differ.
        var hevcProLvlList = new HevcHighProfileWithLevelList();
        foreach (var decoder in decoderResolutionList)
        {
            // When no HevcLevelsHigh level covers the resolution at 23.9 fps or more, HevcLevel41
            // is used.
            var maxHevcLevel = GetHighestLevelByResolution<HevcLevelsHigh>(decoder.Value) ?? HevcLevelsHigh.HevcLevel41;
            switch (decoder.Key)
            {
                case DecoderIds.DXVA2_ModeHEVC_VLD_Main:
                    foreach (var profile in new[]
                                 { HevcProfiles.HevcProfileMain })
                    {
                        if (!hevcProLvlList.ContainsProfile(profile))
                        {
                            hevcProLvlList.Add(profile, maxHevcLevel);
                        }
                        else
                        {
                            // A repeat visit to Main keeps the higher-ordinal level.
                            if (maxHevcLevel.GetOrdinal() > hevcProLvlList.GetLevel(profile).GetOrdinal())
                            {
                                hevcProLvlList.RemoveProfile(profile);
                                hevcProLvlList.Add(profile, maxHevcLevel);
                            }
                        }
                    }

                    break;

                case DecoderIds.DXVA2_ModeHEVC_VLD_Main10:
                    foreach (var profile in new[]
                                 { HevcProfiles.HevcProfileMain10 })
                    {
                        if (!hevcProLvlList.ContainsProfile(profile))
                        {
                            hevcProLvlList.Add(profile, maxHevcLevel);
                        }
                        else
                        {
                            // The same keep-the-higher rule applies to Main10.
                            if (maxHevcLevel.GetOrdinal() > hevcProLvlList.GetLevel(profile).GetOrdinal())
                            {
                                hevcProLvlList.RemoveProfile(profile);
                                hevcProLvlList.Add(profile, maxHevcLevel);
                            }
                        }
                    }

                    break;
            }
        }

        return hevcProLvlList;
    }

    /// <summary>
    /// Create the Profile level Vp9 dictionary
    /// </summary>
    /// <param name="decoderResolutionList">The decoder resolution list</param>
    protected Vp9ProfileWithLevelList CreateProfileLevelListVp9(
        IDictionary<DecoderIds, Resolution> decoderResolutionList)
    {
        // Profile to level for VP9. An 8-bit-only device ends up with Profile 0 and no Profile 2
        // entry.
        var vp9ProLvlList = new Vp9ProfileWithLevelList();
        foreach (var decoder in decoderResolutionList)
        {
            // Each VP9 profile is fed only by its matching mode. Vp9Level6 is used when no level covers
            // the resolution.
            var maxVpxLevel = GetHighestLevelByResolution<Vp9Levels>(decoder.Value) ?? Vp9Levels.Vp9Level6;
            // Profile 0 and the 10-bit Profile 2 mode are handled separately, so their levels can
            // differ when the modes report different resolutions.
            switch (decoder.Key)
            {
                case DecoderIds.DXVA2_ModeVP9_VLD_Profile0:
                    foreach (var profile in new[]
                                 { Vp9Profiles.Vp9Profile0 })
                    {
                        if (!vp9ProLvlList.ContainsProfile(profile))
                        {
                            vp9ProLvlList.Add(profile, maxVpxLevel);
                        }
                        else
                        {
                            // The higher ordinal wins if Profile 0 is reached again.
                            if (maxVpxLevel.GetOrdinal() > vp9ProLvlList.GetLevel(profile).GetOrdinal())
                            {
                                vp9ProLvlList.RemoveProfile(profile);
                                vp9ProLvlList.Add(profile, maxVpxLevel);
                            }
                        }
                    }

                    break;

                case DecoderIds.DXVA2_ModeVP9_VLD_10bit_Profile2:
                    foreach (var profile in new[]
                                 { Vp9Profiles.Vp9Profile2 })
                    {
                        if (!vp9ProLvlList.ContainsProfile(profile))
                        {
                            vp9ProLvlList.Add(profile, maxVpxLevel);
                        }
                        else
                        {
                            // The same rule applies to Profile 2.
                            if (maxVpxLevel.GetOrdinal() > vp9ProLvlList.GetLevel(profile).GetOrdinal())
                            {
                                vp9ProLvlList.RemoveProfile(profile);
                                vp9ProLvlList.Add(profile, maxVpxLevel);
                            }
                        }
                    }

                    break;
            }
        }

        return vp9ProLvlList;
    }

    /// <summary>
    /// Create the Profile level Av1 dictionary
    /// </summary>
    /// <param name="decoderResolutionList">The decoder resolution list</param>
    protected Av1ProfileWithLevelList CreateProfileLevelListAv1(
        IDictionary<DecoderIds, Resolution> decoderResolutionList)
    {
        // Profile to level for AV1. Only the Profile 0 VLD mode produces an entry, and it is
        // recorded under the Main profile.
        var proLvlList = new Av1ProfileWithLevelList();
        foreach (var decoder in decoderResolutionList)
        {
            // Av1Level52 is the fallback when no AV1 level covers the reported resolution.
            var maxVpxLevel = GetHighestLevelByResolution<Av1Levels>(decoder.Value) ?? Av1Levels.Av1Level52;
            // Every other mode in the map is passed over, so the list is empty when the AV1 mode
            // is absent.
            switch (decoder.Key)
            {
                case DecoderIds.DXVA2_ModeAV1_VLD_Profile0:
                    foreach (var profile in new[]
                                 { Av1Profiles.Av1ProfileMain })
                    {
                        if (!proLvlList.ContainsProfile(profile))
                        {
                            proLvlList.Add(profile, maxVpxLevel);
                        }
                        else
                        {
                            // A repeated AV1 mode keeps the higher-ordinal level, matching the
                            // other builders.
                            if (maxVpxLevel.GetOrdinal() > proLvlList.GetLevel(profile).GetOrdinal())
                            {
                                proLvlList.RemoveProfile(profile);
                                proLvlList.Add(profile, maxVpxLevel);
                            }
                        }
                    }

                    break;
            }
        }

        return proLvlList;
    }

    /// <summary>
    /// There is nothing to release. The device info and the codec list are only referenced here,
    /// and disposing this object leaves both untouched.
    /// </summary>
    public void Dispose()
    {
    }
}
