/*
 * Derives the list of color formats a QSV codec advertises from its profile list.
 */
using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Codecs.QuickSync.Codecs.Common;

internal static class QsvColorHelper
{
    public static List<ColorFormats> GetColorFormatsFromProfiles<T, TP, TL>(ProfileWithLevelList<T, TP, TL> profileWithLevelList)
        where T : ProfileWithLevel<TP, TL>
        where TP : struct, System.Enum
        where TL : struct, System.Enum
    {
        // nv12 is always present, and p010 is added only when some profile has bit depth 10, so
        // the list has one or two entries.
        List<ColorFormats> ret =
        [
            ColorFormats.nv12
        ];

        if (profileWithLevelList.HasProfileWithBitDepth(10))
        {
            ret.Add(ColorFormats.p010);
        }

        return ret;
    }
}
