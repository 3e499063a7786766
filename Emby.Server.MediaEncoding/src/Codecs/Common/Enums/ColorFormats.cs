namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    using System.ComponentModel;
    using Attributes;
    using MediaBrowser.Model.Attributes;

    /// <summary>
    /// Defines the <see cref="ColorFormats" />
    /// <see href="https://ffmpeg.org/doxygen/trunk/pixfmt_8h.html#a9a8e335cf3be472042bc9f0cf80cd4c5"/>
    /// </summary>
    public enum ColorFormats
    {
        /// <summary>
        /// Defines the Unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Defines the yuv420p planar YUV 4:2:0, 12bpp, (1 Cr &amp; Cb sample per 2x2 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [Details("Planar YUV 4:2:0, 12bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        [Description("YUV420P")]
        yuv420p,

        /// <summary>
        /// Defines the yuyv422 packed YUV 4:2:2, 16bpp, Y0 Cb Y1 Cr.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Packed YUV 4:2:2, 16bpp, Y0 Cb Y1 Cr")]
        [Description("YUYV422")]
        yuyv422,

        /// <summary>
        /// Defines the rgb24 packed RGB 8:8:8, 24bpp, RGBRGB....
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Packed RGB 8:8:8, 24bpp, RGBRGB...")]
        [Description("RGB24")]
        rgb24,

        /// <summary>
        /// Defines the bgr24 packed RGB 8:8:8, 24bpp, BGRBGR....
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Packed RGB 8:8:8, 24bpp, BGRBGR...")]
        [Description("BGR24")]
        bgr24,

        /// <summary>
        /// Defines the yuv422p planar YUV 4:2:2, 16bpp, (1 Cr &amp; Cb sample per 2x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Planar YUV 4:2:2, 16bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        [Description("YUV422P")]
        yuv422p,

        /// <summary>
        /// Defines the yuv444p planar YUV 4:4:4, 24bpp, (1 Cr &amp; Cb sample per 1x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Planar YUV 4:4:4, 24bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        [Description("YUV444P")]
        yuv444p,

        /// <summary>
        /// Defines the yuv410p planar YUV 4:1:0, 9bpp, (1 Cr &amp; Cb sample per 4x4 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(9)]
        [Details("Planar YUV 4:1:0, 9bpp, (1 Cr & Cb sample per 4x4 Y samples)")]
        [Description("YUV410P")]
        yuv410p,

        /// <summary>
        /// Defines the yuv411p planar YUV 4:1:1, 12bpp, (1 Cr &amp; Cb sample per 4x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [Details("Planar YUV 4:1:1, 12bpp, (1 Cr & Cb sample per 4x1 Y samples)")]
        [Description("YUV411P")]
        yuv411p,

        /// <summary>
        /// Defines the gray Y , 8bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(8)]
        [Details("Y, 8bpp")]
        [Description("GRAY8")]
        gray,

        /// <summary>
        /// Defines the monow Y , 1bpp, 0 is white, 1 is black, in each byte pixels are ordered from the msb to the lsb.
        /// </summary>
        [Input]
        [Output]
        [BitStream]
        [NbCount(1)]
        [BitsPerPixel(1)]
        [Details("Y, 1bpp, 0 is white, 1 is black, in each byte pixels are ordered from the msb to the lsb")]
        [Description("MONOWHITE")]
        monow,  // 0 is white, 1 is black, in each byte pixels are ordered from the msb to the lsb

        /// <summary>
        /// Defines the monob Y , 1bpp, 0 is black, 1 is white, in each byte pixels are ordered from the msb to the lsb.
        /// </summary>
        [Input]
        [Output]
        [BitStream]
        [NbCount(1)]
        [BitsPerPixel(1)]
        [Details("Y, 1bpp, 0 is black, 1 is white, in each byte pixels are ordered from the msb to the lsb")]
        [Description("MONOBLACK")]
        monob,

        /// <summary>
        /// Defines the pal8 8 bits with RGB32 palette.
        /// </summary>
        [Input]
        [NbCount(1)]
        [BitsPerPixel(8)]
        [Details("8 bits with RGB32 palette")]
        [Description("PAL8")]
        pal8,

        /// <summary>
        /// Defines the yuvj420p planar YUV 4:2:0, 12bpp, full scale (JPEG), deprecated in favor of YUV420P and setting color_range.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [Details("Planar YUV 4:2:0, 12bpp, full scale (JPEG), deprecated in favor of YUV420P and setting color_range")]
        [Description("YUVJ420P")]
        yuvj420p,

        /// <summary>
        /// Defines the yuvj422p planar YUV 4:2:2, 16bpp, full scale (JPEG), deprecated in favor of YUV422P and setting color_range.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Planar YUV 4:2:2, 16bpp, full scale (JPEG), deprecated in favor of YUV422P and setting color_range")]
        [Description("YUVJ422P")]
        yuvj422p,

        /// <summary>
        /// Defines the yuvj444p planar YUV 4:4:4, 24bpp, full scale (JPEG), deprecated in favor of YUV444P and setting color_range.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Planar YUV 4:4:4, 24bpp, full scale (JPEG), deprecated in favor of YUV444P and setting color_range")]
        [Description("YUVJ444P")]
        yuvj444p,

        /// <summary>
        /// Defines the uyvy422 packed YUV 4:2:2, 16bpp, Cb Y0 Cr Y1.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Packed YUV 4:2:2, 16bpp, Cb Y0 Cr Y1")]
        [Description("UYVY422")]
        uyvy422,

        /// <summary>
        /// Defines the uyyvyy411 packed YUV 4:1:1, 12bpp, Cb Y0 Y1 Cr Y2 Y3.
        /// </summary>
        [NbCount(3)]
        [BitsPerPixel(12)]
        [Details("Packed YUV 4:1:1, 12bpp, Cb Y0 Y1 Cr Y2 Y3")]
        [Description("UYYVYY411")]
        uyyvyy411,

        /// <summary>
        /// Defines the bgr8 packed RGB 3:3:2, 8bpp, (msb)2B 3G 3R(lsb).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [Details("Packed RGB 3:3:2, 8bpp, (msb)2B 3G 3R(lsb)")]
        [Description("BGR8")]
        bgr8,

        /// <summary>
        /// Defines the bgr4 packed RGB 1:2:1 bitstream, 4bpp, (msb)1B 2G 1R(lsb), a byte contains two pixels, the first pixel in the byte is the one composed by the 4 msb bits.
        /// </summary>
        [Output]
        [BitStream]
        [NbCount(3)]
        [BitsPerPixel(4)]
        [Details("Packed RGB 1:2:1 bitstream, 4bpp, (msb)1B 2G 1R(lsb), a byte contains two pixels, the first pixel in the byte is the one composed by the 4 msb bits")]
        [Description("BGR4")]
        bgr4,

        /// <summary>
        /// Defines the bgr4_byte packed RGB 1:2:1, 8bpp, (msb)1B 2G 1R(lsb).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(4)]
        [Details("Packed RGB 1:2:1, 8bpp, (msb)1B 2G 1R(lsb)")]
        [Description("BGR4_BYTE")]
        bgr4_byte,

        /// <summary>
        /// Defines the rgb8 packed RGB 3:3:2, 8bpp, (msb)2R 3G 3B(lsb).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [Details("Packed RGB 3:3:2, 8bpp, (msb)2R 3G 3B(lsb)")]
        [Description("RGB8")]
        rgb8,

        /// <summary>
        /// Defines the rgb4 packed RGB 1:2:1 bitstream, 4bpp, (msb)1R 2G 1B(lsb), a byte contains two pixels, the first pixel in the byte is the one composed by the 4 msb bits.
        /// </summary>
        [Output]
        [BitStream]
        [NbCount(3)]
        [BitsPerPixel(4)]
        [Details("Packed RGB 1:2:1 bitstream, 4bpp, (msb)1R 2G 1B(lsb), a byte contains two pixels, the first pixel in the byte is the one composed by the 4 msb bits")]
        [Description("RGB4")]
        rgb4,

        /// <summary>
        /// Defines the rgb4_byte packed RGB 1:2:1, 8bpp, (msb)1R 2G 1B(lsb).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(4)]
        [Details("Packed RGB 1:2:1, 8bpp, (msb)1R 2G 1B(lsb)")]
        [Description("RGB4_BYTE")]
        rgb4_byte,

        /// <summary>
        /// Defines the nv12 planar YUV 4:2:0, 12bpp, 1 plane for Y and 1 plane for the UV components, which are interleaved (first byte U and the following byte V).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [Details("Planar YUV 4:2:0, 12bpp, 1 plane for Y and 1 plane for the UV components, which are interleaved (first byte U and the following byte V)")]
        [Description("NV12")]
        nv12,

        /// <summary>
        /// Defines the nv21 as above, but U and V bytes are swapped.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [Details("As above, but U and V bytes are swapped")]
        [Description("NV21")]
        nv21,

        /// <summary>
        /// Defines the argb packed ARGB 8:8:8:8, 32bpp, ARGBARGB....
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [Details("Packed ARGB 8:8:8:8, 32bpp, ARGBARGB...")]
        [Description("ARGB")]
        argb,

        /// <summary>
        /// Defines the rgba packed RGBA 8:8:8:8, 32bpp, RGBARGBA....
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [Details("Packed RGBA 8:8:8:8, 32bpp, RGBARGBA...")]
        [Description("RGBA")]
        rgba,

        /// <summary>
        /// Defines the abgr packed ABGR 8:8:8:8, 32bpp, ABGRABGR....
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [Details("Packed ABGR 8:8:8:8, 32bpp, ABGRABGR...")]
        [Description("ABGR")]
        abgr,

        /// <summary>
        /// Defines the bgra packed BGRA 8:8:8:8, 32bpp, BGRABGRA....
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [Details("Packed BGRA 8:8:8:8, 32bpp, BGRABGRA...")]
        [Description("BGRA")]
        bgra,

        /// <summary>
        /// Defines the gray16 Y , 16bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(16)]
        [Details("Y, 16bpp")]
        [Description("GRAY16")]
        gray16,

        /// <summary>
        /// Defines the yuv440p planar YUV 4:4:0 (1 Cr &amp; Cb sample per 1x2 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Planar YUV 4:4:0 (1 Cr & Cb sample per 1x2 Y samples)")]
        [Description("YUV440P")]
        yuv440p,

        /// <summary>
        /// Defines the yuvj440p planar YUV 4:4:0 full scale (JPEG), deprecated in favor of YUV440P and setting color_range.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Planar YUV 4:4:0 full scale (JPEG), deprecated in favor of YUV440P and setting color_range")]
        [Description("YUVJ440P")]
        yuvj440p,

        /// <summary>
        /// Defines the yuva420p planar YUV 4:2:0, 20bpp, (1 Cr &amp; Cb sample per 2x2 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(20)]
        [Details("Planar YUV 4:2:0, 20bpp, (1 Cr & Cb sample per 2x2 Y & A samples)")]
        [Description("YUVA420P")]
        yuva420p,

        /// <summary>
        /// Defines the rgb48 packed RGB 16:16:16, 48bpp, 16R, 16G, 16B.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [Details("Packed RGB 16:16:16, 48bpp, 16R, 16G, 16B")]
        [Description("RGB48")]
        rgb48,

        /// <summary>
        /// Defines the rgb565 packed RGB 5:6:5, 16bpp, (msb) 5R 6G 5B(lsb).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Packed RGB 5:6:5, 16bpp, (msb) 5R 6G 5B(lsb)")]
        [Description("RGB565")]
        rgb565,

        /// <summary>
        /// Defines the rgb555 packed RGB 5:5:5, 16bpp, (msb)1X 5R 5G 5B(lsb), X=unused/undefined.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(15)]
        [Details("Packed RGB 5:5:5, 16bpp, (msb)1X 5R 5G 5B(lsb), X=unused/undefined")]
        [Description("RGB555")]
        rgb555,

        /// <summary>
        /// Defines the bgr565 packed BGR 5:6:5, 16bpp, (msb) 5B 6G 5R(lsb).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Packed BGR 5:6:5, 16bpp, (msb) 5B 6G 5R(lsb)")]
        [Description("BGR565")]
        bgr565,

        /// <summary>
        /// Defines the bgr555 packed BGR 5:5:5, 16bpp, (msb)1X 5B 5G 5R(lsb), X=unused/undefined.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(15)]
        [Details("Packed BGR 5:5:5, 16bpp, (msb)1X 5B 5G 5R(lsb), X=unused/undefined")]
        [Description("BGR555")]
        bgr555,  ///< packed RGB 5:5:5, 16bpp, (msb)1X 5B 5G 5R(lsb), X=unused/undefined

        /// <summary>
        /// Defines the vaapi_moco HW acceleration through VA API at motion compensation entry-point, Picture.data[3] contains a vaapi_render_state struct which contains macroblocks as well as various fields extracted from hea.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW acceleration through VA API at motion compensation entry-point, Picture.data[3] contains a vaapi_render_state struct which contains macroblocks as well as various fields extracted from hea")]
        [Description("VAAPI_MOCO")]
        vaapi_moco,

        /// <summary>
        /// Defines the vaapi_idct HW acceleration through VA API at IDCT entry-point, Picture.data[3] contains a vaapi_render_state struct which contains fields extracted from headers.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW acceleration through VA API at IDCT entry-point, Picture.data[3] contains a vaapi_render_state struct which contains fields extracted from headers")]
        [Description("VAAPI_IDCT")]
        vaapi_idct,

        /// <summary>
        /// Defines the vaapi_vld HW decoding through VA API, Picture.data[3] contains a VASurfaceID.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW decoding through VA API, Picture.data[3] contains a VASurfaceID")]
        [Description("VAAPI_VLD")]
        vaapi_vld,

        /// <summary>
        /// Defines the yuv420p16 planar YUV 4:2:0, 24bpp, (1 Cr &amp; Cb sample per 2x2 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Planar YUV 4:2:0, 24bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        [Description("YUV420P16")]
        yuv420p16,

        /// <summary>
        /// Defines the yuv422p16 planar YUV 4:2:2, 32bpp, (1 Cr &amp; Cb sample per 2x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(32)]
        [Details("Planar YUV 4:2:2, 32bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        [Description("YUV422P16")]
        yuv422p16,

        /// <summary>
        /// Defines the yuv444p16 planar YUV 4:4:4, 48bpp, (1 Cr &amp; Cb sample per 1x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [Details("Planar YUV 4:4:4, 48bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        [Description("YUV444P16")]
        yuv444p16,

        /// <summary>
        /// Defines the dxva2_vld HW decoding through DXVA2, Picture.data[3] contains a LPDIRECT3DSURFACE9 pointer.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW decoding through DXVA2, Picture.data[3] contains a LPDIRECT3DSURFACE9 pointer")]
        [Description("DXVA2_VLD")]
        dxva2_vld,  ///< HW decoding through DXVA2, Picture.data[3] contains a LPDIRECT3DSURFACE9 pointer

        /// <summary>
        /// Defines the rgb444 packed RGB 4:4:4, 16bpp, (msb)4X 4R 4G 4B(lsb), X=unused/undefined.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [Details("Packed RGB 4:4:4, 16bpp, (msb)4X 4R 4G 4B(lsb), X=unused/undefined")]
        [Description("RGB444")]
        rgb444,

        /// <summary>
        /// Defines the bgr444 packed BGR 4:4:4, 16bpp, (msb)4X 4B 4G 4R(lsb), X=unused/undefined.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [Details("Packed BGR 4:4:4, 16bpp, (msb)4X 4B 4G 4R(lsb), X=unused/undefined")]
        [Description("BGR444")]
        bgr444,

        /// <summary>
        /// Defines the ya8 8 bits gray, 8 bits alpha.
        /// </summary>
        [Input]
        [Output]
        [NbCount(2)]
        [BitsPerPixel(16)]
        [Details("8 bits gray, 8 bits alpha")]
        [Description("YA8")]
        ya8,

        /// <summary>
        /// Defines the bgr48 packed RGB 16:16:16, 48bpp, 16B, 16G, 16R.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [Details("Packed RGB 16:16:16, 48bpp, 16B, 16G, 16R")]
        [Description("BGR48")]
        bgr48,

        /// <summary>
        /// Defines the yuv420p9 planar YUV 4:2:0, 13.5bpp, (1 Cr &amp; Cb sample per 2x2 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(13)]
        [Details("Planar YUV 4:2:0, 13.5bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        [Description("YUV420P9")]
        yuv420p9,

        /// <summary>
        /// Defines the yuv420p10 planar YUV 4:2:0, 15bpp, (1 Cr &amp; Cb sample per 2x2 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(15)]
        [Details("Planar YUV 4:2:0, 15bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        [Description("YUV420P10")]
        yuv420p10,

        /// <summary>
        /// Defines the yuv422p10 planar YUV 4:2:2, 20bpp, (1 Cr &amp; Cb sample per 2x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(20)]
        [Details("Planar YUV 4:2:2, 20bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        [Description("YUV422P10")]
        yuv422p10,

        /// <summary>
        /// Defines the yuv444p9 planar YUV 4:4:4, 27bpp, (1 Cr &amp; Cb sample per 1x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(27)]
        [Details("Planar YUV 4:4:4, 27bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        [Description("YUV444P9")]
        yuv444p9,

        /// <summary>
        /// Defines the yuv444p10 planar YUV 4:4:4, 30bpp, (1 Cr &amp; Cb sample per 1x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(30)]
        [Details("Planar YUV 4:4:4, 30bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        [Description("YUV444P10")]
        yuv444p10,

        /// <summary>
        /// Defines the yuv422p9 planar YUV 4:2:2, 18bpp, (1 Cr &amp; Cb sample per 2x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(18)]
        [Details("Planar YUV 4:2:2, 18bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        [Description("YUV422P9")]
        yuv422p9,

        /// <summary>
        /// Defines the gbrp planar GBR 4:4:4 24bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Planar GBR 4:4:4 24bpp")]
        [Description("GBRP")]
        gbrp,

        /// <summary>
        /// Defines the gbrp9 planar GBR 4:4:4 27bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(27)]
        [Details("Planar GBR 4:4:4 27bpp")]
        [Description("GBRP9")]
        gbrp9,

        /// <summary>
        /// Defines the gbrp10 planar GBR 4:4:4 30bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(30)]
        [Details("Planar GBR 4:4:4 30bpp")]
        [Description("GBRP10")]
        gbrp10,

        /// <summary>
        /// Defines the gbrp16 planar GBR 4:4:4 48bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(48)]
        [Details("Planar GBR 4:4:4 48bpp")]
        [Description("GBRP16")]
        gbrp16,

        /// <summary>
        /// Defines the yuva422p planar YUV 4:2:2 24bpp, (1 Cr &amp; Cb sample per 2x1 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(24)]
        [Details("Planar YUV 4:2:2 24bpp, (1 Cr & Cb sample per 2x1 Y & A samples)")]
        [Description("YUVA422P")]
        yuva422p,  ///< 24bpp

        /// <summary>
        /// Defines the yuva444p planar YUV 4:4:4 32bpp, (1 Cr &amp; Cb sample per 1x1 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [Details("Planar YUV 4:4:4 32bpp, (1 Cr & Cb sample per 1x1 Y & A samples)")]
        [Description("YUVA444P")]
        yuva444p,

        /// <summary>
        /// Defines the yuva420p9 planar YUV 4:2:0 22.5bpp, (1 Cr &amp; Cb sample per 2x2 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(22)]
        [Details("Planar YUV 4:2:0 22.5bpp, (1 Cr & Cb sample per 2x2 Y & A samples)")]
        [Description("YUVA420P9")]
        yuva420p9,  ///< YUV420P with 9 bits per pixel

        /// <summary>
        /// Defines the yuva422p9 planar YUV 4:2:2 27bpp, (1 Cr &amp; Cb sample per 2x1 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(27)]
        [Details("Planar YUV 4:2:2 27bpp, (1 Cr & Cb sample per 2x1 Y & A samples)")]
        [Description("YUVA422P9")]
        yuva422p9,  ///< YUV422P with 9 bits per pixel

        /// <summary>
        /// Defines the yuva444p9 planar YUV 4:4:4 36bpp, (1 Cr &amp; Cb sample per 1x1 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(36)]
        [Details("Planar YUV 4:4:4 36bpp, (1 Cr & Cb sample per 1x1 Y & A samples)")]
        [Description("YUVA444P9")]
        yuva444p9,  ///< YUV444P with 9 bits per pixel

        /// <summary>
        /// Defines the yuva420p10 planar YUV 4:2:0 25bpp, (1 Cr &amp; Cb sample per 2x2 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(25)]
        [Details("Planar YUV 4:2:0 25bpp, (1 Cr & Cb sample per 2x2 Y & A samples)")]
        [Description("YUVA420P10")]
        yuva420p10,  ///< YUV420P with 10 bits per pixel

        /// <summary>
        /// Defines the yuva422p10 planar YUV 4:2:2 30bpp, (1 Cr &amp; Cb sample per 2x1 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(30)]
        [Details("Planar YUV 4:2:2 30bpp, (1 Cr & Cb sample per 2x1 Y & A samples)")]
        [Description("YUVA422P10")]
        yuva422p10,  ///< YUV422P with 10 bits per pixel

        /// <summary>
        /// Defines the yuva444p10 planar YUV 4:4:4 40bpp, (1 Cr &amp; Cb sample per 1x1 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(40)]
        [Details("Planar YUV 4:4:4 40bpp, (1 Cr & Cb sample per 1x1 Y & A samples)")]
        [Description("YUVA444P10")]
        yuva444p10,  ///< YUV444P with 10 bits per pixel

        /// <summary>
        /// Defines the yuva420p16 planar YUV 4:2:0 40bpp, (1 Cr &amp; Cb sample per 2x2 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(40)]
        [Details("Planar YUV 4:2:0 40bpp, (1 Cr & Cb sample per 2x2 Y & A samples)")]
        [Description("YUVA420P16")]
        yuva420p16,  ///< YUV420P with 16 bits per pixel

        /// <summary>
        /// Defines the yuva422p16 planar YUV 4:2:2 48bpp, (1 Cr &amp; Cb sample per 2x1 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(48)]
        [Details("Planar YUV 4:2:2 48bpp, (1 Cr & Cb sample per 2x1 Y & A samples)")]
        [Description("YUVA422P16")]
        yuva422p16,  ///< YUV422P with 16 bits per pixel

        /// <summary>
        /// Defines the yuva444p16 planar YUV 4:4:4 64bpp, (1 Cr &amp; Cb sample per 1x1 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [Details("Planar YUV 4:4:4 64bpp, (1 Cr & Cb sample per 1x1 Y & A samples)")]
        [Description("YUVA444P16")]
        yuva444p16,  ///< YUV444P with 16 bits per pixel

        /// <summary>
        /// Defines the vdpau HW acceleration through VDPAU, Picture.data[3] contains a VdpVideoSurface.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW acceleration through VDPAU, Picture.data[3] contains a VdpVideoSurface")]
        [Description("VDPAU")]
        vdpau,

        /// <summary>
        /// Defines the xyz12 packed XYZ 4:4:4, 36 bpp, (msb) 12X, 12Y, 12Z (lsb).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(36)]
        [Details("Packed XYZ 4:4:4, 36 bpp, (msb) 12X, 12Y, 12Z (lsb)")]
        [Description("XYZ12")]
        xyz12,

        /// <summary>
        /// Defines the nv16 interleaved chroma YUV 4:2:2, 16bpp, (1 Cr &amp; Cb sample per 2x1 Y samples).
        /// </summary>
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Interleaved chroma YUV 4:2:2, 16bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        [Description("NV16")]
        nv16,

        /// <summary>
        /// Defines the nv20 interleaved chroma YUV 4:2:2, 20bpp, (1 Cr &amp; Cb sample per 2x1 Y samples).
        /// </summary>
        [NbCount(3)]
        [BitsPerPixel(20)]
        [Details("Interleaved chroma YUV 4:2:2, 20bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        [Description("NV20")]
        nv20,

        /// <summary>
        /// Defines the rgba64 packed RGBA 16:16:16:16, 64bpp, 16R, 16G, 16B, 16A.
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [Details("Packed RGBA 16:16:16:16, 64bpp, 16R, 16G, 16B, 16A")]
        [Description("RGBA64")]
        rgba64,

        /// <summary>
        /// Defines the bgra64 packed RGBA 16:16:16:16, 64bpp, 16B, 16G, 16R, 16A.
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [Details("Packed RGBA 16:16:16:16, 64bpp, 16B, 16G, 16R, 16A")]
        [Description("BGRA64")]
        bgra64,

        /// <summary>
        /// Defines the yvyu422 packed YUV 4:2:2, 16bpp, Y0 Cr Y1 Cb.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details("Packed YUV 4:2:2, 16bpp, Y0 Cr Y1 Cb")]
        [Description("YVYU422")]
        yvyu422,

        /// <summary>
        /// Defines the ya16 16 bits gray, 16 bits alpha.
        /// </summary>
        [Input]
        [NbCount(2)]
        [BitsPerPixel(32)]
        [Details("16 bits gray, 16 bits alpha")]
        [Description("YA16")]
        ya16,

        /// <summary>
        /// Defines the gbrap planar GBRA 4:4:4:4 32bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(32)]
        [Details("Planar GBRA 4:4:4:4 32bpp")]
        [Description("GBRAP")]
        gbrap,  ///< planar GBRA 4:4:4:4 32bpp

        /// <summary>
        /// Defines the gbrap16 planar GBRA 4:4:4:4 64bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [Details("Planar GBRA 4:4:4:4 64bpp")]
        [Description("GBRAP16")]
        gbrap16,

        /// <summary>
        /// Defines the qsv Intel QuickSync.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Intel QuickSync")]
        [Description("QSV")]
        qsv,

        /// <summary>
        /// Defines the mmal Multi-Media Abstraction Layer (MMAL).
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Multi-Media Abstraction Layer (MMAL)")]
        [Description("MMAL")]
        mmal,

        /// <summary>
        /// Defines the d3d11va_vld HW decoding through Direct3D11 via old API, Picture.data[3] contains a ID3D11VideoDecoderOutputView pointer.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("HW decoding through Direct3D11 via old API, Picture.data[3] contains a ID3D11VideoDecoderOutputView pointer")]
        [Description("D3D11VA_VLD")]
        d3d11va_vld,  ///< HW decoding through Direct3D11 via old API, Picture.data[3] contains a ID3D11VideoDecoderOutputView pointer.

        /// <summary>
        /// Defines the cuda Nvidia CUDA.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Nvidia CUDA")]
        [Description("CUDA")]
        cuda,

        /// <summary>
        /// Defines the _0rgb packed RGB 8:8:8, 32bpp, XRGBXRGB... X=unused/undefined.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Packed RGB 8:8:8, 32bpp, XRGBXRGB... X=unused/undefined")]
        [Description("0RGB")]
        _0rgb,  ///< packed RGB 8:8:8, 32bpp, XRGBXRGB...   X=unused/undefined

        /// <summary>
        /// Defines the rgb0 packed RGB 8:8:8, 32bpp, RGBXRGBX... X=unused/undefined.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Packed RGB 8:8:8, 32bpp, RGBXRGBX... X=unused/undefined")]
        [Description("RGB0")]
        rgb0,  ///< packed RGB 8:8:8, 32bpp, RGBXRGBX...   X=unused/undefined

        /// <summary>
        /// Defines the _0bgr packed BGR 8:8:8, 32bpp, XBGRXBGR... X=unused/undefined.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Packed BGR 8:8:8, 32bpp, XBGRXBGR... X=unused/undefined")]
        [Description("0BGR")]
        _0bgr,  ///< packed BGR 8:8:8, 32bpp, XBGRXBGR...   X=unused/undefined

        /// <summary>
        /// Defines the bgr0 packed BGR 8:8:8, 32bpp, BGRXBGRX... X=unused/undefined.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Packed BGR 8:8:8, 32bpp, BGRXBGRX... X=unused/undefined")]
        [Description("BGR0")]
        bgr0,  ///< packed BGR 8:8:8, 32bpp, BGRXBGRX...   X=unused/undefined

        /// <summary>
        /// Defines the yuv420p12 planar YUV 4:2:0,18bpp, (1 Cr &amp; Cb sample per 2x2 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(18)]
        [Details("Planar YUV 4:2:0,18bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        [Description("YUV420P12")]
        yuv420p12,

        /// <summary>
        /// Defines the yuv420p14 planar YUV 4:2:0,21bpp, (1 Cr &amp; Cb sample per 2x2 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(21)]
        [Details("Planar YUV 4:2:0,21bpp, (1 Cr & Cb sample per 2x2 Y samples)")]
        [Description("YUV420P14")]
        yuv420p14,

        /// <summary>
        /// Defines the yuv422p12 planar YUV 4:2:2,24bpp, (1 Cr &amp; Cb sample per 2x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Planar YUV 4:2:2,24bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        [Description("YUV422P12")]
        yuv422p12,

        /// <summary>
        /// Defines the yuv422p14 planar YUV 4:2:2,28bpp, (1 Cr &amp; Cb sample per 2x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(28)]
        [Details("Planar YUV 4:2:2,28bpp, (1 Cr & Cb sample per 2x1 Y samples)")]
        [Description("YUV422P14")]
        yuv422p14,

        /// <summary>
        /// Defines the yuv444p12 planar YUV 4:4:4,36bpp, (1 Cr &amp; Cb sample per 1x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(36)]
        [Details("Planar YUV 4:4:4,36bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        [Description("YUV444P12")]
        yuv444p12,

        /// <summary>
        /// Defines the yuv444p14 planar YUV 4:4:4,42bpp, (1 Cr &amp; Cb sample per 1x1 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(42)]
        [Details("Planar YUV 4:4:4,42bpp, (1 Cr & Cb sample per 1x1 Y samples)")]
        [Description("YUV444P14")]
        yuv444p14,

        /// <summary>
        /// Defines the gbrp12 planar GBR 4:4:4 36bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(36)]
        [Details("Planar GBR 4:4:4 36bpp")]
        [Description("GBRP12")]
        gbrp12,

        /// <summary>
        /// Defines the gbrp14 planar GBR 4:4:4 42bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(42)]
        [Details("Planar GBR 4:4:4 42bpp")]
        [Description("GBRP14")]
        gbrp14,

        /// <summary>
        /// Defines the yuvj411p planar YUV 4:1:1, 12bpp, (1 Cr &amp; Cb sample per 4x1 Y samples) full scale (JPEG), deprecated in favor of YUV411P and setting color_range.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(12)]
        [Details("Planar YUV 4:1:1, 12bpp, (1 Cr & Cb sample per 4x1 Y samples) full scale (JPEG), deprecated in favor of YUV411P and setting color_range")]
        [Description("YUVJ411P")]
        yuvj411p,

        // Bayer format BGGR8.
        /// <summary>
        /// Defines the bayer_bggr8 Bayer, BGBG..(odd line), GRGR..(even line), 8-bit samples */.
        /// </summary>
        [Input]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [Details(@"Bayer, BGBG..(odd line), GRGR..(even line), 8-bit samples */")]
        [Description("BAYER_BGGR8")]
        bayer_bggr8,

        // Bayer format RGGB8.
        /// <summary>
        /// Defines the bayer_rggb8 Bayer, RGRG..(odd line), GBGB..(even line), 8-bit samples */.
        /// </summary>
        [Input]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [Details(@"Bayer, RGRG..(odd line), GBGB..(even line), 8-bit samples */")]
        [Description("BAYER_RGGB8")]
        bayer_rggb8,

        // Bayer format GBRG8.
        /// <summary>
        /// Defines the bayer_gbrg8 Bayer, GBGB..(odd line), RGRG..(even line), 8-bit samples */.
        /// </summary>
        [Input]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [Details(@"Bayer, GBGB..(odd line), RGRG..(even line), 8-bit samples */")]
        [Description("BAYER_GBRG8")]
        bayer_gbrg8,

        // Bayer format GRBG8.
        /// <summary>
        /// Defines the bayer_grbg8 Bayer, GRGR..(odd line), BGBG..(even line), 8-bit samples */.
        /// </summary>
        [Input]
        [NbCount(3)]
        [BitsPerPixel(8)]
        [Details(@"Bayer, GRGR..(odd line), BGBG..(even line), 8-bit samples */")]
        [Description("BAYER_GRBG8")]
        bayer_grbg8,

        // Bayer format BGGR16.
        /// <summary>
        /// Defines the bayer_bggr16 Bayer, BGBG..(odd line), GRGR..(even line), 16-bit samples */.
        /// </summary>
        [Input]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details(@"Bayer, BGBG..(odd line), GRGR..(even line), 16-bit samples */")]
        [Description("BAYER_BGGR16")]
        bayer_bggr16,

        // Bayer format RGGB16.
        /// <summary>
        /// Defines the bayer_rggb16 Bayer, RGRG..(odd line), GBGB..(even line), 16-bit samples,.
        /// </summary>
        [Input]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details(@"Bayer, RGRG..(odd line), GBGB..(even line), 16-bit samples */")]
        [Description("BAYER_RGGB16")]
        bayer_rggb16,

        // Bayer format GBRG16.
        /// <summary>
        /// Defines the bayer_gbrg16 Bayer, GBGB..(odd line), RGRG..(even line), 16-bit samples */.
        /// </summary>
        [Input]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details(@"Bayer, GBGB..(odd line), RGRG..(even line), 16-bit samples */")]
        [Description("BAYER_GBRG16")]
        bayer_gbrg16,

        // Bayer format GRBG16.
        /// <summary>
        /// Defines the bayer_grbg16 Bayer, GRGR..(odd line), BGBG..(even line), 16-bit samples */.
        /// </summary>
        [Input]
        [NbCount(3)]
        [BitsPerPixel(16)]
        [Details(@"Bayer, GRGR..(odd line), BGBG..(even line), 16-bit samples */")]
        [Description("BAYER_GRBG16")]
        bayer_grbg16,

        /// <summary>
        /// Defines the xvmc XVideo Motion Acceleration via common packet passing.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("XVideo Motion Acceleration via common packet passing")]
        [Description("XVMC")]
        xvmc,

        /// <summary>
        /// Defines the yuv440p10 planar YUV 4:4:0,20bpp, (1 Cr &amp; Cb sample per 1x2 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(20)]
        [Details("Planar YUV 4:4:0,20bpp, (1 Cr & Cb sample per 1x2 Y samples)")]
        [Description("YUV440P10")]
        yuv440p10,

        /// <summary>
        /// Defines the yuv440p12 planar YUV 4:4:0,24bpp, (1 Cr &amp; Cb sample per 1x2 Y samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Planar YUV 4:4:0,24bpp, (1 Cr & Cb sample per 1x2 Y samples)")]
        [Description("YUV440P12")]
        yuv440p12,

        /// <summary>
        /// Defines the ayuv64 packed AYUV 4:4:4,64bpp (1 Cr &amp; Cb sample per 1x1 Y &amp; A samples).
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(64)]
        [Details("Packed AYUV 4:4:4,64bpp (1 Cr & Cb sample per 1x1 Y & A samples)")]
        [Description("AYUV64")]
        ayuv64,

        /// <summary>
        /// Defines the videotoolbox_vld Hardware decoding through Videotoolbox.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Hardware decoding through Videotoolbox")]
        [Description("VIDEOTOOLBOX")]
        videotoolbox_vld,  ///< hardware decoding through Videotoolbox

        /// <summary>
        /// Defines the p010 like NV12, with 10bpp per component, data in the high bits, zeros in the low bits.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(15)]
        [Details("Like NV12, with 10bpp per component, data in the high bits, zeros in the low bits")]
        [Description("P010")]
        p010,

        /// <summary>
        /// Defines the gbrap12 planar GBR 4:4:4:4 48bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(48)]
        [Details("Planar GBR 4:4:4:4 48bpp")]
        [Description("GBRAP12")]
        gbrap12,

        /// <summary>
        /// Defines the gbrap10 planar GBR 4:4:4:4 40bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(4)]
        [BitsPerPixel(40)]
        [Details("Planar GBR 4:4:4:4 40bpp")]
        [Description("GBRAP10")]
        gbrap10,

        /// <summary>
        /// Defines the mediacodec Hardware decoding through MediaCodec.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Hardware decoding through MediaCodec")]
        [Description("MEDIACODEC")]
        mediacodec,

        /// <summary>
        /// Defines the gray12 Y , 12bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(12)]
        [Details("Y, 12bpp")]
        [Description("GRAY12")]
        gray12,

        /// <summary>
        /// Defines the gray10 Y , 10bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(10)]
        [Details("Y, 10bpp")]
        [Description("GRAY10")]
        gray10,

        /// <summary>
        /// Defines the p016 like NV12, with 16bpp per component.
        /// </summary>
        [Input]
        [Output]
        [NbCount(3)]
        [BitsPerPixel(24)]
        [Details("Like NV12, with 16bpp per component")]
        [Description("P016")]
        p016,

        /// <summary>
        /// Defines the d3d11 Direct 3D, V11.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Direct 3D, V11")]
        [Description("D3D11")]
        d3d11,

        /// <summary>
        /// Defines the gray9 Y , 9bpp.
        /// </summary>
        [Input]
        [Output]
        [NbCount(1)]
        [BitsPerPixel(9)]
        [Details("Y, 9bpp")]
        [Description("GRAY9")]
        gray9,

        /// <summary>
        /// Defines the gbrpf32 IEEE-754 single precision planar GBR 4:4:4, 96bpp.
        /// </summary>
        [NbCount(3)]
        [BitsPerPixel(96)]
        [Details("IEEE-754 single precision planar GBR 4:4:4, 96bpp")]
        [Description("GBRPF32")]
        gbrpf32,

        /// <summary>
        /// Defines the gbrapf32 IEEE-754 single precision planar GBRA 4:4:4:4, 128bpp.
        /// </summary>
        [NbCount(4)]
        [BitsPerPixel(128)]
        [Details("IEEE-754 single precision planar GBRA 4:4:4:4, 128bpp")]
        [Description("GBRAPF32")]
        gbrapf32,

        /// <summary>
        /// Defines the Hardware drm_prime DRM-managed buffers exposed through PRIME buffer sharing.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("DRM-managed buffers exposed through PRIME buffer sharing")]
        [Description("DRM_PRIME")]
        drm_prime,

        /// <summary>
        /// Defines the opencl Hardware surfaces for OpenCL.
        /// </summary>
        [Hardware]
        [NbCount(0)]
        [BitsPerPixel(0)]
        [Details("Hardware surfaces for OpenCL")]
        [Description("OPENCL")]
        opencl,
    }
}
