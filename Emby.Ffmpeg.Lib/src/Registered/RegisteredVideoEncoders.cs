/*
 * Maps each ffmpeg video encoder key this library can create to the class that implements it. The
 * enum gives every key a fixed number from 1 to 109. A private static dictionary pairs each member
 * with a type from the VideoEncoders namespace. Callers hold an enum value and call
 * GetFeatureImplementationType on it, which looks the value up and returns the class or null;
 * nothing here creates an instance. Adding an encoder takes both a new member and a matching
 * dictionary entry, since a member without an entry resolves to null.
 */
using System;
using System.Collections.Generic;
using MediaBrowser.Model.Attributes;

namespace Emby.Ffmpeg.Lib
{
    /// <summary>
    /// The features of this library that FeatureFactory creates by name: one member per feature, named
    /// after its ffmpeg key (the key itself is the alias where it is no C# name). Generated from the
    /// feature classes' keys.
    /// </summary>
    public enum RegisteredVideoEncoders
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 names no member and has no entry;
        /// GetFeatureImplementationType returns null for it, as it does for any integer cast to
        /// this enum outside 1 to 109.
        /// </summary>
        amv = 1,

        /// <summary>
        /// The first eighteen members, amv through ppm, map to classes with descriptive names such
        /// as CineFormHdEncoder rather than classes named after the key. For these the key cannot
        /// be read off the type name, and the enum member is the only link between them.
        /// </summary>
        cfhd = 2,

        cljr = 3,

        dnxhd = 4,

        ffv1 = 5,

        ffvhuff = 6,

        fits = 7,

        h261 = 8,

        /// <summary>
        /// Values follow the listed order, not the alphabet: h263p gets 9 and h263 gets 10. Each
        /// number is written out, so moving a line leaves the numbers alone. Changing a number
        /// would make any value kept as an integer resolve to a different encoder.
        /// </summary>
        h263p = 9,

        h263 = 10,

        mjpeg = 11,

        pcx = 12,

        pfm = 13,

        pgm = 14,

        pgmyuv = 15,

        phm = 16,

        png = 17,

        ppm = 18,

        /// <summary>
        /// From rv20 on, each dictionary entry names a class spelled exactly like the key. rv20
        /// holds 19 while rv10 holds 85, so the numbers carry no grouping by codec family; code
        /// should compare members, not ranges of values.
        /// </summary>
        rv20 = 19,

        /// <summary>
        /// From a64multi = 20 to zmbv = 109 the members run in alphabetical order of key. Inserting
        /// a new key in its alphabetical place would mean renumbering every member after it.
        /// Appending it as 110 keeps all existing numbers.
        /// </summary>
        a64multi = 20,

        a64multi5 = 21,

        alias_pix = 22,

        apng = 23,

        asv1 = 24,

        asv2 = 25,

        avrp = 26,

        avui = 27,

        ayuv = 28,

        bitpacked = 29,

        bmp = 30,

        cinepak = 31,

        dpx = 32,

        dvvideo = 33,

        exr = 34,

        flashsv = 35,

        flashsv2 = 36,

        flv = 37,

        gif = 38,

        /// <summary>
        /// The lookup only returns a class. Nothing in this file checks that the hardware or
        /// library behind an encoder such as h264_amf, h264_qsv or h264_videotoolbox is present on
        /// the running host.
        /// </summary>
        h264_amf = 39,

        h264_mf = 40,

        h264_nvenc = 41,

        h264_qsv = 42,

        h264_videotoolbox = 43,

        hap = 44,

        hevc_amf = 45,

        hevc_mf = 46,

        hevc_nvenc = 47,

        hevc_qsv = 48,

        hevc_videotoolbox = 49,

        huffyuv = 50,

        jpeg2000 = 51,

        jpegls = 52,

        /// <summary>
        /// The ffmpeg key holds a hyphen, which a C# identifier cannot, so the member uses an
        /// underscore and the attribute carries the real key. Calling ToString on this member still
        /// gives the underscore form, libaom_av1, so code that needs the ffmpeg key has to read the
        /// alias.
        /// </summary>
        [Aliases("libaom-av1")]
        libaom_av1 = 53,

        libopenjpeg = 54,

        libtheora = 55,

        libvpx = 56,

        libx264 = 57,

        libx264rgb = 58,

        libxvid = 59,

        ljpeg = 60,

        magicyuv = 61,

        mjpeg_qsv = 62,

        mpeg1video = 63,

        mpeg2_qsv = 64,

        mpeg2video = 65,

        mpeg4 = 66,

        msmpeg4 = 67,

        msmpeg4v2 = 68,

        msvideo1 = 69,

        /// <summary>
        /// nvenc and nvenc_hevc are members of their own, apart from h264_nvenc and hevc_nvenc, and
        /// each has its own dictionary entry and class. Looking up one never yields the type of
        /// another.
        /// </summary>
        nvenc = 70,

        nvenc_hevc = 71,

        pam = 72,

        pbm = 73,

        prores = 74,

        prores_aw = 75,

        /// <summary>
        /// prores, prores_aw, prores_ks and prores_videotoolbox are four separate members mapped to
        /// four separate classes; choosing among them is left to the caller.
        /// </summary>
        prores_ks = 76,

        prores_videotoolbox = 77,

        qoi = 78,

        qtrle = 79,

        r10k = 80,

        r210 = 81,

        rawvideo = 82,

        roqvideo = 83,

        rpza = 84,

        rv10 = 85,

        sgi = 86,

        smc = 87,

        snow = 88,

        sunrast = 89,

        svq1 = 90,

        targa = 91,

        tiff = 92,

        utvideo = 93,

        v210 = 94,

        v308 = 95,

        v408 = 96,

        v410 = 97,

        vbn = 98,

        vc2 = 99,

        vp9_qsv = 100,

        wmv1 = 101,

        wrapped_avframe = 102,

        xbm = 103,

        xface = 104,

        xwd = 105,

        y41p = 106,

        yuv4 = 107,

        zlib = 108,

        /// <summary>
        /// This member holds the last and highest value. The dictionary below has one entry for
        /// each of the 109 members, so every named member resolves to a non-null class.
        /// </summary>
        zmbv = 109,
    }

    /// <summary>
    /// Holds the only reader of the type table. Because the table is private, callers reach it
    /// solely through the GetFeatureImplementationType extension method on an enum value, for
    /// example RegisteredVideoEncoders.libx264.GetFeatureImplementationType().
    /// </summary>
    public static class RegisteredVideoEncodersExtensions
    {
        /// <summary>
        /// Built once when the class is first used and only read afterwards. Each key is set
        /// through the indexer form of the collection initializer, which overwrites a repeated key
        /// instead of throwing, so a duplicated line would silently keep the later type. typeof
        /// makes compilation fail if a listed class does not exist. Tracing one entry: amv maps to
        /// typeof(AmvVideoEncoder), so GetFeatureImplementationType(amv) returns that type, while a
        /// value such as (RegisteredVideoEncoders)200 finds no entry and returns null.
        /// </summary>
        private static readonly Dictionary<RegisteredVideoEncoders, Type> Types = new Dictionary<RegisteredVideoEncoders, Type>
        {
            [RegisteredVideoEncoders.amv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.AmvVideoEncoder),
            [RegisteredVideoEncoders.cfhd] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.CineFormHdEncoder),
            [RegisteredVideoEncoders.cljr] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.CirrusLogicAccuPakEncoder),
            [RegisteredVideoEncoders.dnxhd] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.DnxhdEncoder),
            [RegisteredVideoEncoders.ffv1] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.Ffv1VideoEncoder),
            [RegisteredVideoEncoders.ffvhuff] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.FfvhuffVideoEncoder),
            [RegisteredVideoEncoders.fits] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.FitsEncoder),
            [RegisteredVideoEncoders.h261] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.H261Encoder),
            [RegisteredVideoEncoders.h263p] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.H263PlusEncoder),
            [RegisteredVideoEncoders.h263] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.H263VideoEncoder),
            [RegisteredVideoEncoders.mjpeg] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.MjpegEncoder),
            [RegisteredVideoEncoders.pcx] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.PcxEncoder),
            [RegisteredVideoEncoders.pfm] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.PfmEncoder),
            [RegisteredVideoEncoders.pgm] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.PgmEncoder),
            [RegisteredVideoEncoders.pgmyuv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.PgmYuvEncoder),
            [RegisteredVideoEncoders.phm] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.PhmEncoder),
            [RegisteredVideoEncoders.png] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.PngEncoder),
            [RegisteredVideoEncoders.ppm] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.PpmEncoder),
            [RegisteredVideoEncoders.rv20] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.rv20),
            [RegisteredVideoEncoders.a64multi] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.a64multi),
            [RegisteredVideoEncoders.a64multi5] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.a64multi5),
            [RegisteredVideoEncoders.alias_pix] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.alias_pix),
            [RegisteredVideoEncoders.apng] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.apng),
            [RegisteredVideoEncoders.asv1] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.asv1),
            [RegisteredVideoEncoders.asv2] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.asv2),
            [RegisteredVideoEncoders.avrp] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.avrp),
            [RegisteredVideoEncoders.avui] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.avui),
            [RegisteredVideoEncoders.ayuv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.ayuv),
            [RegisteredVideoEncoders.bitpacked] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.bitpacked),
            [RegisteredVideoEncoders.bmp] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.bmp),
            [RegisteredVideoEncoders.cinepak] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.cinepak),
            [RegisteredVideoEncoders.dpx] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.dpx),
            [RegisteredVideoEncoders.dvvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.dvvideo),
            [RegisteredVideoEncoders.exr] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.exr),
            [RegisteredVideoEncoders.flashsv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.flashsv),
            [RegisteredVideoEncoders.flashsv2] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.flashsv2),
            [RegisteredVideoEncoders.flv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.flv),
            [RegisteredVideoEncoders.gif] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.gif),
            [RegisteredVideoEncoders.h264_amf] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h264_amf),
            [RegisteredVideoEncoders.h264_mf] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h264_mf),
            [RegisteredVideoEncoders.h264_nvenc] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h264_nvenc),
            [RegisteredVideoEncoders.h264_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h264_qsv),
            [RegisteredVideoEncoders.h264_videotoolbox] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h264_videotoolbox),
            [RegisteredVideoEncoders.hap] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.hap),
            [RegisteredVideoEncoders.hevc_amf] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.hevc_amf),
            [RegisteredVideoEncoders.hevc_mf] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.hevc_mf),
            [RegisteredVideoEncoders.hevc_nvenc] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.hevc_nvenc),
            [RegisteredVideoEncoders.hevc_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.hevc_qsv),
            [RegisteredVideoEncoders.hevc_videotoolbox] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.hevc_videotoolbox),
            [RegisteredVideoEncoders.huffyuv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.huffyuv),
            [RegisteredVideoEncoders.jpeg2000] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.jpeg2000),
            [RegisteredVideoEncoders.jpegls] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.jpegls),
            [RegisteredVideoEncoders.libaom_av1] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.libaom_av1),
            [RegisteredVideoEncoders.libopenjpeg] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.libopenjpeg),
            [RegisteredVideoEncoders.libtheora] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.libtheora),
            [RegisteredVideoEncoders.libvpx] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.libvpx),
            [RegisteredVideoEncoders.libx264] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.libx264),
            [RegisteredVideoEncoders.libx264rgb] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.libx264rgb),
            [RegisteredVideoEncoders.libxvid] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.libxvid),
            [RegisteredVideoEncoders.ljpeg] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.ljpeg),
            [RegisteredVideoEncoders.magicyuv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.magicyuv),
            [RegisteredVideoEncoders.mjpeg_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.mjpeg_qsv),
            [RegisteredVideoEncoders.mpeg1video] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.mpeg1video),
            [RegisteredVideoEncoders.mpeg2_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.mpeg2_qsv),
            [RegisteredVideoEncoders.mpeg2video] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.mpeg2video),
            [RegisteredVideoEncoders.mpeg4] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.mpeg4),
            [RegisteredVideoEncoders.msmpeg4] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.msmpeg4),
            [RegisteredVideoEncoders.msmpeg4v2] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.msmpeg4v2),
            [RegisteredVideoEncoders.msvideo1] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.msvideo1),
            [RegisteredVideoEncoders.nvenc] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.nvenc),
            [RegisteredVideoEncoders.nvenc_hevc] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.nvenc_hevc),
            [RegisteredVideoEncoders.pam] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.pam),
            [RegisteredVideoEncoders.pbm] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.pbm),
            [RegisteredVideoEncoders.prores] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.prores),
            [RegisteredVideoEncoders.prores_aw] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.prores_aw),
            [RegisteredVideoEncoders.prores_ks] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.prores_ks),
            [RegisteredVideoEncoders.prores_videotoolbox] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.prores_videotoolbox),
            [RegisteredVideoEncoders.qoi] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.qoi),
            [RegisteredVideoEncoders.qtrle] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.qtrle),
            [RegisteredVideoEncoders.r10k] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.r10k),
            [RegisteredVideoEncoders.r210] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.r210),
            [RegisteredVideoEncoders.rawvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.rawvideo),
            [RegisteredVideoEncoders.roqvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.roqvideo),
            [RegisteredVideoEncoders.rpza] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.rpza),
            [RegisteredVideoEncoders.rv10] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.rv10),
            [RegisteredVideoEncoders.sgi] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.sgi),
            [RegisteredVideoEncoders.smc] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.smc),
            [RegisteredVideoEncoders.snow] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.snow),
            [RegisteredVideoEncoders.sunrast] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.sunrast),
            [RegisteredVideoEncoders.svq1] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.svq1),
            [RegisteredVideoEncoders.targa] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.targa),
            [RegisteredVideoEncoders.tiff] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.tiff),
            [RegisteredVideoEncoders.utvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.utvideo),
            [RegisteredVideoEncoders.v210] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.v210),
            [RegisteredVideoEncoders.v308] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.v308),
            [RegisteredVideoEncoders.v408] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.v408),
            [RegisteredVideoEncoders.v410] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.v410),
            [RegisteredVideoEncoders.vbn] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.vbn),
            [RegisteredVideoEncoders.vc2] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.vc2),
            [RegisteredVideoEncoders.vp9_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.vp9_qsv),
            [RegisteredVideoEncoders.wmv1] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.wmv1),
            [RegisteredVideoEncoders.wrapped_avframe] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.wrapped_avframe),
            [RegisteredVideoEncoders.xbm] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.xbm),
            [RegisteredVideoEncoders.xface] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.xface),
            [RegisteredVideoEncoders.xwd] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.xwd),
            [RegisteredVideoEncoders.y41p] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.y41p),
            [RegisteredVideoEncoders.yuv4] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.yuv4),
            [RegisteredVideoEncoders.zlib] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.zlib),
            [RegisteredVideoEncoders.zmbv] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.zmbv),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredVideoEncoders value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
