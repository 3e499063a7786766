/*
 * Picks the frame sizes to probe for a codec. Codecs with a level enum take every distinct
 * resolution that their levels allow. VC-1 takes the default list up to 3840 wide, and other
 * codecs take the whole default list. The public entry point then drops anything narrower than
 * 640.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Codecs.Dxva.Mappings;

/// <summary>
/// Methods to check from standard resolution lists.
/// </summary>
internal static class Resolutions
{
    public static IList<Resolution> GetResolutionsToCheck(VideoMediaTypes mediaType)
    {
        // For the default list this drops 160x120 through 352x288, so 720x480 is the first size
        // kept.
        return [.. GetResolutionsToChecCorek(mediaType).Where(e => e.Width >= 640)];
    }

    private static IList<Resolution> GetResolutionsToChecCorek(VideoMediaTypes mediaType)
    {
        switch (mediaType)
        {
            case VideoMediaTypes.h264:
                return GetLevelResolutions<AvcLevels>();
            case VideoMediaTypes.hevc:
                return GetLevelResolutions<HevcLevels>();
            case VideoMediaTypes.h263:
                return GetLevelResolutions<H263Levels>();
            case VideoMediaTypes.mpeg4:
                return GetLevelResolutions<Mpeg4Levels>();
            case VideoMediaTypes.vp9:
                return GetLevelResolutions<Vp9Levels>();
            case VideoMediaTypes.av1:
                return GetLevelResolutions<Av1Levels>();
            case VideoMediaTypes.vvc:
                return GetLevelResolutions<VvcLevels>();
            case VideoMediaTypes.vc1:
                // Keeps default entries no wider than 3840, so 3840x2160 stays and 4096x2048 and
                // wider sizes go.
                return [.. DefaultCheckList.Where(e => e.Width <= 3840)];
            default:
                return DefaultCheckList;
        }
    }

    private static IList<Resolution> GetLevelResolutions<T>() where T : Enum
    {
        // A resolution shared by several levels appears once, and the order follows Resolution's
        // default comparison.
        return Enum.GetValues(typeof(T)).Cast<T>().SelectMany(l => l.GetResRates().Select(r => r.Resolution)).Distinct().OrderBy(r1 => r1).ToList();
    }

    /// <summary>
    /// Each read builds a new list, so filtering or changing it never affects later calls. The list
    /// is in the order written, not sorted by size, so 720x240 follows 720x480.
    /// </summary>
    public static IList<Resolution> DefaultCheckList =>
    [
        new Resolution(160, 120),
        new Resolution(176, 144),
        new Resolution(320, 240),
        new Resolution(352, 288),
        new Resolution(720, 480),
        new Resolution(720, 240),
        new Resolution(720, 576),
        new Resolution(1280, 720),
        new Resolution(1920, 1080),
        new Resolution(2048, 1024),
        new Resolution(2048, 1080),
        new Resolution(3140, 2160),
        new Resolution(3680, 1536),
        new Resolution(3840, 2160),
        new Resolution(4096, 2048),
        new Resolution(4096, 2160),
        new Resolution(4096, 2176),
        new Resolution(7680, 4320),
        new Resolution(8192, 4320),
        new Resolution(8192, 4352)
    ];
}
