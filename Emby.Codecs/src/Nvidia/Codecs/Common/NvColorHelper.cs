/*
 * Lists the pixel formats an Nvidia codec handles, judged from the bit depths of its profiles.
 * yuv420p is always included, p010 is added for 10-bit profiles, and p016 for 12- or 14-bit ones.
 */
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Codecs.Nvidia.Codecs.Common
{
   internal static class NvColorHelper
   {
      public static List<ColorFormats> GetColorFormatsFromProfiles<T, TP, TL>(ProfileWithLevelList<T, TP, TL> profileWithLevelList)
          where T : ProfileWithLevel<TP, TL>
          where TP : struct, Enum
          where TL : struct, Enum
      {
         // A list with 10- and 12-bit profiles yields yuv420p, p010 and p016, in that order.
         List<ColorFormats> pixelFormats = [ColorFormats.yuv420p];
         if (profileWithLevelList.HasProfileWithBitDepth(10))
            pixelFormats.Add(ColorFormats.p010);

         if (profileWithLevelList.HasProfileWithBitDepth(12) || profileWithLevelList.HasProfileWithBitDepth(14))
            pixelFormats.Add(ColorFormats.p016);

         return pixelFormats;
      }
   }
}
