/*
 * Turns a space-separated list of pixel format names into distinct ColorFormats values. Each name
 * is parsed case-insensitively, and the result falls back to yuv420p when nothing usable remains.
 */
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;

namespace Emby.Codecs.Common
{
   public static class ColorHelper
   {
      public static List<ColorFormats> ParseColorFormats(string? colors)
      {
         if (colors.IsNotEmpty())
         {
            // Names that fail to parse are dropped and duplicates removed, so "nv12 NV12 bogus"
            // yields just nv12.
            var colorList = colors.Trim()
               .Split([' '], StringSplitOptions.RemoveEmptyEntries)
               .Select(ParseColorFormat)
               .Where(p => p!=null)
               .Select(p => p!.Value)
               .Distinct()
               .ToList();

            if (colorList.Count > 0)
               return colorList;
         }

         return [ColorFormats.yuv420p];
      }

      public static ColorFormats? ParseColorFormat(string? color)
      {
         if (string.IsNullOrWhiteSpace(color))
            return default;

         if (Enum.TryParse<ColorFormats>(color, true ,out var colorFormat))
            return colorFormat;

         // A trailing le or be suffix is stripped and the rest retried when the full name fails,
         // so "p010le" can parse as p010.
         if (color.Length > 3)
         {
            if (color.EndsWith("le", StringComparison.OrdinalIgnoreCase) || color.EndsWith("be", StringComparison.OrdinalIgnoreCase))
            {
               if (Enum.TryParse(color[..^2], true, out colorFormat))
                  return colorFormat;
            }
         }

         return default;
      }
   }
}
