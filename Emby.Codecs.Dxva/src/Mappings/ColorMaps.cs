/*
 * Maps Windows video format identifiers and DXGI surface formats to the media layer's ColorFormats
 * values. GetFormatGuidFromFormatId goes from a numeric format id back to a WindowsColorFormats
 * key by comparing the id with a value taken from each key's related GUID. Both maps are
 * expression-bodied properties, so every read builds a new dictionary and no state is shared
 * between callers. Most keys map to ColorFormats.Unknown, and only a few YUV layouts carry a
 * concrete value.
 */
using System.Collections.Generic;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using SharpDX.DXGI;

namespace Emby.Codecs.Dxva.Mappings
{
    /// <summary>
    /// Static, with no fields: all data lives in the two map properties, so it can be called from
    /// any thread without setup.
    /// </summary>
    internal static class ColorMaps
    {
        /// <summary>
        /// Finds a WindowsColorFormats key whose first related GUID, passed through GetFirstDword,
        /// equals id. Returns null when no key matches, so callers must handle the nullable. Keys
        /// whose related GUIDs give the same value are not told apart: only the first match in the
        /// dictionary's enumeration order is returned. Matching uses only the keys, so any listed
        /// format can be found, including those that map to Unknown.
        /// </summary>
        public static WindowsColorFormats? GetFormatGuidFromFormatId(int id)
        {
            // This reads ColorMap, which builds a new dictionary on every call and then scans all
            // its keys with the two extension methods. The whole filtered set is materialized,
            // even though only its first element is used.
            var items = ColorMap
                .Where(e => e.Key.GetFirstRelatedGuid().GetFirstDword() == id)
                .ToList();

            // An empty list means no key matched, for example an id with no related format among
            // the listed keys.
            if (items.Count > 0)
            {
                // The first match in enumeration order wins.
                return items[0].Key;
            }

            // Null here means not listed, which is distinct from a listed format whose
            // ColorFormats value is Unknown.
            return null;
        }

        /// <summary>
        /// Keyed by WindowsColorFormats. The `=&gt; new()` body rebuilds the dictionary on every
        /// access, so changes a caller makes to the result are never seen by later reads. Adding a
        /// key that is already listed would make the initializer throw ArgumentException on every
        /// read. Only I420, Iyuv, NV12, P010, P016, P210, P216 and Y216 have a concrete value. For
        /// example, P010 gives yuv420p10 and P216 gives yuv422p16. Every other listed format gives
        /// Unknown, and a format not listed has no entry at all.
        /// </summary>
        public static Dictionary<WindowsColorFormats, ColorFormats> ColorMap => new()
        {
            { WindowsColorFormats.AI44, ColorFormats.Unknown },
            { WindowsColorFormats.AYUV, ColorFormats.Unknown },
            { WindowsColorFormats.Dv25, ColorFormats.Unknown },
            { WindowsColorFormats.Dv50, ColorFormats.Unknown },
            { WindowsColorFormats.Dvc, ColorFormats.Unknown },
            { WindowsColorFormats.Dvh1, ColorFormats.Unknown },
            { WindowsColorFormats.Dvhd, ColorFormats.Unknown },
            { WindowsColorFormats.Dvsd, ColorFormats.Unknown },
            { WindowsColorFormats.Dvsl, ColorFormats.Unknown },
            { WindowsColorFormats.H263, ColorFormats.Unknown },
            { WindowsColorFormats.H264, ColorFormats.Unknown },
            { WindowsColorFormats.H265, ColorFormats.Unknown },
            { WindowsColorFormats.Hevc, ColorFormats.Unknown },
            { WindowsColorFormats.HevcEs, ColorFormats.Unknown },
            { WindowsColorFormats.I420, ColorFormats.nv12 },
            { WindowsColorFormats.Iyuv, ColorFormats.nv12 },
            { WindowsColorFormats.M4S2, ColorFormats.Unknown },
            { WindowsColorFormats.Mjpg, ColorFormats.Unknown },
            { WindowsColorFormats.Mp43, ColorFormats.Unknown },
            { WindowsColorFormats.Mp4s, ColorFormats.Unknown },
            { WindowsColorFormats.Mp4v, ColorFormats.Unknown },
            { WindowsColorFormats.Mpg1, ColorFormats.Unknown },
            { WindowsColorFormats.NV11, ColorFormats.Unknown },
            { WindowsColorFormats.NV12, ColorFormats.yuv420p },
            { WindowsColorFormats.P010, ColorFormats.yuv420p10 },
            { WindowsColorFormats.P016, ColorFormats.yuv420p16 },
            { WindowsColorFormats.P210, ColorFormats.yuv422p10 },
            { WindowsColorFormats.P216, ColorFormats.yuv422p16 },
            { WindowsColorFormats.Uyvy, ColorFormats.Unknown },
            { WindowsColorFormats.Vp80, ColorFormats.Unknown },
            { WindowsColorFormats.Vp90, ColorFormats.Unknown },
            { WindowsColorFormats.Wmv1, ColorFormats.Unknown },
            { WindowsColorFormats.Wmv2, ColorFormats.Unknown },
            { WindowsColorFormats.Wmv3, ColorFormats.Unknown },
            { WindowsColorFormats.Wvc1, ColorFormats.Unknown },
            { WindowsColorFormats.Y210, ColorFormats.Unknown },
            { WindowsColorFormats.Y216, ColorFormats.yuv422p16 },
            { WindowsColorFormats.Y410, ColorFormats.Unknown },
            { WindowsColorFormats.Y416, ColorFormats.Unknown },
            { WindowsColorFormats.Y41P, ColorFormats.Unknown },
            { WindowsColorFormats.Y41T, ColorFormats.Unknown },
            { WindowsColorFormats.Y420O, ColorFormats.Unknown },
            { WindowsColorFormats.Y42T, ColorFormats.Unknown },
            { WindowsColorFormats.YUY2, ColorFormats.Unknown },
            { WindowsColorFormats.Yv12, ColorFormats.Unknown },
            { WindowsColorFormats.Yvu9, ColorFormats.Unknown },
            { WindowsColorFormats.Yvyu, ColorFormats.Unknown },
        };

        /// <summary>
        /// Keyed by SharpDX.DXGI.Format and rebuilt on every read, like ColorMap. Format.Unknown is
        /// listed, so an unset format gives ColorFormats.Unknown. A format absent from this list
        /// makes the indexer throw KeyNotFoundException, while TryGetValue returns false. Only Y410
        /// and Y416 (yuv444p), NV12 (yuv420p), P010 (yuv420p10), P016 (yuv420p16) and Opaque420
        /// (nv12) have a concrete value. All other entries, including the RGB, depth and
        /// block-compressed formats, give Unknown.
        /// </summary>
        public static Dictionary<Format, ColorFormats> DxgiColorMap => new()
        {
            { Format.Unknown, ColorFormats.Unknown },
            { Format.R32G32B32A32_Typeless, ColorFormats.Unknown },
            { Format.R32G32B32A32_Float, ColorFormats.Unknown },
            { Format.R32G32B32A32_UInt, ColorFormats.Unknown },
            { Format.R32G32B32A32_SInt, ColorFormats.Unknown },
            { Format.R32G32B32_Typeless, ColorFormats.Unknown },
            { Format.R32G32B32_Float, ColorFormats.Unknown },
            { Format.R32G32B32_UInt, ColorFormats.Unknown },
            { Format.R32G32B32_SInt, ColorFormats.Unknown },
            { Format.R16G16B16A16_Typeless, ColorFormats.Unknown },
            { Format.R16G16B16A16_Float, ColorFormats.Unknown },
            { Format.R16G16B16A16_UNorm, ColorFormats.Unknown },
            { Format.R16G16B16A16_UInt, ColorFormats.Unknown },
            { Format.R16G16B16A16_SNorm, ColorFormats.Unknown },
            { Format.R16G16B16A16_SInt, ColorFormats.Unknown },
            { Format.R32G32_Typeless, ColorFormats.Unknown },
            { Format.R32G32_Float, ColorFormats.Unknown },
            { Format.R32G32_UInt, ColorFormats.Unknown },
            { Format.R32G32_SInt, ColorFormats.Unknown },
            { Format.R32G8X24_Typeless, ColorFormats.Unknown },
            { Format.D32_Float_S8X24_UInt, ColorFormats.Unknown },
            { Format.R32_Float_X8X24_Typeless, ColorFormats.Unknown },
            { Format.X32_Typeless_G8X24_UInt, ColorFormats.Unknown },
            { Format.R10G10B10A2_Typeless, ColorFormats.Unknown },
            { Format.R10G10B10A2_UNorm, ColorFormats.Unknown },
            { Format.R10G10B10A2_UInt, ColorFormats.Unknown },
            { Format.R11G11B10_Float, ColorFormats.Unknown },
            { Format.R8G8B8A8_Typeless, ColorFormats.Unknown },
            { Format.R8G8B8A8_UNorm, ColorFormats.Unknown },
            { Format.R8G8B8A8_UNorm_SRgb, ColorFormats.Unknown },
            { Format.R8G8B8A8_UInt, ColorFormats.Unknown },
            { Format.R8G8B8A8_SNorm, ColorFormats.Unknown },
            { Format.R8G8B8A8_SInt, ColorFormats.Unknown },
            { Format.R16G16_Typeless, ColorFormats.Unknown },
            { Format.R16G16_Float, ColorFormats.Unknown },
            { Format.R16G16_UNorm, ColorFormats.Unknown },
            { Format.R16G16_UInt, ColorFormats.Unknown },
            { Format.R16G16_SNorm, ColorFormats.Unknown },
            { Format.R16G16_SInt, ColorFormats.Unknown },
            { Format.R32_Typeless, ColorFormats.Unknown },
            { Format.D32_Float, ColorFormats.Unknown },
            { Format.R32_Float, ColorFormats.Unknown },
            { Format.R32_UInt, ColorFormats.Unknown },
            { Format.R32_SInt, ColorFormats.Unknown },
            { Format.R24G8_Typeless, ColorFormats.Unknown },
            { Format.D24_UNorm_S8_UInt, ColorFormats.Unknown },
            { Format.R24_UNorm_X8_Typeless, ColorFormats.Unknown },
            { Format.X24_Typeless_G8_UInt, ColorFormats.Unknown },
            { Format.R8G8_Typeless, ColorFormats.Unknown },
            { Format.R8G8_UNorm, ColorFormats.Unknown },
            { Format.R8G8_UInt, ColorFormats.Unknown },
            { Format.R8G8_SNorm, ColorFormats.Unknown },
            { Format.R8G8_SInt, ColorFormats.Unknown },
            { Format.R16_Typeless, ColorFormats.Unknown },
            { Format.R16_Float, ColorFormats.Unknown },
            { Format.D16_UNorm, ColorFormats.Unknown },
            { Format.R16_UNorm, ColorFormats.Unknown },
            { Format.R16_UInt, ColorFormats.Unknown },
            { Format.R16_SNorm, ColorFormats.Unknown },
            { Format.R16_SInt, ColorFormats.Unknown },
            { Format.R8_Typeless, ColorFormats.Unknown },
            { Format.R8_UNorm, ColorFormats.Unknown },
            { Format.R8_UInt, ColorFormats.Unknown },
            { Format.R8_SNorm, ColorFormats.Unknown },
            { Format.R8_SInt, ColorFormats.Unknown },
            { Format.A8_UNorm, ColorFormats.Unknown },
            { Format.R1_UNorm, ColorFormats.Unknown },
            { Format.R9G9B9E5_Sharedexp, ColorFormats.Unknown },
            { Format.R8G8_B8G8_UNorm, ColorFormats.Unknown },
            { Format.G8R8_G8B8_UNorm, ColorFormats.Unknown },
            { Format.BC1_Typeless, ColorFormats.Unknown },
            { Format.BC1_UNorm, ColorFormats.Unknown },
            { Format.BC1_UNorm_SRgb, ColorFormats.Unknown },
            { Format.BC2_Typeless, ColorFormats.Unknown },
            { Format.BC2_UNorm, ColorFormats.Unknown },
            { Format.BC2_UNorm_SRgb, ColorFormats.Unknown },
            { Format.BC3_Typeless, ColorFormats.Unknown },
            { Format.BC3_UNorm, ColorFormats.Unknown },
            { Format.BC3_UNorm_SRgb, ColorFormats.Unknown },
            { Format.BC4_Typeless, ColorFormats.Unknown },
            { Format.BC4_UNorm, ColorFormats.Unknown },
            { Format.BC4_SNorm, ColorFormats.Unknown },
            { Format.BC5_Typeless, ColorFormats.Unknown },
            { Format.BC5_UNorm, ColorFormats.Unknown },
            { Format.BC5_SNorm, ColorFormats.Unknown },
            { Format.B5G6R5_UNorm, ColorFormats.Unknown },
            { Format.B5G5R5A1_UNorm, ColorFormats.Unknown },
            { Format.B8G8R8A8_UNorm, ColorFormats.Unknown },
            { Format.B8G8R8X8_UNorm, ColorFormats.Unknown },
            { Format.R10G10B10_Xr_Bias_A2_UNorm, ColorFormats.Unknown },
            { Format.B8G8R8A8_Typeless, ColorFormats.Unknown },
            { Format.B8G8R8A8_UNorm_SRgb, ColorFormats.Unknown },
            { Format.B8G8R8X8_Typeless, ColorFormats.Unknown },
            { Format.B8G8R8X8_UNorm_SRgb, ColorFormats.Unknown },
            { Format.BC6H_Typeless, ColorFormats.Unknown },
            { Format.BC6H_Uf16, ColorFormats.Unknown },
            { Format.BC6H_Sf16, ColorFormats.Unknown },
            { Format.BC7_Typeless, ColorFormats.Unknown },
            { Format.BC7_UNorm, ColorFormats.Unknown },
            { Format.BC7_UNorm_SRgb, ColorFormats.Unknown },
            { Format.AYUV, ColorFormats.Unknown },
            { Format.Y410, ColorFormats.yuv444p },
            { Format.Y416, ColorFormats.yuv444p },
            { Format.NV12, ColorFormats.yuv420p },
            { Format.P010, ColorFormats.yuv420p10 },
            { Format.P016, ColorFormats.yuv420p16 },
            { Format.Opaque420, ColorFormats.nv12 },
            { Format.YUY2, ColorFormats.Unknown },
            { Format.Y210, ColorFormats.Unknown },
            { Format.Y216, ColorFormats.Unknown },
            { Format.NV11, ColorFormats.Unknown },
            { Format.AI44, ColorFormats.Unknown },
            { Format.IA44, ColorFormats.Unknown },
            { Format.P8, ColorFormats.Unknown },
            { Format.A8P8, ColorFormats.Unknown },
            { Format.B4G4R4A4_UNorm, ColorFormats.Unknown },
            { Format.P208, ColorFormats.Unknown },
            { Format.V208, ColorFormats.Unknown },
            { Format.V408, ColorFormats.Unknown },
        };
    }
}
