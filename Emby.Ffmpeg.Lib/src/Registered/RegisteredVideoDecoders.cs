/*
 * Maps each video decoder key in this library to the class that implements it. The enum gives
 * every key a fixed number from 1 to 263. Keys that cannot be C# names keep their real spelling in
 * an Aliases attribute. RegisteredVideoDecodersExtensions holds one static dictionary from each
 * member to a Type in the Emby.Ffmpeg.Lib.VideoDecoders namespace. GetFeatureImplementationType
 * reads that dictionary with TryGetValue and returns null when the value has no entry. The
 * dictionary is not written after it is built, so lookups share no changing state and need no call
 * order.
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
    public enum RegisteredVideoDecoders
    {
        /// <summary>
        /// Numbering starts at 1, so 0, the default value of any field of this enum, names no
        /// decoder, and GetFeatureImplementationType returns null for it. Values 1 to 54 follow the
        /// case-insensitive order of the mapped class names (AjaKonaRgb10Decoder,
        /// AmuseGraphicsMovieDecoder, AmvVideoDecoder and so on), not the order of the keys, which
        /// is why r10k comes first and agm second.
        /// </summary>
        r10k = 1,

        agm = 2,

        /// <summary>
        /// amv maps to AmvVideoDecoder; in this first block the member name gives the key, while
        /// the class name can differ from it, so the dictionary below is the only place that joins
        /// the two.
        /// </summary>
        amv = 3,

        apng = 4,

        /// <summary>
        /// aic maps to AppleIntermediateCodecDecoder, which sorts after AnimatedPngDecoder, so aic
        /// follows apng here even though the keys alone would order them the other way.
        /// </summary>
        aic = 5,

        argo = 6,

        ansi = 7,

        asv1 = 8,

        asv2 = 9,

        /// <summary>
        /// aura (10) and aura2 (56) are separate members: aura maps to AuravisionAuraDecoder in the
        /// class-ordered block, aura2 to a class named aura2 in the key-ordered block, so neither
        /// number can be worked out from the other.
        /// </summary>
        aura = 10,

        aasc = 11,

        anm = 12,

        sga = 13,

        /// <summary>
        /// From flashsv2 through h263p (14 to 28), every class except GryphonAnimCompressorDecoder
        /// at 24 has the key as its name; they land in this block because it is sorted by class
        /// name, and flashsv2 sorts between DigitalPicturesSgaDecoder and
        /// GryphonAnimCompressorDecoder. flashsv, by contrast, is member 109 in the later block.
        /// </summary>
        flashsv2 = 14,

        flic = 15,

        flv = 16,

        fmvc = 17,

        fraps = 18,

        frwu = 19,

        g2m = 20,

        gdv = 21,

        gem = 22,

        gif = 23,

        /// <summary>
        /// arbc keeps its place at 24 because its class, GryphonAnimCompressorDecoder, sorts
        /// between gif and h261; the key itself would sort near the start.
        /// </summary>
        arbc = 24,

        h261 = 25,

        /// <summary>
        /// h263, h263i and h263p are three keys with three classes of the same names; a caller gets
        /// whichever class belongs to the member it passes, and nothing in this file chooses
        /// between them.
        /// </summary>
        h263 = 26,

        h263i = 27,

        h263p = 28,

        /// <summary>
        /// roqvideo maps to IdRoqVideoDecoder, so a search of the decoders for the key text finds
        /// the member here but not the class; the dictionary entry is the link.
        /// </summary>
        roqvideo = 29,

        lscr = 30,

        /// <summary>
        /// libvpx and libvpx_vp9 are two members mapped to LibVpxDecoder and LibVpxVp9Decoder; only
        /// the second needs an alias, because only its key contains a hyphen.
        /// </summary>
        libvpx = 31,

        /// <summary>
        /// A hyphen cannot appear in a C# identifier, so the member is spelled libvpx_vp9 and the
        /// attribute keeps the key libvpx-vp9; the member name and the key differ in exactly that
        /// one character.
        /// </summary>
        [Aliases("libvpx-vp9")]
        libvpx_vp9 = 32,

        loco = 33,

        sanm = 34,

        m101 = 35,

        mjpeg = 36,

        /// <summary>
        /// An identifier cannot start with a digit, so the key 4xm becomes the member _4xm; the
        /// leading underscore is only in the C# name and the alias holds the key without it. The
        /// class it maps to is MovieFourXDecoder.
        /// </summary>
        [Aliases("4xm")]
        _4xm = 37,

        /// <summary>
        /// av1 maps to OpenMediaAv1Decoder; av1_cuvid, av1_qsv, libaom_av1 and libdav1d are other
        /// members with their own classes, and the enum only names them, it never picks one.
        /// </summary>
        av1 = 38,

        mdec = 39,

        /// <summary>
        /// Same leading-digit rule as _4xm: the member is _8bps, the alias 8bps, and the class
        /// QuickTime8BpsDecoder.
        /// </summary>
        [Aliases("8bps")]
        _8bps = 40,

        rpza = 41,

        /// <summary>
        /// rv10 to rv40 map to RealVideo1Decoder through RealVideo4Decoder; their values 42 to 45
        /// follow those class names in order.
        /// </summary>
        rv10 = 42,

        rv20 = 43,

        rv30 = 44,

        rv40 = 45,

        rasc = 46,

        rl2 = 47,

        rscc = 48,

        scpr = 49,

        /// <summary>
        /// The alias keeps the leading zeros of the key 012v; the member _012v maps to
        /// Uncompressed422TenBitDecoder, and its value 50 comes from that class name sorting after
        /// ScreenPressorDecoder.
        /// </summary>
        [Aliases("012v")]
        _012v = 50,

        /// <summary>
        /// r210 (51) and r10k (1) map to different classes, UncompressedRgb10Decoder and
        /// AjaKonaRgb10Decoder; their values are far apart because the class names sort far apart.
        /// </summary>
        r210 = 51,

        yuv4 = 52,

        zlib = 53,

        /// <summary>
        /// ZmbvDecoder ends the block sorted by class name. From 55 on, members run in alphabetical
        /// order of the key, and each maps to a class that carries the key as its name.
        /// </summary>
        zmbv = 54,

        /// <summary>
        /// alias_pix has no Aliases attribute despite its underscore: underscores are legal in C#
        /// names, so here the member name is the key as it stands. The same holds for every other
        /// unaliased member with an underscore, such as bmv_video, hq_hqa and targa_y216.
        /// </summary>
        alias_pix = 55,

        aura2 = 56,

        /// <summary>
        /// av1_cuvid and av1_qsv sort after aura2 because the second block is alphabetical by key;
        /// their class names equal the keys.
        /// </summary>
        av1_cuvid = 57,

        av1_qsv = 58,

        avrn = 59,

        avrp = 60,

        avs = 61,

        avui = 62,

        ayuv = 63,

        bethsoftvid = 64,

        bfi = 65,

        binkvideo = 66,

        bintext = 67,

        bitpacked = 68,

        bmp = 69,

        /// <summary>
        /// bmv_video is one of the keys spelled with an underscore that needs no alias; its class
        /// is also named bmv_video.
        /// </summary>
        bmv_video = 70,

        brender_pix = 71,

        c93 = 72,

        camstudio = 73,

        camtasia = 74,

        cavs = 75,

        cdgraphics = 76,

        cdtoons = 77,

        cdxl = 78,

        cfhd = 79,

        cinepak = 80,

        clearvideo = 81,

        cljr = 82,

        cllc = 83,

        cpia = 84,

        cri = 85,

        cyuv = 86,

        dds = 87,

        dfa = 88,

        dirac = 89,

        /// <summary>
        /// Each value in this block is written out explicitly, so moving a line does not change its
        /// number; adding a member means choosing a value not yet used, since enum values in C# may
        /// repeat without any compile error.
        /// </summary>
        dnxhd = 90,

        dpx = 91,

        dsicinvideo = 92,

        dvvideo = 93,

        dxa = 94,

        dxtory = 95,

        dxv = 96,

        eacmv = 97,

        eamad = 98,

        eatgq = 99,

        eatgv = 100,

        eatqi = 101,

        escape124 = 102,

        escape130 = 103,

        exr = 104,

        ffv1 = 105,

        ffvhuff = 106,

        fic = 107,

        fits = 108,

        /// <summary>
        /// flashsv is 109 here, while flashsv2 is 14 in the class-ordered block; the two are not
        /// adjacent, and a new neighbouring key must not assume they are.
        /// </summary>
        flashsv = 109,

        /// <summary>
        /// h264, h264_cuvid and h264_qsv are three members with three classes; which one
        /// GetFeatureImplementationType returns depends only on the member passed in.
        /// </summary>
        h264 = 110,

        h264_cuvid = 111,

        h264_qsv = 112,

        hap = 113,

        /// <summary>
        /// hevc, hevc_cuvid and hevc_qsv follow the same pattern as the h264 members, one class per
        /// key, ordered so the underscore forms come right after the plain key.
        /// </summary>
        hevc = 114,

        hevc_cuvid = 115,

        hevc_qsv = 116,

        hnm4video = 117,

        hq_hqa = 118,

        hqx = 119,

        huffyuv = 120,

        hymt = 121,

        idcinvideo = 122,

        idf = 123,

        iff = 124,

        imm4 = 125,

        imm5 = 126,

        indeo2 = 127,

        indeo3 = 128,

        indeo4 = 129,

        indeo5 = 130,

        interplayvideo = 131,

        ipu = 132,

        jpeg2000 = 133,

        jpegls = 134,

        jv = 135,

        kgv1 = 136,

        kmvc = 137,

        lagarith = 138,

        /// <summary>
        /// As with libvpx-vp9, the hyphen in libaom-av1 forces the underscore spelling. This is the
        /// last aliased member; five members in all carry an Aliases attribute: libvpx_vp9, _4xm,
        /// _8bps, _012v and libaom_av1.
        /// </summary>
        [Aliases("libaom-av1")]
        libaom_av1 = 139,

        /// <summary>
        /// libdav1d follows libaom_av1 alphabetically and maps to a class of its own name; it
        /// shares nothing with the av1 member at 38 beyond the namespace.
        /// </summary>
        libdav1d = 140,

        libopenjpeg = 141,

        magicyuv = 142,

        mimic = 143,

        /// <summary>
        /// mjpeg_cuvid and mjpeg_qsv belong to the key-ordered block, while mjpeg itself is 36 in
        /// the class-ordered block, mapped to MjpegDecoder.
        /// </summary>
        mjpeg_cuvid = 144,

        mjpeg_qsv = 145,

        mjpegb = 146,

        mmvideo = 147,

        mobiclip = 148,

        motionpixels = 149,

        mpeg1_cuvid = 150,

        /// <summary>
        /// mpeg1_cuvid (150) comes before mpeg1video (151) because '_' sorts before 'v' in ordinal
        /// order; the same rule places mpeg2_cuvid and mpeg2_qsv before mpeg2video.
        /// </summary>
        mpeg1video = 151,

        mpeg2_cuvid = 152,

        mpeg2_qsv = 153,

        mpeg2video = 154,

        mpeg4 = 155,

        mpeg4_cuvid = 156,

        /// <summary>
        /// mpegvideo is a key of its own, separate from mpeg1video and mpeg2video, with its own
        /// class; it sorts after mpeg4_cuvid because '4' comes before 'v'.
        /// </summary>
        mpegvideo = 157,

        msa1 = 158,

        mscc = 159,

        msmpeg4 = 160,

        msmpeg4v1 = 161,

        msmpeg4v2 = 162,

        msp2 = 163,

        msrle = 164,

        mss1 = 165,

        mss2 = 166,

        msvideo1 = 167,

        mszh = 168,

        mts2 = 169,

        mv30 = 170,

        mvc1 = 171,

        mvc2 = 172,

        mvdv = 173,

        mvha = 174,

        mwsc = 175,

        mxpeg = 176,

        notchlc = 177,

        nuv = 178,

        paf_video = 179,

        pam = 180,

        pbm = 181,

        pcx = 182,

        pfm = 183,

        pgm = 184,

        pgmyuv = 185,

        pgx = 186,

        phm = 187,

        photocd = 188,

        pictor = 189,

        pixlet = 190,

        png = 191,

        ppm = 192,

        prores = 193,

        prosumer = 194,

        psd = 195,

        ptx = 196,

        qdraw = 197,

        qoi = 198,

        qpeg = 199,

        qtrle = 200,

        rawvideo = 201,

        screenpresso = 202,

        sgi = 203,

        sgirle = 204,

        sheervideo = 205,

        simbiosis_imx = 206,

        smackvid = 207,

        smc = 208,

        smvjpeg = 209,

        snow = 210,

        sp5x = 211,

        speedhq = 212,

        srgc = 213,

        sunrast = 214,

        svq1 = 215,

        svq3 = 216,

        targa = 217,

        /// <summary>
        /// targa_y216 is its own member with its own class, not an option of targa; the two sit
        /// next to each other only because of alphabetical order.
        /// </summary>
        targa_y216 = 218,

        tdsc = 219,

        theora = 220,

        thp = 221,

        tiertexseqvideo = 222,

        tiff = 223,

        tmv = 224,

        truemotion1 = 225,

        truemotion2 = 226,

        truemotion2rt = 227,

        tscc2 = 228,

        txd = 229,

        ultimotion = 230,

        utvideo = 231,

        v210 = 232,

        v210x = 233,

        v308 = 234,

        v408 = 235,

        v410 = 236,

        vb = 237,

        vble = 238,

        vbn = 239,

        vc1 = 240,

        /// <summary>
        /// vc1_cuvid and vc1_qsv come before vc1image because '_' sorts before 'i' in ordinal
        /// order; each maps to a class of the same name.
        /// </summary>
        vc1_cuvid = 241,

        vc1_qsv = 242,

        vc1image = 243,

        vcr1 = 244,

        vmdvideo = 245,

        vmnc = 246,

        vp3 = 247,

        vp4 = 248,

        vp5 = 249,

        vp6 = 250,

        vp6a = 251,

        vp6f = 252,

        vp7 = 253,

        vp8 = 254,

        vp8_cuvid = 255,

        vp8_qsv = 256,

        /// <summary>
        /// vp9 maps to the class vp9; the libvpx_vp9 member at 32 is a different key mapped to
        /// LibVpxVp9Decoder, and vp9_cuvid and vp9_qsv are two more.
        /// </summary>
        vp9 = 257,

        vp9_cuvid = 258,

        vp9_qsv = 259,

        vqavideo = 260,

        wcmv = 261,

        webp = 262,

        /// <summary>
        /// This is the highest value. Values 1 to 263 are all used and each member has an entry
        /// below, so GetFeatureImplementationType returns null only for numbers outside that range,
        /// such as 0 or the value 264 cast to this enum.
        /// </summary>
        zerocodec = 263,
    }

    /// <summary>
    /// Lets callers write value.GetFeatureImplementationType() on any member. The lookup returns a
    /// Type and never creates an instance, so building the decoder is left to whoever receives the
    /// Type; that caller must check for null first.
    /// </summary>
    public static class RegisteredVideoDecodersExtensions
    {
        /// <summary>
        /// Built once by the static initializer and only read afterwards; Dictionary supports many
        /// readers at the same time while nothing writes to it. The [key] = type form overwrites
        /// instead of throwing, so a key listed twice, or two members given the same number, would
        /// silently keep only the later type. Each typeof is checked at compile time, so renaming
        /// or removing a class in VideoDecoders breaks the build here until its entry is changed.
        /// </summary>
        private static readonly Dictionary<RegisteredVideoDecoders, Type> Types = new Dictionary<RegisteredVideoDecoders, Type>
        {
            [RegisteredVideoDecoders.r10k] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AjaKonaRgb10Decoder),
            [RegisteredVideoDecoders.agm] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AmuseGraphicsMovieDecoder),
            [RegisteredVideoDecoders.amv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AmvVideoDecoder),
            [RegisteredVideoDecoders.apng] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AnimatedPngDecoder),
            [RegisteredVideoDecoders.aic] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AppleIntermediateCodecDecoder),
            [RegisteredVideoDecoders.argo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ArgonautGamesVideoDecoder),
            [RegisteredVideoDecoders.ansi] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AsciiAnsiArtDecoder),
            [RegisteredVideoDecoders.asv1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AsusV1Decoder),
            [RegisteredVideoDecoders.asv2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AsusV2Decoder),
            [RegisteredVideoDecoders.aura] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AuravisionAuraDecoder),
            [RegisteredVideoDecoders.aasc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.AutodeskRleDecoder),
            [RegisteredVideoDecoders.anm] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.DeluxePaintAnimationDecoder),
            [RegisteredVideoDecoders.sga] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.DigitalPicturesSgaDecoder),
            [RegisteredVideoDecoders.flashsv2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.flashsv2),
            [RegisteredVideoDecoders.flic] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.flic),
            [RegisteredVideoDecoders.flv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.flv),
            [RegisteredVideoDecoders.fmvc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.fmvc),
            [RegisteredVideoDecoders.fraps] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.fraps),
            [RegisteredVideoDecoders.frwu] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.frwu),
            [RegisteredVideoDecoders.g2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.g2m),
            [RegisteredVideoDecoders.gdv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.gdv),
            [RegisteredVideoDecoders.gem] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.gem),
            [RegisteredVideoDecoders.gif] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.gif),
            [RegisteredVideoDecoders.arbc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.GryphonAnimCompressorDecoder),
            [RegisteredVideoDecoders.h261] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h261),
            [RegisteredVideoDecoders.h263] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h263),
            [RegisteredVideoDecoders.h263i] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h263i),
            [RegisteredVideoDecoders.h263p] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h263p),
            [RegisteredVideoDecoders.roqvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.IdRoqVideoDecoder),
            [RegisteredVideoDecoders.lscr] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.LeadScreenCaptureDecoder),
            [RegisteredVideoDecoders.libvpx] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.LibVpxDecoder),
            [RegisteredVideoDecoders.libvpx_vp9] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.LibVpxVp9Decoder),
            [RegisteredVideoDecoders.loco] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.LocoDecoder),
            [RegisteredVideoDecoders.sanm] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.LucasArtsSanmDecoder),
            [RegisteredVideoDecoders.m101] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.MatroxUncompressedSdDecoder),
            [RegisteredVideoDecoders.mjpeg] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.MjpegDecoder),
            [RegisteredVideoDecoders._4xm] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.MovieFourXDecoder),
            [RegisteredVideoDecoders.av1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.OpenMediaAv1Decoder),
            [RegisteredVideoDecoders.mdec] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.PlayStationMdecDecoder),
            [RegisteredVideoDecoders._8bps] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.QuickTime8BpsDecoder),
            [RegisteredVideoDecoders.rpza] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.QuickTimeRpzaDecoder),
            [RegisteredVideoDecoders.rv10] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.RealVideo1Decoder),
            [RegisteredVideoDecoders.rv20] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.RealVideo2Decoder),
            [RegisteredVideoDecoders.rv30] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.RealVideo3Decoder),
            [RegisteredVideoDecoders.rv40] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.RealVideo4Decoder),
            [RegisteredVideoDecoders.rasc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.RemotelyAnywhereCaptureDecoder),
            [RegisteredVideoDecoders.rl2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.Rl2VideoDecoder),
            [RegisteredVideoDecoders.rscc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.RsupportScreenCaptureDecoder),
            [RegisteredVideoDecoders.scpr] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ScreenPressorDecoder),
            [RegisteredVideoDecoders._012v] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.Uncompressed422TenBitDecoder),
            [RegisteredVideoDecoders.r210] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.UncompressedRgb10Decoder),
            [RegisteredVideoDecoders.yuv4] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.Yuv4Decoder),
            [RegisteredVideoDecoders.zlib] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ZlibDecoder),
            [RegisteredVideoDecoders.zmbv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ZmbvDecoder),
            [RegisteredVideoDecoders.alias_pix] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.alias_pix),
            [RegisteredVideoDecoders.aura2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.aura2),
            [RegisteredVideoDecoders.av1_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.av1_cuvid),
            [RegisteredVideoDecoders.av1_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.av1_qsv),
            [RegisteredVideoDecoders.avrn] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.avrn),
            [RegisteredVideoDecoders.avrp] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.avrp),
            [RegisteredVideoDecoders.avs] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.avs),
            [RegisteredVideoDecoders.avui] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.avui),
            [RegisteredVideoDecoders.ayuv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ayuv),
            [RegisteredVideoDecoders.bethsoftvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.bethsoftvid),
            [RegisteredVideoDecoders.bfi] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.bfi),
            [RegisteredVideoDecoders.binkvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.binkvideo),
            [RegisteredVideoDecoders.bintext] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.bintext),
            [RegisteredVideoDecoders.bitpacked] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.bitpacked),
            [RegisteredVideoDecoders.bmp] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.bmp),
            [RegisteredVideoDecoders.bmv_video] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.bmv_video),
            [RegisteredVideoDecoders.brender_pix] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.brender_pix),
            [RegisteredVideoDecoders.c93] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.c93),
            [RegisteredVideoDecoders.camstudio] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.camstudio),
            [RegisteredVideoDecoders.camtasia] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.camtasia),
            [RegisteredVideoDecoders.cavs] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cavs),
            [RegisteredVideoDecoders.cdgraphics] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cdgraphics),
            [RegisteredVideoDecoders.cdtoons] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cdtoons),
            [RegisteredVideoDecoders.cdxl] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cdxl),
            [RegisteredVideoDecoders.cfhd] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cfhd),
            [RegisteredVideoDecoders.cinepak] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cinepak),
            [RegisteredVideoDecoders.clearvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.clearvideo),
            [RegisteredVideoDecoders.cljr] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cljr),
            [RegisteredVideoDecoders.cllc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cllc),
            [RegisteredVideoDecoders.cpia] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cpia),
            [RegisteredVideoDecoders.cri] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cri),
            [RegisteredVideoDecoders.cyuv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.cyuv),
            [RegisteredVideoDecoders.dds] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dds),
            [RegisteredVideoDecoders.dfa] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dfa),
            [RegisteredVideoDecoders.dirac] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dirac),
            [RegisteredVideoDecoders.dnxhd] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dnxhd),
            [RegisteredVideoDecoders.dpx] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dpx),
            [RegisteredVideoDecoders.dsicinvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dsicinvideo),
            [RegisteredVideoDecoders.dvvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dvvideo),
            [RegisteredVideoDecoders.dxa] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dxa),
            [RegisteredVideoDecoders.dxtory] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dxtory),
            [RegisteredVideoDecoders.dxv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.dxv),
            [RegisteredVideoDecoders.eacmv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.eacmv),
            [RegisteredVideoDecoders.eamad] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.eamad),
            [RegisteredVideoDecoders.eatgq] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.eatgq),
            [RegisteredVideoDecoders.eatgv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.eatgv),
            [RegisteredVideoDecoders.eatqi] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.eatqi),
            [RegisteredVideoDecoders.escape124] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.escape124),
            [RegisteredVideoDecoders.escape130] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.escape130),
            [RegisteredVideoDecoders.exr] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.exr),
            [RegisteredVideoDecoders.ffv1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ffv1),
            [RegisteredVideoDecoders.ffvhuff] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ffvhuff),
            [RegisteredVideoDecoders.fic] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.fic),
            [RegisteredVideoDecoders.fits] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.fits),
            [RegisteredVideoDecoders.flashsv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.flashsv),
            [RegisteredVideoDecoders.h264] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h264),
            [RegisteredVideoDecoders.h264_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h264_cuvid),
            [RegisteredVideoDecoders.h264_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h264_qsv),
            [RegisteredVideoDecoders.hap] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hap),
            [RegisteredVideoDecoders.hevc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hevc),
            [RegisteredVideoDecoders.hevc_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hevc_cuvid),
            [RegisteredVideoDecoders.hevc_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hevc_qsv),
            [RegisteredVideoDecoders.hnm4video] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hnm4video),
            [RegisteredVideoDecoders.hq_hqa] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hq_hqa),
            [RegisteredVideoDecoders.hqx] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hqx),
            [RegisteredVideoDecoders.huffyuv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.huffyuv),
            [RegisteredVideoDecoders.hymt] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hymt),
            [RegisteredVideoDecoders.idcinvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.idcinvideo),
            [RegisteredVideoDecoders.idf] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.idf),
            [RegisteredVideoDecoders.iff] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.iff),
            [RegisteredVideoDecoders.imm4] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.imm4),
            [RegisteredVideoDecoders.imm5] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.imm5),
            [RegisteredVideoDecoders.indeo2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.indeo2),
            [RegisteredVideoDecoders.indeo3] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.indeo3),
            [RegisteredVideoDecoders.indeo4] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.indeo4),
            [RegisteredVideoDecoders.indeo5] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.indeo5),
            [RegisteredVideoDecoders.interplayvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.interplayvideo),
            [RegisteredVideoDecoders.ipu] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ipu),
            [RegisteredVideoDecoders.jpeg2000] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.jpeg2000),
            [RegisteredVideoDecoders.jpegls] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.jpegls),
            [RegisteredVideoDecoders.jv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.jv),
            [RegisteredVideoDecoders.kgv1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.kgv1),
            [RegisteredVideoDecoders.kmvc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.kmvc),
            [RegisteredVideoDecoders.lagarith] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.lagarith),
            [RegisteredVideoDecoders.libaom_av1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.libaom_av1),
            [RegisteredVideoDecoders.libdav1d] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.libdav1d),
            [RegisteredVideoDecoders.libopenjpeg] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.libopenjpeg),
            [RegisteredVideoDecoders.magicyuv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.magicyuv),
            [RegisteredVideoDecoders.mimic] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mimic),
            [RegisteredVideoDecoders.mjpeg_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mjpeg_cuvid),
            [RegisteredVideoDecoders.mjpeg_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mjpeg_qsv),
            [RegisteredVideoDecoders.mjpegb] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mjpegb),
            [RegisteredVideoDecoders.mmvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mmvideo),
            [RegisteredVideoDecoders.mobiclip] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mobiclip),
            [RegisteredVideoDecoders.motionpixels] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.motionpixels),
            [RegisteredVideoDecoders.mpeg1_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg1_cuvid),
            [RegisteredVideoDecoders.mpeg1video] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg1video),
            [RegisteredVideoDecoders.mpeg2_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg2_cuvid),
            [RegisteredVideoDecoders.mpeg2_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg2_qsv),
            [RegisteredVideoDecoders.mpeg2video] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg2video),
            [RegisteredVideoDecoders.mpeg4] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg4),
            [RegisteredVideoDecoders.mpeg4_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg4_cuvid),
            [RegisteredVideoDecoders.mpegvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpegvideo),
            [RegisteredVideoDecoders.msa1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.msa1),
            [RegisteredVideoDecoders.mscc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mscc),
            [RegisteredVideoDecoders.msmpeg4] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.msmpeg4),
            [RegisteredVideoDecoders.msmpeg4v1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.msmpeg4v1),
            [RegisteredVideoDecoders.msmpeg4v2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.msmpeg4v2),
            [RegisteredVideoDecoders.msp2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.msp2),
            [RegisteredVideoDecoders.msrle] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.msrle),
            [RegisteredVideoDecoders.mss1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mss1),
            [RegisteredVideoDecoders.mss2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mss2),
            [RegisteredVideoDecoders.msvideo1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.msvideo1),
            [RegisteredVideoDecoders.mszh] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mszh),
            [RegisteredVideoDecoders.mts2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mts2),
            [RegisteredVideoDecoders.mv30] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mv30),
            [RegisteredVideoDecoders.mvc1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mvc1),
            [RegisteredVideoDecoders.mvc2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mvc2),
            [RegisteredVideoDecoders.mvdv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mvdv),
            [RegisteredVideoDecoders.mvha] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mvha),
            [RegisteredVideoDecoders.mwsc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mwsc),
            [RegisteredVideoDecoders.mxpeg] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mxpeg),
            [RegisteredVideoDecoders.notchlc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.notchlc),
            [RegisteredVideoDecoders.nuv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.nuv),
            [RegisteredVideoDecoders.paf_video] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.paf_video),
            [RegisteredVideoDecoders.pam] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.pam),
            [RegisteredVideoDecoders.pbm] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.pbm),
            [RegisteredVideoDecoders.pcx] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.pcx),
            [RegisteredVideoDecoders.pfm] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.pfm),
            [RegisteredVideoDecoders.pgm] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.pgm),
            [RegisteredVideoDecoders.pgmyuv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.pgmyuv),
            [RegisteredVideoDecoders.pgx] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.pgx),
            [RegisteredVideoDecoders.phm] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.phm),
            [RegisteredVideoDecoders.photocd] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.photocd),
            [RegisteredVideoDecoders.pictor] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.pictor),
            [RegisteredVideoDecoders.pixlet] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.pixlet),
            [RegisteredVideoDecoders.png] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.png),
            [RegisteredVideoDecoders.ppm] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ppm),
            [RegisteredVideoDecoders.prores] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.prores),
            [RegisteredVideoDecoders.prosumer] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.prosumer),
            [RegisteredVideoDecoders.psd] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.psd),
            [RegisteredVideoDecoders.ptx] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ptx),
            [RegisteredVideoDecoders.qdraw] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.qdraw),
            [RegisteredVideoDecoders.qoi] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.qoi),
            [RegisteredVideoDecoders.qpeg] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.qpeg),
            [RegisteredVideoDecoders.qtrle] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.qtrle),
            [RegisteredVideoDecoders.rawvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.rawvideo),
            [RegisteredVideoDecoders.screenpresso] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.screenpresso),
            [RegisteredVideoDecoders.sgi] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.sgi),
            [RegisteredVideoDecoders.sgirle] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.sgirle),
            [RegisteredVideoDecoders.sheervideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.sheervideo),
            [RegisteredVideoDecoders.simbiosis_imx] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.simbiosis_imx),
            [RegisteredVideoDecoders.smackvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.smackvid),
            [RegisteredVideoDecoders.smc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.smc),
            [RegisteredVideoDecoders.smvjpeg] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.smvjpeg),
            [RegisteredVideoDecoders.snow] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.snow),
            [RegisteredVideoDecoders.sp5x] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.sp5x),
            [RegisteredVideoDecoders.speedhq] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.speedhq),
            [RegisteredVideoDecoders.srgc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.srgc),
            [RegisteredVideoDecoders.sunrast] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.sunrast),
            [RegisteredVideoDecoders.svq1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.svq1),
            [RegisteredVideoDecoders.svq3] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.svq3),
            [RegisteredVideoDecoders.targa] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.targa),
            [RegisteredVideoDecoders.targa_y216] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.targa_y216),
            [RegisteredVideoDecoders.tdsc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.tdsc),
            [RegisteredVideoDecoders.theora] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.theora),
            [RegisteredVideoDecoders.thp] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.thp),
            [RegisteredVideoDecoders.tiertexseqvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.tiertexseqvideo),
            [RegisteredVideoDecoders.tiff] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.tiff),
            [RegisteredVideoDecoders.tmv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.tmv),
            [RegisteredVideoDecoders.truemotion1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.truemotion1),
            [RegisteredVideoDecoders.truemotion2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.truemotion2),
            [RegisteredVideoDecoders.truemotion2rt] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.truemotion2rt),
            [RegisteredVideoDecoders.tscc2] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.tscc2),
            [RegisteredVideoDecoders.txd] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.txd),
            [RegisteredVideoDecoders.ultimotion] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.ultimotion),
            [RegisteredVideoDecoders.utvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.utvideo),
            [RegisteredVideoDecoders.v210] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.v210),
            [RegisteredVideoDecoders.v210x] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.v210x),
            [RegisteredVideoDecoders.v308] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.v308),
            [RegisteredVideoDecoders.v408] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.v408),
            [RegisteredVideoDecoders.v410] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.v410),
            [RegisteredVideoDecoders.vb] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vb),
            [RegisteredVideoDecoders.vble] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vble),
            [RegisteredVideoDecoders.vbn] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vbn),
            [RegisteredVideoDecoders.vc1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vc1),
            [RegisteredVideoDecoders.vc1_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vc1_cuvid),
            [RegisteredVideoDecoders.vc1_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vc1_qsv),
            [RegisteredVideoDecoders.vc1image] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vc1image),
            [RegisteredVideoDecoders.vcr1] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vcr1),
            [RegisteredVideoDecoders.vmdvideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vmdvideo),
            [RegisteredVideoDecoders.vmnc] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vmnc),
            [RegisteredVideoDecoders.vp3] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp3),
            [RegisteredVideoDecoders.vp4] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp4),
            [RegisteredVideoDecoders.vp5] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp5),
            [RegisteredVideoDecoders.vp6] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp6),
            [RegisteredVideoDecoders.vp6a] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp6a),
            [RegisteredVideoDecoders.vp6f] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp6f),
            [RegisteredVideoDecoders.vp7] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp7),
            [RegisteredVideoDecoders.vp8] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp8),
            [RegisteredVideoDecoders.vp8_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp8_cuvid),
            [RegisteredVideoDecoders.vp8_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp8_qsv),
            [RegisteredVideoDecoders.vp9] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp9),
            [RegisteredVideoDecoders.vp9_cuvid] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp9_cuvid),
            [RegisteredVideoDecoders.vp9_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp9_qsv),
            [RegisteredVideoDecoders.vqavideo] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vqavideo),
            [RegisteredVideoDecoders.wcmv] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.wcmv),
            [RegisteredVideoDecoders.webp] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.webp),
            [RegisteredVideoDecoders.zerocodec] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.zerocodec),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredVideoDecoders value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
