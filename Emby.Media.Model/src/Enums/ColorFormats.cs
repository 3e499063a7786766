using System;
using System.ComponentModel;
using MediaBrowser.Model.Attributes;
using Emby.Media.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    /// <summary>
    /// Enum ColorFormats.
    /// </summary>
    public enum ColorFormats
    {
        /// <summary>
        /// The unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// The yuv420p.
        /// </summary>
        [Description("YUV420P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [BitDepth(8)]
        [Details("Planar YUV 4:2:0, 12bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        yuv420p = 1,

        /// <summary>
        /// The yuyv422
        /// </summary>
        [Description("YUYV422")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(8)]
        [Details("Packed YUV 4:2:2, 16bpp, Y0 Cb Y1 Cr")]
        yuyv422 = 2,

        /// <summary>
        /// The rgb24
        /// </summary>
        [Description("RGB24")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Packed RGB 8:8:8, 24bpp, RGBRGB...")]
        rgb24 = 3,

        /// <summary>
        /// The bgr24.
        /// </summary>
        [Description("BGR24")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Packed RGB 8:8:8, 24bpp, BGRBGR...")]
        bgr24 = 4,

        /// <summary>
        /// The yuv422p
        /// </summary>
        [Description("YUV422P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(8)]
        [Details("Planar YUV 4:2:2, 16bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        yuv422p = 5,

        /// <summary>
        /// The yuv444p
        /// </summary>
        [Description("YUV444P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Planar YUV 4:4:4, 24bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        yuv444p = 6,

        /// <summary>
        /// The yuv410p
        /// </summary>
        [Description("YUV410P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(9)]
        [BitDepth(8)]
        [Details("Planar YUV 4:1:0, 9bpp, (1 Cr & Cb sample per 4x4 Y samples)")]
        yuv410p = 7,

        /// <summary>
        /// The yuv411p
        /// </summary>
        [Description("YUV411P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [BitDepth(8)]
        [Details("Planar YUV 4:1:1, 12bpp, (1 Cr & Cb sample per 4x1 Y samples)")]
        yuv411p = 8,

        /// <summary>
        /// The gray
        /// </summary>
        [Description("GRAY8")]
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(8)]
        [BitDepth(8)]
        [Details("Y, 8bpp")]
        gray = 9,

        /// <summary>
        /// The monow
        /// </summary>
        [Description("MONOWHITE")]
        [Input]
        [Output]
        [BitStream]
        [NbCount(1)]
        [BitsPerPixel(1)]
        [BitDepth(1)]
        [Details("Y, 1bpp, 0 is white, 1 is black, in each byte pixels are ordered from the msb to the lsb")]
        monow = 10,

        /// <summary>
        /// The monoblack
        /// </summary>
        [Description("MONOBLACK")]
        [Input]
        [Output]
        [BitStream]
        [NbCount(1)]
        [BitsPerPixel(1)]
        [BitDepth(1)]
        [Details("Y, 1bpp, 0 is black, 1 is white, in each byte pixels are ordered from the msb to the lsb")]
        monob = 11,

        /// <summary>
        /// The pal8
        /// </summary>
        [Description("PAL8")]
        [Input]
        [NbCount(1)]
        [BitsPerPixel(8)]
        [BitDepth(8)]
        [Details("8 bits with RGB32 palette")]
        pal8 = 12,

        /// <summary>
        /// The yuvj420p
        /// </summary>
        [Description("YUVJ420P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [BitDepth(8)]
        [Details("Planar YUV 4:2:0, 12bpp, full scale (JPEG), deprecated in favor of YUV420P and setting color_range")]
        yuvj420p = 13,

        /// <summary>
        /// The yuvj422p
        /// </summary>
        [Description("YUVJ422P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(8)]
        [Details("Planar YUV 4:2:2, 16bpp, full scale (JPEG), deprecated in favor of YUV422P and setting color_range")]
        yuvj422p = 14,

        /// <summary>
        /// The yuvj444p
        /// </summary>
        [Description("YUVJ444P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Planar YUV 4:4:4, 24bpp, full scale (JPEG), deprecated in favor of YUV444P and setting color_range")]
        yuvj444p = 15,

        /// <summary>
        /// The uyvy422
        /// </summary>
        [Description("UYVY422")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(8)]
        [Details("Packed YUV 4:2:2, 16bpp, Cb Y0 Cr Y1")]
        uyvy422 = 16,

        /// <summary>
        /// The UYY v411
        /// </summary>
        [Description("UYYVYY411")]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [BitDepth(8)]
        [Details("Packed YUV 4:1:1, 12bpp, Cb Y0 Y1 Cr Y2 Y3")]
        uyyvyy411 = 17,

        /// <summary>
        /// The bgr8
        /// </summary>
        [Description("BGR8")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [BitDepth(3)]
        [Details("Packed RGB 3:3:2, 8bpp, (msb)2B 3G 3R(lsb)")]
        bgr8 = 18,

        /// <summary>
        /// The bgr4
        /// </summary>
        [Description("BGR4")]
        [Output]
        [BitStream]
        [NbCount(3)]
        [BitsPerPixel(4)]
        [BitDepth(1)]
        [Details("Packed RGB 1:2:1 bitstream, 4bpp, (msb)1B 2G 1R(lsb), a byte contains two pixels, the first pixel in the byte is the one composed by the 4 msb bits")]
        bgr4 = 19,

        /// <summary>
        /// The bgr4_byte
        /// </summary>
        [Description("BGR4_BYTE")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(4)]
        [BitDepth(1)]
        [Details("Packed RGB 1:2:1, 8bpp, (msb)1B 2G 1R(lsb)")]
        bgr4_byte = 20,

        /// <summary>
        /// The rgb8
        /// </summary>        
        [Description("RGB8")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [BitDepth(2)]
        [Details("Packed RGB 3:3:2, 8bpp, (msb)2R 3G 3B(lsb)")]
        rgb8 = 21,

        /// <summary>
        /// The rgb4
        /// </summary>
        [Description("RGB4")]
        [Output]
        [BitStream]
        [NbCount(3)]
        [BitsPerPixel(4)]
        [BitDepth(1)]
        [Details("Packed RGB 1:2:1 bitstream, 4bpp, (msb)1R 2G 1B(lsb), a byte contains two pixels, the first pixel in the byte is the one composed by the 4 msb bits")]
        rgb4 = 22,

        /// <summary>
        /// The rgb4_byte
        /// </summary>
        [Description("RGB4_BYTE")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(4)]
        [BitDepth(1)]
        [Details("Packed RGB 1:2:1, 8bpp, (msb)1R 2G 1B(lsb)")]
        rgb4_byte = 23,

        /// <summary>
        /// The nv12
        /// </summary>
        [Description("NV12")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [BitDepth(8)]
        [Details("Planar YUV 4:2:0, 12bpp, 1 plane for Y and 1 plane for the UV components, which are interleaved (first byte U and the following byte V)")]
        nv12 = 24,

        /// <summary>
        /// The nv21
        /// </summary>
        [Description("NV21")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [BitDepth(8)]
        [Details("As above, but U and V bytes are swapped")]
        nv21 = 25,

        /// <summary>
        /// The argb
        /// </summary>
        [Description("ARGB")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Packed ARGB 8:8:8:8, 32bpp, ARGBARGB...")]
        argb = 26,

        /// <summary>
        /// The rgba
        /// </summary>
        [Description("RGBA")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Packed RGBA 8:8:8:8, 32bpp, RGBARGBA...")]
        rgba = 27,

        /// <summary>
        /// The abgr
        /// </summary>
        [Description("ABGR")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Packed ABGR 8:8:8:8, 32bpp, ABGRABGR...")]
        abgr = 28,

        /// <summary>
        /// The bgra
        /// </summary>
        [Description("BGRA")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Packed BGRA 8:8:8:8, 32bpp, BGRABGRA...")]
        bgra = 29,

        /// <summary>
        /// The gray16
        /// </summary>
        [Description("GRAY16")]
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(16)]
        [BitDepth(16)]
        [Details("Y, 16bpp")]
        gray16 = 30,

        /// <summary>
        /// The yuv440p
        /// </summary>
        [Description("YUV440P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(8)]
        [Details("Planar YUV 4:4:0 (1 Cr & Cb sample per 1x2 Y samples)")]
        yuv440p = 31,

        /// <summary>
        /// The yuvj440p
        /// </summary>
        [Description("YUVJ440P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(8)]
        [Details("Planar YUV 4:4:0 full scale (JPEG), deprecated in favor of YUV440P and setting color_range")]
        yuvj440p = 32,

        /// <summary>
        /// The yuva420p
        /// </summary>
        [Description("YUVA420P")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(20)]
        [BitDepth(8)]
        [Details("Planar YUV 4:2:0, 20bpp, (1 Cr & Cb sample per 2x2 Y & A samples)")]
        yuva420p = 33,

        /// <summary>
        /// The rgb48
        /// </summary>
        [Description("RGB48")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [BitDepth(16)]
        [Details("Packed RGB 16:16:16, 48bpp, 16R, 16G, 16B")]
        rgb48 = 34,

        /// <summary>
        /// The rgb565
        /// </summary>
        [Description("RGB565")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(5)]
        [Details("Packed RGB 5:6:5, 16bpp, (msb) 5R 6G 5B(lsb)")]
        rgb565 = 35,

        /// <summary>
        /// The rgb555
        /// </summary>
        [Description("RGB555")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(15)]
        [BitDepth(5)]
        [Details("Packed RGB 5:5:5, 16bpp, (msb)1X 5R 5G 5B(lsb), X=unused/undefined")]
        rgb555 = 36,

        /// <summary>
        /// The bgr565
        /// </summary>
        [Description("BGR565")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(5)]
        [Details("Packed BGR 5:6:5, 16bpp, (msb) 5B 6G 5R(lsb)")]
        bgr565 = 37,

        /// <summary>
        /// The bgr555
        /// </summary>
        [Description("BGR555")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(15)]
        [BitDepth(5)]
        [Details("Packed BGR 5:5:5, 16bpp, (msb)1X 5B 5G 5R(lsb), X=unused/undefined")]
        bgr555 = 38,

        /// <summary>
        /// The vaapi_moco
        /// </summary>
        [Description("VAAPI_MOCO")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW acceleration through VA API at motion compensation entry-point, Picture.data[3] contains a vaapi_render_state struct which contains macroblocks as well as various fields extracted from hea")]
        vaapi_moco = 39,

        /// <summary>
        /// The vaapi_idct
        /// </summary>
        [Description("VAAPI_IDCT")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW acceleration through VA API at IDCT entry-point, Picture.data[3] contains a vaapi_render_state struct which contains fields extracted from headers")]
        vaapi_idct = 40,

        /// <summary>
        /// The vaapi_vld
        /// </summary>
        [Description("VAAPI_VLD")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW decoding through VA API, Picture.data[3] contains a VASurfaceID")]
        vaapi_vld = 41,

        /// <summary>
        /// The yuv420p16
        /// </summary>
        [Description("YUV420P16")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(16)]
        [Details("Planar YUV 4:2:0, 24bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        yuv420p16 = 42,

        /// <summary>
        /// The yuv422p16
        /// </summary>
        [Description("YUV422P16")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(32)]
        [BitDepth(16)]
        [Details("Planar YUV 4:2:2, 32bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        yuv422p16 = 43,

        /// <summary>
        /// The yuv444p16
        /// </summary>
        [Description("YUV444P16")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [BitDepth(16)]
        [Details("Planar YUV 4:4:4, 48bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        yuv444p16 = 44,

        /// <summary>
        /// The dxva2_vld
        /// </summary>
        [Description("DXVA2_VLD")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW decoding through DXVA2, Picture.data[3] contains a LPDIRECT3DSURFACE9 pointer")]
        dxva2_vld = 45,

        /// <summary>
        /// The rgb444
        /// </summary>
        [Description("RGB444")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [BitDepth(4)]
        [Details("Packed RGB 4:4:4, 16bpp, (msb)4X 4R 4G 4B(lsb), X=unused/undefined")]
        rgb444 = 46,

        /// <summary>
        /// The bgr444
        /// </summary>
        [Description("BGR444")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [BitDepth(4)]
        [Details("Packed BGR 4:4:4, 16bpp, (msb)4X 4B 4G 4R(lsb), X=unused/undefined")]
        bgr444 = 47,

        /// <summary>
        /// The ya8
        /// </summary>
        [Description("YA8")]
        [Input]
        [Output]
        [NbCount(2)]
        [BitsPerPixel(16)]
        [BitDepth(8)]
        [Details("8 bits gray, 8 bits alpha")]
        ya8 = 48,

        /// <summary>
        /// The bgr48
        /// </summary>
        [Description("BGR48")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [BitDepth(16)]
        [Details("Packed RGB 16:16:16, 48bpp, 16B, 16G, 16R")]
        bgr48 = 49,

        /// <summary>
        /// The yuv420p9
        /// </summary>
        [Description("YUV420P9")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(13)]
        [BitDepth(9)]
        [Details("Planar YUV 4:2:0, 13.5bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        yuv420p9 = 50,

        /// <summary>
        /// The yuv420p10
        /// </summary>
        [Description("YUV420P10")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(15)]
        [BitDepth(10)]
        [Details("Planar YUV 4:2:0, 15bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        yuv420p10 = 51,

        /// <summary>
        /// The yuv422p10
        /// </summary>
        [Description("YUV422P10")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(20)]
        [BitDepth(10)]
        [Details("Planar YUV 4:2:2, 20bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        yuv422p10 = 52,

        /// <summary>
        /// The yuv444p9
        /// </summary>
        [Description("YUV444P9")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(27)]
        [BitDepth(9)]
        [Details("Planar YUV 4:4:4, 27bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        yuv444p9 = 53,

        /// <summary>
        /// The yuv444p10
        /// </summary>
        [Description("YUV444P10")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(30)]
        [BitDepth(10)]
        [Details("Planar YUV 4:4:4, 30bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        yuv444p10 = 54,

        /// <summary>
        /// The yuv422p9
        /// </summary>
        [Description("YUV422P9")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(18)]
        [BitDepth(9)]
        [Details("Planar YUV 4:2:2, 18bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        yuv422p9 = 55,

        /// <summary>
        /// The gbrp
        /// </summary>
        [Description("GBRP")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Planar GBR 4:4:4 24bpp")]
        gbrp = 56,

        /// <summary>
        /// The gbrp9
        /// </summary>
        [Description("GBRP9")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(27)]
        [BitDepth(9)]
        [Details("Planar GBR 4:4:4 27bpp")]
        gbrp9 = 57,

        /// <summary>
        /// The gbrp10
        /// </summary>
        [Description("GBRP10")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(30)]
        [BitDepth(10)]
        [Details("Planar GBR 4:4:4 30bpp")]
        gbrp10 = 58,

        /// <summary>
        /// The gbrp16
        /// </summary>
        [Description("GBRP16")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [BitDepth(16)]
        [Details("Planar GBR 4:4:4 48bpp")]
        gbrp16 = 59,

        /// <summary>
        /// The yuva422p
        /// </summary>
        [Description("YUVA422P")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Planar YUV 4:2:2 24bpp, (1 Cr & Cb sample per 2x1 Y & A samples)")]
        yuva422p = 60,

        /// <summary>
        /// The yuva444p
        /// </summary>
        [Description("YUVA444P")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Planar YUV 4:4:4 32bpp, (1 Cr & Cb sample per 1x1 Y & A samples)")]
        yuva444p = 61,

        /// <summary>
        /// The yuva420p9
        /// </summary>
        [Description("YUVA420P9")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(22)]
        [BitDepth(9)]
        [Details("Planar YUV 4:2:0 22.5bpp, (1 Cr & Cb sample per 2x2 Y & A samples)")]
        yuva420p9 = 62,

        /// <summary>
        /// The yuva422p9
        /// </summary>
        [Description("YUVA422P9")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(27)]
        [BitDepth(9)]
        [Details("Planar YUV 4:2:2 27bpp, (1 Cr & Cb sample per 2x1 Y & A samples)")]
        yuva422p9 = 63,

        /// <summary>
        /// The yuva444p9
        /// </summary>
        [Description("YUVA444P9")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(36)]
        [BitDepth(9)]
        [Details("Planar YUV 4:4:4 36bpp, (1 Cr & Cb sample per 1x1 Y & A samples)")]
        yuva444p9 = 64,

        /// <summary>
        /// The yuva420p10
        /// </summary>
        [Description("YUVA420P10")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(25)]
        [BitDepth(10)]
        [Details("Planar YUV 4:2:0 25bpp, (1 Cr & Cb sample per 2x2 Y & A samples)")]
        yuva420p10 = 65,

        /// <summary>
        /// The yuva422p10
        /// </summary>
        [Description("YUVA422P10")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(30)]
        [BitDepth(10)]
        [Details("Planar YUV 4:2:2 30bpp, (1 Cr & Cb sample per 2x1 Y & A samples)")]
        yuva422p10 = 66,

        /// <summary>
        /// The yuva444p10
        /// </summary>
        [Description("YUVA444P10")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(40)]
        [BitDepth(10)]
        [Details("Planar YUV 4:4:4 40bpp, (1 Cr & Cb sample per 1x1 Y & A samples)")]
        yuva444p10 = 67,

        /// <summary>
        /// The yuva420p16
        /// </summary>
        [Description("YUVA420P16")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(40)]
        [BitDepth(16)]
        [Details("Planar YUV 4:2:0 40bpp, (1 Cr & Cb sample per 2x2 Y & A samples)")]
        yuva420p16 = 68,

        /// <summary>
        /// The yuva422p16
        /// </summary>
        [Description("YUVA422P16")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(48)]
        [BitDepth(16)]
        [Details("Planar YUV 4:2:2 48bpp, (1 Cr & Cb sample per 2x1 Y & A samples)")]
        yuva422p16 = 69,

        /// <summary>
        /// The yuva444p16
        /// </summary>
        [Description("YUVA444P16")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [BitDepth(16)]
        [Details("Planar YUV 4:4:4 64bpp, (1 Cr & Cb sample per 1x1 Y & A samples)")]
        yuva444p16 = 70,

        /// <summary>
        /// The vdpau
        /// </summary>
        [Description("VDPAU")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW acceleration through VDPAU, Picture.data[3] contains a VdpVideoSurface")]
        vdpau = 71,

        /// <summary>
        /// The xyz12
        /// </summary>
        [Description("XYZ12")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(36)]
        [BitDepth(12)]
        [Details("Packed XYZ 4:4:4, 36 bpp, (msb) 12X, 12Y, 12Z (lsb)")]
        xyz12 = 72,

        /// <summary>
        /// The nv16
        /// </summary>
        [Description("NV16")]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(8)]
        [Details("Interleaved chroma YUV 4:2:2, 16bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        nv16 = 73,

        /// <summary>
        /// The nv20
        /// </summary>
        [Description("NV20")]
        [NbCount(3)]
        [BitsPerPixel(20)]
        [BitDepth(10)]
        [Details("Interleaved chroma YUV 4:2:2, 20bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        nv20 = 74,

        /// <summary>
        /// The rgba64
        /// </summary>
        [Description("RGBA64")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [BitDepth(16)]
        [Details("Packed RGBA 16:16:16:16, 64bpp, 16R, 16G, 16B, 16A")]
        rgba64 = 75,

        /// <summary>
        /// The bgra64
        /// </summary>
        [Description("BGRA64")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [BitDepth(16)]
        [Details("Packed RGBA 16:16:16:16, 64bpp, 16B, 16G, 16R, 16A")]
        bgra64 = 76,

        /// <summary>
        /// The yvyu422
        /// </summary>
        [Description("YVYU422")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(8)]
        [Details("Packed YUV 4:2:2, 16bpp, Y0 Cr Y1 Cb")]
        yvyu422 = 77,

        /// <summary>
        /// The ya16
        /// </summary>
        [Description("YA16")]
        [Input]
        [NbCount(2)]
        [BitsPerPixel(32)]
        [BitDepth(16)]
        [Details("16 bits gray, 16 bits alpha")]
        ya16 = 78,

        /// <summary>
        /// The gbrap
        /// </summary>
        [Description("GBRAP")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Planar GBRA 4:4:4:4 32bpp")]
        gbrap = 79,

        /// <summary>
        /// The gbrap16
        /// </summary>
        [Description("GBRAP16")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [BitDepth(16)]
        [Details("Planar GBRA 4:4:4:4 64bpp")]
        gbrap16 = 80,

        /// <summary>
        /// The qsv
        /// </summary>
        [Description("QSV")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Intel QuickSync")]
        qsv = 81,

        /// <summary>
        /// The mmal
        /// </summary>
        [Description("MMAL")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Multi-Media Abstraction Layer (MMAL)")]
        mmal = 82,

        /// <summary>
        /// The d3d11va_vld
        /// </summary>
        [Description("D3D11VA_VLD")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW decoding through Direct3D11 via old API, Picture.data[3] contains a ID3D11VideoDecoderOutputView pointer")]
        [Obsolete("This is deprecated in ffmpeg. Use d3d11va instead.")]
        d3d11va_vld = 83,

        /// <summary>
        /// The cuda
        /// </summary>
        [Description("CUDA")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Nvidia CUDA")]
        cuda = 84,

        /// <summary>
        /// The 0 RGB
        /// </summary>
        [Description("0RGB")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Packed RGB 8:8:8, 32bpp, XRGBXRGB... X=unused/undefined")]
        _0rgb = 85,

        /// <summary>
        /// The RG b0
        /// </summary>
        [Description("RGB0")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Packed RGB 8:8:8, 32bpp, RGBXRGBX... X=unused/undefined")]
        rgb0 = 86,

        /// <summary>
        /// The 0 BGR
        /// </summary>
        [Description("0BGR")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Packed BGR 8:8:8, 32bpp, XBGRXBGR... X=unused/undefined")]
        _0bgr = 87,

        /// <summary>
        /// The BG r0
        /// </summary>
        [Description("BGR0")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Packed BGR 8:8:8, 32bpp, BGRXBGRX... X=unused/undefined")]
        bgr0 = 88,

        /**
         * Planar YUV 4:2:0,18bpp, (1 Cr & Cb sample per 2x2 Y samples) 
             */
        /// <summary>
        /// The yuv420p12
        /// </summary>
        [Description("YUV420P12")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(18)]
        [BitDepth(12)]
        [Details("Planar YUV 4:2:0,18bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        yuv420p12 = 89,

        /**
         * Planar YUV 4:2:0,21bpp, (1 Cr & Cb sample per 2x2 Y samples) 
             */
        /// <summary>
        /// The yuv420p14
        /// </summary>
        [Description("YUV420P14")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(21)]
        [BitDepth(14)]
        [Details("Planar YUV 4:2:0,21bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        yuv420p14 = 90,

        /**
         * Planar YUV 4:2:2,24bpp, (1 Cr & Cb sample per 2x1 Y samples) 
             */
        /// <summary>
        /// The yuv422p12
        /// </summary>
        [Description("YUV422P12")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(12)]
        [Details("Planar YUV 4:2:2,24bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        yuv422p12 = 91,

        /**
         * Planar YUV 4:2:2,28bpp, (1 Cr & Cb sample per 2x1 Y samples) 
             */
        /// <summary>
        /// The yuv422p14
        /// </summary>
        [Description("YUV422P14")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(28)]
        [BitDepth(14)]
        [Details("Planar YUV 4:2:2,28bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        yuv422p14 = 92,

        /**
         * Planar YUV 4:4:4,36bpp, (1 Cr & Cb sample per 1x1 Y samples) 
             */
        /// <summary>
        /// The yuv444p12
        /// </summary>
        [Description("YUV444P12")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(36)]
        [BitDepth(12)]
        [Details("Planar YUV 4:4:4,36bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        yuv444p12 = 93,

        /**
         * Planar YUV 4:4:4,42bpp, (1 Cr & Cb sample per 1x1 Y samples) 
             */
        /// <summary>
        /// The yuv444p14
        /// </summary>
        [Description("YUV444P14")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(42)]
        [BitDepth(14)]
        [Details("Planar YUV 4:4:4,42bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        yuv444p14 = 94,
        /// <summary>
        /// The gbrp12
        /// </summary>
        [Description("GBRP12")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(36)]
        [BitDepth(12)]
        [Details("Planar GBR 4:4:4 36bpp")]
        gbrp12 = 95,
        /// <summary>
        /// The gbrp14
        /// </summary>
        [Description("GBRP14")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(42)]
        [BitDepth(14)]
        [Details("Planar GBR 4:4:4 42bpp")]
        gbrp14 = 96,

        /// <summary>
        /// planar YUV 4:1:1, 12bpp, (1 Cr & Cb sample per 4x1 Y samples) full scale (JPEG), deprecated in favor of YUV411P and setting color_range
        /// </summary>
        [Description("YUVJ411P")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [BitDepth(8)]
        [Details("Planar YUV 4:1:1, 12bpp, (1 Cr & Cb sample per 4x1 Y samples) full scale (JPEG), deprecated in favor of YUV411P and setting color_range")]
        yuvj411p = 97,

        /**
         * Bayer, BGBG..(odd line), GRGR..(even line), 8-bit samples *
         */
        /// <summary>
        /// The bayer_bggr8
        /// </summary>
        [Description("BAYER_BGGR8")]
        [Input]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [BitDepth(2)]
        [Details("Bayer, BGBG..(odd line), GRGR..(even line), 8-bit samples */")]
        bayer_bggr8 = 98,

        /**
         * Bayer, RGRG..(odd line), GBGB..(even line), 8-bit samples *
         */
        /// <summary>
        /// The bayer_rggb8
        /// </summary>
        [Description("BAYER_RGGB8")]
        [Input]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [BitDepth(2)]
        [Details("Bayer, RGRG..(odd line), GBGB..(even line), 8-bit samples */")]
        bayer_rggb8 = 99,

        /**
         * Bayer, GBGB..(odd line), RGRG..(even line), 8-bit samples *
         */
        /// <summary>
        /// The bayer_gbrg8
        /// </summary>
        [Description("BAYER_GBRG8")]
        [Input]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [BitDepth(2)]
        [Details("Bayer, GBGB..(odd line), RGRG..(even line), 8-bit samples */")]
        bayer_gbrg8 = 100,

        /**
         * Bayer, GRGR..(odd line), BGBG..(even line), 8-bit samples *
         */
        /// <summary>
        /// The bayer_grbg8
        /// </summary>
        [Description("BAYER_GRBG8")]
        [Input]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [BitDepth(2)]
        [Details("Bayer, GRGR..(odd line), BGBG..(even line), 8-bit samples */")]
        bayer_grbg8 = 101,

        /**
         * Bayer, BGBG..(odd line), GRGR..(even line), 16-bit samples *
         */
        /// <summary>
        /// The bayer_bggr16
        /// </summary>
        [Description("BAYER_BGGR16")]
        [Input]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(4)]
        [Details("Bayer, BGBG..(odd line), GRGR..(even line), 16-bit samples */")]
        bayer_bggr16 = 102,

        /**
         * Bayer, RGRG..(odd line), GBGB..(even line), 16-bit samples *
         */
        /// <summary>
        /// The bayer_rggb16
        /// </summary>
        [Description("BAYER_RGGB16")]
        [Input]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(4)]
        [Details("Bayer, RGRG..(odd line), GBGB..(even line), 16-bit samples */")]
        bayer_rggb16 = 103,

        /**
         * Bayer, GBGB..(odd line), RGRG..(even line), 16-bit samples *
         */
        /// <summary>
        /// The bayer_gbrg16
        /// </summary>
        [Description("BAYER_GBRG16")]
        [Input]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(4)]
        [Details("Bayer, GBGB..(odd line), RGRG..(even line), 16-bit samples */")]
        bayer_gbrg16 = 104,

        /**
         * Bayer, GRGR..(odd line), BGBG..(even line), 16-bit samples *
         */
        /// <summary>
        /// The bayer_grbg16
        /// </summary>
        [Description("BAYER_GRBG16")]
        [Input]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [BitDepth(4)]
        [Details("Bayer, GRGR..(odd line), BGBG..(even line), 16-bit samples */")]
        bayer_grbg16 = 105,

        /// <summary>
        /// The xvmc
        /// </summary>
        [Description("XVMC")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("XVideo Motion Acceleration via common packet passing")]
        xvmc = 106,

        /// <summary>
        /// The yuv440p10 le
        /// </summary>
        [Description("YUV440P10")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(20)]
        [BitDepth(10)]
        [Details("Planar YUV 4:4:0,20bpp, (1 Cr & Cb sample per 1x2 Y samples)")]
        yuv440p10 = 107,

        /// <summary>
        /// The yuv440p12
        /// </summary>
        [Description("YUV440P12")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(12)]
        [Details("Planar YUV 4:4:0,24bpp, (1 Cr & Cb sample per 1x2 Y samples)")]
        yuv440p12 = 108,

        /// <summary>
        /// The ayuv64
        /// </summary>
        [Description("AYUV64")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [BitDepth(16)]
        [Details("Packed AYUV 4:4:4,64bpp (1 Cr & Cb sample per 1x1 Y & A samples)")]
        ayuv64 = 109,

        /// <summary>
        /// The videotoolbox_vld
        /// </summary>
        [Description("VIDEOTOOLBOX")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Hardware decoding through Videotoolbox")]
        videotoolbox_vld = 110,
        /// <summary>
        /// like NV12, with 10bpp per component, data in the high bits, zeros in the low bits
        /// </summary>
        [Description("P010")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(15)]
        [BitDepth(10)]
        [Details("Like NV12, with 10bpp per component, data in the high bits, zeros in the low bits")]
        p010 = 111,

        /// <summary>
        /// Planar GBR 4:4:4:4 48bpp
        /// </summary>
        [Description("GBRAP12")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(48)]
        [BitDepth(12)]
        [Details("Planar GBR 4:4:4:4 48bpp")]
        gbrap12 = 112,

        /// <summary>
        /// Planar GBR 4:4:4:4 40bpp
        /// </summary>
        [Description("GBRAP10")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(40)]
        [BitDepth(10)]
        [Details("Planar GBR 4:4:4:4 40bpp")]
        gbrap10 = 113,

        /// <summary>
        /// Hardware decoding through MediaCodec
        /// </summary>
        [Description("MEDIACODEC")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Hardware decoding through MediaCodec")]
        mediacodec = 114,

        /// <summary>
        /// Y , 12bpp
        /// </summary>
        [Description("GRAY12")]
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(12)]
        [BitDepth(12)]
        [Details("Y, 12bpp")]
        gray12 = 115,

        /// <summary>
        /// Y , 10bpp
        /// </summary>
        [Description("GRAY10")]
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(10)]
        [BitDepth(10)]
        [Details("Y, 10bpp")]
        gray10 = 116,

        /// <summary>
        /// Y , 14bpp
        /// </summary>
        [Description("GRAY14")]
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(14)]
        [BitDepth(14)]
        [Details("Y, 14bpp")]
        gray14 = 117,

        /// <summary>
        /// like NV12, with 16bpp per component
        /// </summary>
        [Description("P016")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(16)]
        [Details("Like NV12, with 16bpp per component")]
        p016 = 118,
        /**
         * Hardware surfaces for Direct3D11.
         *
         * This is preferred over the legacy AV_PIX_FMT_D3D11VA_VLD. The new D3D11
         * hwaccel API and filtering support AV_PIX_FMT_D3D11 only.
         *
         * data[0] contains a ID3D11Texture2D pointer, and data[1] contains the
         * texture array index of the frame as intptr_t if the ID3D11Texture2D is
         * an array texture (or always 0 if it's a normal texture).
         */
        /// <summary>
        /// The d3d11
        /// </summary>
        [Description("D3D11")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Direct 3D, V11")]
        d3d11 = 119,
        /// <summary>
        /// Y , 9bpp
        /// </summary>
        [Description("GRAY9")]
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(9)]
        [BitDepth(9)]
        [Details("Y, 9bpp")]
        gray9 = 120,
        /**
         * IEEE-754 single precision planar GBR 4:4:4, 96bpp
         */
        /// <summary>
        /// The gbrpf32
        /// </summary>
        [Description("GBRPF32")]
        [NbCount(3)]
        [BitsPerPixel(96)]
        [BitDepth(32)]
        [Details("IEEE-754 single precision planar GBR 4:4:4, 96bpp")]
        gbrpf32 = 121,
        /**
         * IEEE-754 single precision planar GBRA 4:4:4:4, 128bpp
         */
        /// <summary>
        /// The gbrapf32
        /// </summary>
        [Description("GBRAPF32")]
        [NbCount(4)]
        [BitsPerPixel(128)]
        [BitDepth(32)]
        [Details("IEEE-754 single precision planar GBRA 4:4:4:4, 128bpp")]
        gbrapf32 = 122,
        /**
             * DRM-managed buffers exposed through PRIME buffer sharing.
             *
             * data[0] points to an AVDRMFrameDescriptor.
             */
        [Description("DRM_PRIME")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("DRM-managed buffers exposed through PRIME buffer sharing")]
        drm_prime = 123,
        /**
         * Hardware surfaces for OpenCL.
         *
         * data[i] contain 2D image objects (typed in C as cl_mem, used
         * in OpenCL as image2d_t) for each plane of the surface.
         */
        /// <summary>
        /// The Open CL
        /// </summary>
        [Description("OPENCL")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Hardware surfaces for OpenCL")]
        opencl = 124,

        /// <summary>
        /// The gray f32
        /// </summary>
        [Description("GRAYF32")]
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(32)]
        [BitDepth(32)]
        [Details("IEEE-754 single precision Y, 32bpp")]
        grayf32 = 125,

        /// <summary>
        /// [yuva422p12be] Planar YUV 4:2:2 24bpp, (1 Cr & Cb sample per 2x1 Y samples), 12b alpha
        /// </summary>
        [Description("YUVA422P12")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(24)]
        [BitDepth(12)]
        [Details("Planar YUV 4:2:2 24bpp, (1 Cr & Cb sample per 2x1 Y samples), 12b alpha")]
        yuva422p12 = 126,

        /// <summary>
        /// [yuva444p12be] Planar YUV 4:4:4 36bpp, (1 Cr & Cb sample per 1x1 Y samples), 12b alpha
        /// </summary>
        [Description("YUVA444P12")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(36)]
        [BitDepth(12)]
        [Details("Planar YUV 4:4:4 36bpp, (1 Cr & Cb sample per 1x1 Y samples), 12b alpha")]
        yuva444p12 = 127,
        /**
         * semi-planar YUV 4:4:4, 24bpp, (1 Cr & Cb sample per 1x1 Y samples)
         */
        [Description("NV24")]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details(" planar YUV 4:4:4, 24bpp, 1 plane for Y and 1 plane for the UV components, which are interleaved (first byte U and the following byte V)")]
        nv24 = 128,

        /**
         * semi-planar YUV 4:4:4, 24bpp, (1 Cr & Cb sample per 1x1 Y samples)
         */
        [Description("NV42")]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details(" planar YUV 4:4:4, 24bpp, 1 plane for Y and 1 plane for the UV components, which are interleaved (first byte V and the following byte U)")]
        nv42 = 129,

        /**
         * Hardware surfaces for Vulkan.
         *
         * data[0] points to an AVVkFrame
         */
        [Description("VULKAN")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Vulkan hardware images")]
        vulkan = 130,

        /**
         * Packed YUV 4:2:2 like YUYV422, 20bpp, data in the high bits
         */
        [Description("Y210")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(20)]
        [BitDepth(10)]
        [Details("Packed YUV 4:2:2 like YUYV422, 20bpp, data in the high bits")]
        y210 = 131,

        /**     
         * Packed RGB 10:10:10, 30bpp, (msb)2X 10R 10G 10B(lsb), X=unused/undefined
         */
        [Description("X2RGB10")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(30)]
        [BitDepth(10)]
        [Details("Packed RGB 10:10:10, 30bpp, (msb)2X 10R 10G 10B(lsb), X=unused/undefined")]
        x2rgb10 = 132,

        /**     
         * Packed RGB 10:10:10, 30bpp, (msb)2X 10B 10G 10R(lsb), X=unused/undefined
         */
        [Description("X2BGR10")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(30)]
        [BitDepth(10)]
        [Details("Packed BGR 10:10:10, 30bpp, (msb)2X 10B 10G 10R(lsb), X=unused/undefined")]
        x2bgr10 = 133,

        /**
         * interleaved chroma YUV 4:2:2, 20bpp, data in the high bits
         */
        [Description("P210")]
        [NbCount(3)]
        [BitsPerPixel(20)]
        [BitDepth(10)]
        [Details("Interleaved chroma YUV 4:2:2, 20bpp, data in the high bits")]
        p210 = 134,

        /**
         * interleaved chroma YUV 4:4:4, 30bpp, data in the high bits
         */
        [Description("P410")]
        [NbCount(3)]
        [BitsPerPixel(30)]
        [BitDepth(10)]
        [Details("Interleaved chroma YUV 4:4:4, 30bpp, data in the high bits")]
        p410 = 135,

        /**
         * interleaved chroma YUV 4:2:2, 32bpp
         */
        [Description("P216")]
        [NbCount(3)]
        [BitsPerPixel(32)]
        [BitDepth(16)]
        [Details("Interleaved chroma YUV 4:2:2, 32bpp")]
        p216 = 136,

        /**
         * interleaved chroma YUV 4:4:4, 48bpp
         */
        [Description("P416")]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [BitDepth(16)]
        [Details("Interleaved chroma YUV 4:4:4, 48bpp")]
        p416 = 137,

        /**
         * Packed VUYA 4:4:4, 32bpp (1 Cr & Cb sample per 1x1 Y & A samples), VUYAVUYA...
         */
        [Description("VUYA")]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Packed VUYA 4:4:4:4, 32bpp (1 Cr & Cb sample per 1x1 Y & A samples), VUYAVUYA...")]
        vuya = 138,

        /**
         * IEEE-754 half precision packed RGBA 16:16:16:16, 64bpp, RGBARGBARGBA...
         */
        [Description("RGBAF16")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [BitDepth(16)]
        [Details("IEEE-754 half precision packed RGBA 16:16:16:16, 64bpp, RGBARGBA...")]
        rgbaf16 = 139,

        /**
         * Packed VUYX 4:4:4, 32bpp, Variant of VUYA where alpha channel is left undefined
         */
        [Description("VUYX")]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Packed VUYX 4:4:4:4, 32bpp, variant of VUYA where alpha channel is left undefined")]
        vuyx = 140,

        /**
         * like NV12, with 12bpp per component, data in the high bits, zeros in the low bits
         */
        [Description("P012")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(18)]
        [BitDepth(12)]
        [Details("Like NV12, with 12bpp per component, data in the high bits, zeros in the low bits")]
        p012 = 141,
        /**
         * Packed YUV 4:2:2 like YUYV422, 24bpp, data in the high bits, zeros in the low bits
         */
        [Description("Y212")]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(12)]
        [Details("Packed YUV 4:2:2 like YUYV422, 24bpp, data in the high bits, zeros in the low bits")]
        y212 = 142,
        /**
         * Packed XVYU 4:4:4, 32bpp, (msb)2X 10V 10Y 10U(lsb), variant of Y410 where alpha channel is left undefined
         */
        [Description("XV30")]
        [NbCount(3)]
        [BitsPerPixel(32)]
        [BitDepth(10)]
        [Details("Packed XVYU 4:4:4, 32bpp, (msb)2X 10V 10Y 10U(lsb), variant of Y410 where alpha channel is left undefined")]
        xv30 = 143,
        /**
         * Packed XVYU 4:4:4, 48bpp, data in the high bits, zeros in the low bits, variant of Y412 where alpha channel is left undefined
         */
        [Description("XV36")]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [BitDepth(12)]
        [Details("Packed XVYU 4:4:4, 48bpp, data in the high bits, zeros in the low bits, variant of Y412 where alpha channel is left undefined")]
        xv36 = 144,
        /**
         * IEEE-754 single precision packed RGB 32:32:32, 96bpp, RGBRGBRGB...
         */
        [Description("RGBF32")]
        [NbCount(3)]
        [BitsPerPixel(96)]
        [BitDepth(32)]
        [Details("IEEE-754 single precision packed RGB 32:32:32, 96bpp")]
        rgbf32 = 145,

        /**
         * IEEE-754 single precision packed RGBA 32:32:32:32, 128bpp, RGBARGBARGBA...
         */
        [Description("RGBAF32")]
        [NbCount(4)]
        [BitsPerPixel(128)]
        [BitDepth(32)]
        [Details("IEEE-754 single precision packed RGBA 32:32:32:32, 128bpp")]
        rgbaf32 = 146,
        /**
         * interleaved chroma YUV 4:2:2, 24bpp, data in the high bits
         */
        [Description("P212")]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(12)]
        [Details("Interleaved chroma YUV 4:2:2, 24bpp, data in the high bits")]
        p212 = 147,
        /**
         * interleaved chroma YUV 4:4:4, 36bpp, data in the high bits
         */
        [Description("P412")]
        [NbCount(3)]
        [BitsPerPixel(36)]
        [BitDepth(12)]
        [Details("Interleaved chroma YUV 4:4:4, 36bpp, data in the high bits")]
        p412 = 148,

        /**
         * Planar GBR 4:4:4:4 56bpp
         */
        [Description("GBRAP14")]
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(56)]
        [BitDepth(14)]
        [Details("Planar GBR 4:4:4:4 56bpp")]
        gbrap14 = 149,

        /**
         * Hardware surfaces for Direct3D 12.*
		 * This is preferred over the legacy AV_PIX_FMT_D3D11VA_VLD. The new D3D12
		 * hwaccel API and filtering support AV_PIX_FMT_D3D12 only.
		 *
		 * data[0] contains a ID3D12Resource pointer, and data[1] contains the
		 * texture array index of the frame as intptr_t if the ID3D12Resource is
		 * an array texture (or always 0 if it's a normal texture).
        */
        [Description("D3D12")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Hardware surfaces for Direct3D 12")]
        d3d12 = 150,

        /**
         * Packed AYUV 4:4:4:4, 32bpp (1 Cr & Cb sample per 1x1 Y & A samples), AYUVAYUV...
         */
        [Description("AYUV")]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Packed AYUV 4:4:4:4, 32bpp (1 Cr & Cb sample per 1x1 Y & A samples), AYUVAYUV...")]
        ayuv = 151,

        /**
         * Packed UYVA 4:4:4:4, 32bpp (1 Cr & Cb sample per 1x1 Y & A samples), UYVAUYVAUYVA...
         */
        [Description("UYVA")]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [BitDepth(8)]
        [Details("Packed UYVA 4:4:4:4, 32bpp (1 Cr & Cb sample per 1x1 Y & A samples), UYVAUYVA...")]
        uyva = 152,
        /**
         * Packed VYU 4:4:4, 24bpp (1 Cr & Cb sample per 1x1 Y), VYUVYU...
         */
        [Description("VYU444")]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [BitDepth(8)]
        [Details("Packed VYU 4:4:4, 24bpp (1 Cr & Cb sample per 1x1 Y), VYUVYU...")]
        vyu444 = 153,
        /**
         * Packed VYUX 4:4:4 like XV30, 32bpp, (msb)10V 10Y 10U 2X(lsb), X=unused/undefined
         */
        [Description("V30X")]
        [NbCount(3)]
        [BitsPerPixel(32)]
        [BitDepth(10)]
        [Details("Packed VYUX 4:4:4 like XV30, 32bpp, (msb)10V 10Y 10U 2X(lsb)")]
        v30x = 154,
        /**
         * IEEE-754 half precision packed RGB 16:16:16, 48bpp, RGBRGBRGB...
         */
        [Description("RGBF16")]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [BitDepth(16)]
        [Details("IEEE-754 half precision packed RGB 16:16:16, 48bpp")]
        rgbf16 = 155,
        /**
         * Packed RGBA 32:32:32:32, 128bpp, RGBARGBARGBA...
         */
        [Description("RGBA128")]
        [NbCount(4)]
        [BitsPerPixel(128)]
        [BitDepth(32)]
        [Details("Packed RGBA 32:32:32:32, 128bpp")]
        rgba128 = 156,
        /**
         * Packed RGBA 32:32:32, 96bpp, RGBRGBRGB...
         */
        [Description("RGB96")]
        [NbCount(3)]
        [BitsPerPixel(96)]
        [BitDepth(32)]
        [Details("Packed RGBA 32:32:32, 96bpp")]
        rgb96 = 157,
        /**
         * Packed YUV 4:2:2 like YUYV422, 32bpp, data in the high bits, zeros in the low bits
         */
        [Description("Y216")]
        [NbCount(3)]
        [BitsPerPixel(32)]
        [BitDepth(16)]
        [Details("Packed YUV 4:2:2 like YUYV422, 32bpp")]
        y216 = 158,
        /**
         * Packed XVYU 4:4:4, 64bpp, XXXXVVVV:YYYYYYYY:UUUUUUUU, data in the high bits, variant of Y416 where alpha channel is left undefined
         */
        [Description("XV48")]
        [NbCount(3)]
        [BitsPerPixel(64)]
        [BitDepth(16)]
        [Details("Packed XVYU 4:4:4, 64bpp, variant of Y416 where alpha channel is left undefined")]
        xv48 = 159,
        /**
         * IEEE-754 half precision planar GBR 4:4:4, 48bpp
         */
        [Description("GBRPF16")]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [BitDepth(16)]
        [Details("IEEE-754 half precision planar GBR 4:4:4, 48bpp")]
        gbrpf16 = 160,
        /**
         * IEEE-754 half precision planar GBRA 4:4:4:4, 64bpp
         */
        [Description("GBRAPF16")]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [BitDepth(16)]
        [Details("IEEE-754 half precision planar GBRA 4:4:4:4, 64bpp")]
        gbrapf16 = 161,

        /**
         * IEEE-754 half precision Y, 16bpp
         */
        [Description("GRAYF16")]
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(16)]
        [BitDepth(16)]
        [Details("IEEE-754 half precision Y, 16bpp")]
        grayf16 = 162,

        /**
         * HW acceleration through AMF. data[0] contain AMFSurface pointer.
         */
        [Description("AMF_SURFACE")]
        [AliasesAttribute("amf")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW acceleration through AMF")]
        amf_surface = 163,

        /**
         * Y , 32bpp
         */
        [Description("GRAY32")]
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(32)]
        [BitDepth(32)]
        [Details("Y, 32bpp")]
        gray32 = 164,

        /**
         * IEEE-754 single precision packed YA, 32 bits gray, 32 bits alpha, 64bpp
         */
        [Description("YAF32")]
        [NbCount(2)]
        [BitsPerPixel(64)]
        [BitDepth(32)]
        [Details("IEEE-754 single precision packed YA, 32 bits gray, 32 bits alpha, 64bpp")]
        yaf32 = 165,

        /**
         * IEEE-754 half precision packed YA, 16 bits gray, 16 bits alpha, 32bpp
         */
        [Description("YAF16")]
        [NbCount(2)]
        [BitsPerPixel(32)]
        [BitDepth(16)]
        [Details("IEEE-754 half precision packed YA, 16 bits gray, 16 bits alpha, 32bpp")]
        yaf16 = 166,

        /**
         * Planar GBRA 4:4:4:4 128bpp
         */
        [Description("GBRAP32")]
        [NbCount(4)]
        [BitsPerPixel(128)]
        [BitDepth(32)]
        [Details("Planar GBRA 4:4:4:4 128bpp")]
        gbrap32 = 167,

        /**
         * Planar YUV 4:4:4 30bpp, (1 Cr & Cb sample per 1x1 Y samples), lowest bits zero
         */
        [Description("YUV444P10MSB")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(30)]
        [BitDepth(10)]
        [Details("Planar YUV 4:4:4, 30bpp, (1 Cr & Cb sample per 1x1 Y samples), lowest bits zero")]
        yuv444p10msb = 168,

        /**
         * Planar YUV 4:4:4 36bpp, (1 Cr & Cb sample per 1x1 Y samples), lowest bits zero
         */
        [Description("YUV444P12MSB")]
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(36)]
        [BitDepth(12)]
        [Details("Planar YUV 4:4:4, 36bpp, (1 Cr & Cb sample per 1x1 Y samples), lowest bits zero")]
        yuv444p12msb = 169,

        /**
         * Planar GBR 4:4:4 30bpp, lowest bits zero
         */
        [Description("GBRP10MSB")]
        [NbCount(3)]
        [BitsPerPixel(30)]
        [BitDepth(10)]
        [Details("Planar GBR 4:4:4 30bpp, lowest bits zero")]
        gbrp10msb = 170,

        /**
         * Planar GBR 4:4:4 36bpp, lowest bits zero
         */
        [Description("GBRP12MSB")]
        [NbCount(3)]
        [BitsPerPixel(36)]
        [BitDepth(12)]
        [Details("Planar GBR 4:4:4 36bpp, lowest bits zero")]
        gbrp12msb = 171,

        /**
         * Hardware decoding through OpenHarmony.
         *
         * data[0] points at an AVOHCodecBufferRef containing the output buffer.
         */
        [Description("OHCODEC")]
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Hardware decoding through OpenHarmony")]
        ohcodec = 172,
        /// <summary>
        /// NV15 is 4:2:0 with 10-bit samples packed back to back, so the bit count works out as 10
        /// bits of Y per pixel plus 10 bits each of U and V shared across a 2x2 block: 10 + (10 +
        /// 10) / 4 = 15. P010 is also given BitsPerPixel(15) and P016 is given 24, so BitsPerPixel
        /// here counts significant bits, not stored bytes, and the value alone cannot tell NV15
        /// from P010. With no Input or Output attribute, this format carries neither capability
        /// flag. Unlike the Hardware entries, which declare NbCount(0) and BitsPerPixel(0), it
        /// declares real component, bit-count and depth values. The member value is written out
        /// explicitly, so moving the member does not renumber it, and a new format would take 174.
        /// </summary>
        [Description("NV15")]
        [NbCount(3)]
        [BitsPerPixel(15)]
        [BitDepth(10)]
        [Details("Like P010, but has no zero padding bits, 15bpp, bitstream")]
        nv15 = 173,
    }
}
