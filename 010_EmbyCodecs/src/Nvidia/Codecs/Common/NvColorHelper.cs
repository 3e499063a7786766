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
         // YUV is always the first entry, so the list is never empty. A 10-bit profile adds one
         // format, and a 12- or 14-bit profile adds another.
         List<ColorFormats> pixelFormats = [ColorFormats.YUV];
         if (profileWithLevelList.HasProfileWithBitDepth(10))
            pixelFormats.Add(ColorFormats.Nv12_Nv21_P010_Y410_V410);

         if (profileWithLevelList.HasProfileWithBitDepth(12) || profileWithLevelList.HasProfileWithBitDepth(14))
            pixelFormats.Add(ColorFormats.Y416_Y412_Y410_U_V_P012_P016);

         return pixelFormats;
      }
   }
}
