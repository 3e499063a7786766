/*
 * Associates each numbered demuxer member with the Demuxers class that implements it, so code
 * holding the enum value can get that class's Type. The enum fixes all 334 values explicitly,
 * starting at 1. RegisteredDemuxersExtensions keeps a private static dictionary from member to
 * Type, which its field initializer fills on first use of the class and which only the lookup
 * method reads afterwards; GetFeatureImplementationType returns the Type on a hit or null on a
 * miss. Four members carry an Aliases attribute. Members 1 to 123 mostly map to descriptively
 * named classes, and from 124 on each class is spelled like its member.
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
    public enum RegisteredDemuxers
    {
        /// <summary>
        /// Numbering from 1 leaves 0, the default of any unassigned RegisteredDemuxers, without a
        /// member, so the lookup yields null for it rather than ActVoiceDemuxer.
        /// </summary>
        act = 1,

        /// <summary>
        /// Values 1 to 123 largely follow the alphabetical order of their class names, not of the
        /// keys: adp at 2 maps to AdpDemuxer, and apng at 3 maps to ApngDemuxer.
        /// </summary>
        adp = 2,

        apng = 3,

        /// <summary>
        /// caf sits at 4, between apng and aptx, because its class AppleCafDemuxer sorts there;
        /// ordered by key alone, it would fall much later.
        /// </summary>
        caf = 4,

        /// <summary>
        /// aptx (5) maps to AptxDemuxer, yet aptx_hd (139) maps to a class named aptx_hd, so
        /// related keys can land in different blocks with differently styled class names.
        /// </summary>
        aptx = 5,

        /// <summary>
        /// vidc resolves to ArchimedesVidcDemuxer, so the numbering puts it among the A classes
        /// even though the key starts with v.
        /// </summary>
        vidc = 6,

        /// <summary>
        /// adf resolves to ArtworxDataDemuxer, whose name does not contain the key; this table line
        /// is the only place the two meet.
        /// </summary>
        adf = 7,

        /// <summary>
        /// asf (8) and asf_o (9) are separate members; asf_o maps to AsfODemuxer, which drops the
        /// underscore and capitalises the letter after it.
        /// </summary>
        asf = 8,

        asf_o = 9,

        ass = 10,

        ast = 11,

        /// <summary>
        /// sln resolves to AsteriskPcmDemuxer, which places it at 12.
        /// </summary>
        sln = 12,

        /// <summary>
        /// ser resolves to AstronomyVideoDemuxer, so it is numbered 13 among the As classes
        /// although its key starts with s.
        /// </summary>
        ser = 13,

        au = 14,

        aa = 15,

        /// <summary>
        /// av1 (16) keeps its digit both in the key and in the class Av1Demuxer, since a digit
        /// after the first character is legal in identifiers.
        /// </summary>
        av1 = 16,

        avi = 17,

        avr = 18,

        avs2 = 19,

        avs3 = 20,

        /// <summary>
        /// avs sits at 21, after avs2 (19) and avs3 (20), because AvsDemuxer sorts after
        /// Avs2Demuxer and Avs3Demuxer: the digits 2 and 3 come before the letter D.
        /// </summary>
        avs = 21,

        siff = 22,

        bfi = 23,

        bfstm = 24,

        /// <summary>
        /// bin resolves to BinaryTextDemuxer and is numbered 25 by that class name, between
        /// BfstmDemuxer and BinkDemuxer.
        /// </summary>
        bin = 25,

        bink = 26,

        jv = 27,

        boa = 28,

        brstm = 29,

        /// <summary>
        /// voc resolves to CreativeVoiceDemuxer and sits at 30 with the C classes.
        /// </summary>
        voc = 30,

        /// <summary>
        /// aax resolves to CriAaxDemuxer and takes 31, among the C classes, though the key starts
        /// with a.
        /// </summary>
        aax = 31,

        /// <summary>
        /// dshow keeps a class spelled like its key, which is rare within 1 to 123. At 32 it also
        /// sits before sga (33, DigitalPicturesSgaDemuxer), so the alphabetical run is not exact
        /// here.
        /// </summary>
        dshow = 32,

        sga = 33,

        bmv = 34,

        /// <summary>
        /// musx resolves to EurocomMusxDemuxer; because this block is placed by class name, musx
        /// sits at 35, between the D and F classes.
        /// </summary>
        musx = 35,

        /// <summary>
        /// flv (36) maps to FlvDemuxer, while live_flv (228) maps to a class named live_flv; the
        /// table treats the two keys as unrelated entries.
        /// </summary>
        flv = 36,

        /// <summary>
        /// Enum.ToString on this member gives _4xm, not 4xm; the key text exists only in the
        /// attribute argument. The member maps to FourXmDemuxer and is numbered 37 by that class
        /// name, between FlvDemuxer and FrmDemuxer.
        /// </summary>
        [Aliases("4xm")]
        _4xm = 37,

        frm = 38,

        fsb = 39,

        fwse = 40,

        /// <summary>
        /// g722 (41) shares its key with RegisteredAudioEncoders.g722 (23), but the two enums are
        /// distinct types with different numbers and classes, so neither resolves to the other's
        /// implementation.
        /// </summary>
        g722 = 41,

        /// <summary>
        /// g723_1 maps to G7231Demuxer, with the underscore removed, whereas the encoder with the
        /// same key maps to a class spelled g723_1; class spelling differs between feature kinds.
        /// </summary>
        g723_1 = 42,

        g726 = 43,

        g726le = 44,

        /// <summary>
        /// bit resolves to G729BitDemuxer and therefore sits at 45, just before g729 at 46
        /// (G729Demuxer), since B sorts before D.
        /// </summary>
        bit = 45,

        g729 = 46,

        gdv = 47,

        genh = 48,

        /// <summary>
        /// sup resolves to HdmvPgsSubtitleDemuxer and takes 49 from that class name.
        /// </summary>
        sup = 49,

        /// <summary>
        /// acm (50) and c93 (51) resolve to InterplayAcmDemuxer and InterplayC93Demuxer; they are
        /// adjacent because their classes share a prefix, though the keys do not.
        /// </summary>
        acm = 50,

        c93 = 51,

        /// <summary>
        /// mtaf (52) and svag (53) likewise sit together through KonamiPs2MtafDemuxer and
        /// KonamiPs2SvagDemuxer.
        /// </summary>
        mtaf = 52,

        svag = 53,

        /// <summary>
        /// lavfi resolves to LibavfilterDemuxer, numbered 54 among the L classes.
        /// </summary>
        lavfi = 54,

        loas = 55,

        /// <summary>
        /// smjpeg resolves to LokiSdlMjpegDemuxer; in this table it is unrelated to mjpeg (65),
        /// mpjpeg (63) or mjpeg_2000 (64).
        /// </summary>
        smjpeg = 56,

        lrc = 57,

        lvf = 58,

        mcc = 59,

        mca = 60,

        mgsts = 61,

        msp = 62,

        /// <summary>
        /// mpjpeg resolves to MimeMultipartJpegDemuxer, which places it at 63, ahead of mjpeg_2000
        /// and mjpeg.
        /// </summary>
        mpjpeg = 63,

        /// <summary>
        /// mjpeg_2000 (64) comes before mjpeg (65) because Mjpeg2000Demuxer sorts before
        /// MjpegDemuxer: the digit 2 precedes D.
        /// </summary>
        mjpeg_2000 = 64,

        mjpeg = 65,

        /// <summary>
        /// mlp is 66 here, while RegisteredAudioEncoders.mlp is 35; each resolves only within its
        /// own table.
        /// </summary>
        mlp = 66,

        mlv = 67,

        mm = 68,

        mmf = 69,

        mods = 70,

        mvi = 71,

        mp3 = 72,

        /// <summary>
        /// mpeg (73) maps to MpegProgramStreamDemuxer, while mpegvideo (234) and mpegts (233) are
        /// separate entries with same-named classes.
        /// </summary>
        mpeg = 73,

        mpl2 = 74,

        msnwctcp = 75,

        mtv = 76,

        /// <summary>
        /// mpc (77) and mpc8 (78) map to MusepackDemuxer and MusepackSv8Demuxer; the digit in the
        /// key becomes Sv8 in the class, so the class name cannot be derived mechanically.
        /// </summary>
        mpc = 77,

        mpc8 = 78,

        /// <summary>
        /// u16le to u8 (79 to 84) map to PcmU16Le through PcmU8, classes without the Demuxer
        /// suffix. u16be is not in this run; it sits at 312 with a class named u16be.
        /// </summary>
        u16le = 79,

        u24be = 80,

        u24le = 81,

        u32be = 82,

        u32le = 83,

        u8 = 84,

        /// <summary>
        /// The key here is a comma-separated list. The member replaces each comma with an
        /// underscore, ToString yields that underscored form, and the attribute keeps the commas.
        /// It maps to QuickTimeDemuxer and is numbered 85 by that class name.
        /// </summary>
        [Aliases("mov,mp4,m4a,3gp,3g2,mj2")]
        mov_mp4_m4a_3gp_3g2_mj2 = 85,

        /// <summary>
        /// ac3 (86) maps to RawAc3Demuxer, and RegisteredAudioEncoders.ac3 (68) maps to
        /// Ac3AudioEncoder. Casting integers between the two enums does not carry the key across:
        /// the encoder aac is 9, and (RegisteredDemuxers)9 is asf_o, not aac.
        /// </summary>
        ac3 = 86,

        /// <summary>
        /// ac4 (87) maps to RawAc4Demuxer and sits next to ac3 because both classes start with Raw.
        /// </summary>
        ac4 = 87,

        /// <summary>
        /// aac resolves to RawAdtsAacDemuxer, numbered 88 among the Raw classes.
        /// </summary>
        aac = 88,

        lmlm4 = 89,

        m4v = 90,

        /// <summary>
        /// mpegtsraw (91) maps to RawMpegTsDemuxer, and mpegts (233) maps to a class named mpegts;
        /// they are distinct entries.
        /// </summary>
        mpegtsraw = 91,

        /// <summary>
        /// shn resolves to ShortenDemuxer at 92, opening the run of S classes that continues to
        /// 109.
        /// </summary>
        shn = 92,

        /// <summary>
        /// sol (93) and vmd (94) both map to Sierra classes, SierraSolDemuxer and SierraVmdDemuxer.
        /// </summary>
        sol = 93,

        vmd = 94,

        mv = 95,

        /// <summary>
        /// kvag resolves to SimonSchusterVagDemuxer, while vag at 101 resolves to SonyVag; the
        /// shared letters in the keys link nothing.
        /// </summary>
        kvag = 96,

        smk = 97,

        /// <summary>
        /// smush keeps a class spelled like its key, one of the few in 1 to 123, yet it still sits
        /// where its name sorts, between SmackerDemuxer and SonyPs2AdsDemuxer.
        /// </summary>
        smush = 98,

        /// <summary>
        /// ads through w64 (99 to 103) all map to classes beginning with Sony, so their numbers are
        /// contiguous while the keys are scattered.
        /// </summary>
        ads = 99,

        msf = 100,

        /// <summary>
        /// vag maps to SonyVag, which lacks the Demuxer suffix its neighbours have, so a class name
        /// cannot be inferred even within this block.
        /// </summary>
        vag = 101,

        vpk = 102,

        w64 = 103,

        sox = 104,

        /// <summary>
        /// spdif is another lowercase class in 1 to 123, placed between SoxNativeDemuxer and
        /// SpruceSubtitleDemuxer.
        /// </summary>
        spdif = 105,

        /// <summary>
        /// stl resolves to SpruceSubtitleDemuxer and is numbered 106 by that class name.
        /// </summary>
        stl = 106,

        srt = 107,

        /// <summary>
        /// subviewer (108) and subviewer1 (109) map to same-named classes and are independent
        /// entries despite the shared prefix.
        /// </summary>
        subviewer = 108,

        subviewer1 = 109,

        /// <summary>
        /// Like _4xm, this member puts an underscore before a key that begins with a digit, and
        /// ToString gives _3dostr. It maps to ThreeDoStrDemuxer and sits at 110 among the T
        /// classes, not where a leading 3 would sort.
        /// </summary>
        [Aliases("3dostr")]
        _3dostr = 110,

        /// <summary>
        /// ace resolves to TriAceAudioDemuxer, and vqf (112) resolves to TwinVqDemuxer, so both sit
        /// in the T run after _3dostr.
        /// </summary>
        ace = 111,

        vqf = 112,

        /// <summary>
        /// v210 (113) and v210x (114) map to V210Raw and V210Yuv10; the x in the key has no
        /// counterpart in the class names.
        /// </summary>
        v210 = 113,

        v210x = 114,

        vc1 = 115,

        vfwcap = 116,

        vivo = 117,

        /// <summary>
        /// lxf resolves to VrNativeLxfDemuxer, which puts it at 118 with the V classes that start
        /// at 113.
        /// </summary>
        lxf = 118,

        wav = 119,

        xvag = 120,

        xwma = 121,

        yop = 122,

        /// <summary>
        /// kux at 123 maps to YouKuKuxDemuxer and closes the block whose numbers follow class
        /// names.
        /// </summary>
        kux = 123,

        /// <summary>
        /// From adx at 124 to yuv4mpegpipe at 334, every member maps to a class spelled exactly
        /// like itself, and the numbers follow the alphabetical order of the keys.
        /// </summary>
        adx = 124,

        aea = 125,

        afc = 126,

        aiff = 127,

        aix = 128,

        alaw = 129,

        /// <summary>
        /// alias_pix (130) keeps its underscore in the class name, unlike asf_o, whose class
        /// AsfODemuxer drops it; the two blocks handle underscores differently.
        /// </summary>
        alias_pix = 130,

        alp = 131,

        amr = 132,

        amrnb = 133,

        amrwb = 134,

        anm = 135,

        apc = 136,

        ape = 137,

        apm = 138,

        aptx_hd = 139,

        aqtitle = 140,

        /// <summary>
        /// argo_asf (141), argo_brp (142) and argo_cvg (143) are three independent entries; asf
        /// here is only a suffix and has no tie to the asf member at 8.
        /// </summary>
        argo_asf = 141,

        argo_brp = 142,

        argo_cvg = 143,

        avisynth = 144,

        bethsoftvid = 145,

        binka = 146,

        bitpacked = 147,

        /// <summary>
        /// The _pipe members in this block, from bmp_pipe (148) to xwd_pipe (333), each map to
        /// their own same-named class; the suffix carries no meaning for the lookup.
        /// </summary>
        bmp_pipe = 148,

        brender_pix = 149,

        cavsvideo = 150,

        cdg = 151,

        cdxl = 152,

        cine = 153,

        /// <summary>
        /// codec2 (154) and codec2raw (155) map to separate same-named classes.
        /// </summary>
        codec2 = 154,

        codec2raw = 155,

        concat = 156,

        cri_pipe = 157,

        data = 158,

        daud = 159,

        dcstr = 160,

        dds_pipe = 161,

        derf = 162,

        dfa = 163,

        dfpwm = 164,

        dhav = 165,

        dirac = 166,

        dnxhd = 167,

        dpx_pipe = 168,

        dsf = 169,

        dsicin = 170,

        dss = 171,

        /// <summary>
        /// dts (172) and dtshd (173) are separate entries with same-named classes, so a lookup
        /// never falls back from one to the other.
        /// </summary>
        dts = 172,

        dtshd = 173,

        dv = 174,

        dvbsub = 175,

        dvbtxt = 176,

        dxa = 177,

        ea = 178,

        ea_cdata = 179,

        /// <summary>
        /// eac3 (180) and ac3 (86) are unrelated entries, mapping to the classes eac3 and
        /// RawAc3Demuxer respectively.
        /// </summary>
        eac3 = 180,

        epaf = 181,

        exr_pipe = 182,

        /// <summary>
        /// f32be, f32le, f64be and f64le (183 to 186) are four independent entries, each resolving
        /// to a class of the same name.
        /// </summary>
        f32be = 183,

        f32le = 184,

        f64be = 185,

        f64le = 186,

        ffmetadata = 187,

        film_cpk = 188,

        filmstrip = 189,

        fits = 190,

        /// <summary>
        /// flac is 191 here, while RegisteredAudioEncoders.flac is 22, so the same key has a
        /// different integer in each enum.
        /// </summary>
        flac = 191,

        flic = 192,

        gdigrab = 193,

        gem_pipe = 194,

        gif = 195,

        gif_pipe = 196,

        gsm = 197,

        gxf = 198,

        h261 = 199,

        h263 = 200,

        h264 = 201,

        hca = 202,

        hcom = 203,

        hevc = 204,

        hls = 205,

        hnm = 206,

        ico = 207,

        idcin = 208,

        idf = 209,

        iff = 210,

        ifv = 211,

        ilbc = 212,

        /// <summary>
        /// image2 (213) and image2pipe (214) are distinct entries mapped to distinct classes.
        /// </summary>
        image2 = 213,

        image2pipe = 214,

        ingenient = 215,

        ipmovie = 216,

        ipu = 217,

        ircam = 218,

        iss = 219,

        iv8 = 220,

        ivf = 221,

        ivr = 222,

        j2k_pipe = 223,

        jacosub = 224,

        jpeg_pipe = 225,

        jpegls_pipe = 226,

        jpegxl_pipe = 227,

        live_flv = 228,

        luodat = 229,

        /// <summary>
        /// Unlike the mov,mp4 list at 85, which maps to QuickTimeDemuxer, this comma key maps to a
        /// class spelled like the underscored member, matroska_webm. ToString yields matroska_webm,
        /// and only the attribute holds the comma form.
        /// </summary>
        [Aliases("matroska,webm")]
        matroska_webm = 230,

        microdvd = 231,

        moflex = 232,

        mpegts = 233,

        mpegvideo = 234,

        mpsub = 235,

        mulaw = 236,

        mxg = 237,

        nc = 238,

        nistsphere = 239,

        nsp = 240,

        nsv = 241,

        nut = 242,

        nuv = 243,

        ogg = 244,

        oma = 245,

        paf = 246,

        pgm_pipe = 247,

        pgmyuv_pipe = 248,

        pgx_pipe = 249,

        phm_pipe = 250,

        photocd_pipe = 251,

        pictor_pipe = 252,

        pjs = 253,

        pmp = 254,

        png_pipe = 255,

        pp_bnk = 256,

        ppm_pipe = 257,

        psd_pipe = 258,

        psxstr = 259,

        pva = 260,

        pvf = 261,

        qcp = 262,

        qdraw_pipe = 263,

        qoi_pipe = 264,

        r3d = 265,

        /// <summary>
        /// rawvideo (266) has its own same-named class, separate from the Raw-prefixed classes at
        /// 86 to 91, which belong to other keys.
        /// </summary>
        rawvideo = 266,

        realtext = 267,

        redspark = 268,

        rl2 = 269,

        rm = 270,

        roq = 271,

        rpl = 272,

        rsd = 273,

        rso = 274,

        /// <summary>
        /// rtp (275) and rtsp (276) are neighbouring entries with their own classes; neither is
        /// resolved through the other.
        /// </summary>
        rtp = 275,

        rtsp = 276,

        /// <summary>
        /// s16be to s32le (277 to 282) and s8 (284) map to same-named classes in this block,
        /// whereas the u-prefixed keys other than u16be sit at 79 to 84 with PcmU classes, so the
        /// s- and u-prefixed keys are not numbered together.
        /// </summary>
        s16be = 277,

        s16le = 278,

        s24be = 279,

        s24le = 280,

        s32be = 281,

        s32le = 282,

        /// <summary>
        /// s337m sorts between s32le and s8 because 3 precedes 8, so it splits that run at 283.
        /// </summary>
        s337m = 283,

        s8 = 284,

        sami = 285,

        sap = 286,

        sbc = 287,

        sbg = 288,

        scc = 289,

        scd = 290,

        sdp = 291,

        sdr2 = 292,

        sds = 293,

        sdx = 294,

        sgi_pipe = 295,

        simbiosis_imx = 296,

        sunrast_pipe = 297,

        svg_pipe = 298,

        svs = 299,

        swf = 300,

        tak = 301,

        tedcaptions = 302,

        thp = 303,

        tiertexseq = 304,

        tiff_pipe = 305,

        tmv = 306,

        /// <summary>
        /// truehd (307) and tta (308) share keys with RegisteredAudioEncoders.truehd (63) and tta
        /// (64), yet the numbers and classes differ in each enum.
        /// </summary>
        truehd = 307,

        tta = 308,

        tty = 309,

        txd = 310,

        ty = 311,

        /// <summary>
        /// u16be lands here, at 312, because it falls in the alphabetical key block, unlike u16le
        /// (79), which maps to PcmU16Le; the two keys differ in class naming as well as in number.
        /// </summary>
        u16be = 312,

        vbn_pipe = 313,

        vc1test = 314,

        vividas = 315,

        vobsub = 316,

        vplayer = 317,

        wc3movie = 318,

        /// <summary>
        /// webm_dash_manifest (319) is a separate entry from matroska_webm (230); sharing the text
        /// webm links nothing in the table.
        /// </summary>
        webm_dash_manifest = 319,

        webp_pipe = 320,

        webvtt = 321,

        wsaud = 322,

        wsd = 323,

        wsvqa = 324,

        wtv = 325,

        wv = 326,

        wve = 327,

        xa = 328,

        xbin = 329,

        xbm_pipe = 330,

        xmv = 331,

        xpm_pipe = 332,

        xwd_pipe = 333,

        /// <summary>
        /// yuv4mpegpipe holds the highest value, 334. C# allows two members to share a number; such
        /// members compare equal, and as dictionary keys the later table line would replace the
        /// earlier one.
        /// </summary>
        yuv4mpegpipe = 334,
    }

    /// <summary>
    /// Because these are extension methods, callers write
    /// RegisteredDemuxers.mov_mp4_m4a_3gp_3g2_mj2.GetFeatureImplementationType(), which resolves to
    /// QuickTimeDemuxer; the table is private, so that method is its only reader.
    /// </summary>
    public static class RegisteredDemuxersExtensions
    {
        /// <summary>
        /// Entries follow enum order, which has no effect on lookup. The indexer initializer keeps
        /// the last Type for a repeated key rather than throwing. global:: anchors each typeof at
        /// the root namespace, so a renamed or deleted class fails compilation here. The table
        /// needs one line per member: a member without a line compiles, yet its lookup yields null.
        /// Example: _4xm (37) yields typeof(Demuxers.FourXmDemuxer), while (RegisteredDemuxers)0
        /// and (RegisteredDemuxers)335 are absent and yield null.
        /// </summary>
        private static readonly Dictionary<RegisteredDemuxers, Type> Types = new Dictionary<RegisteredDemuxers, Type>
        {
            [RegisteredDemuxers.act] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ActVoiceDemuxer),
            [RegisteredDemuxers.adp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AdpDemuxer),
            [RegisteredDemuxers.apng] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ApngDemuxer),
            [RegisteredDemuxers.caf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AppleCafDemuxer),
            [RegisteredDemuxers.aptx] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AptxDemuxer),
            [RegisteredDemuxers.vidc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ArchimedesVidcDemuxer),
            [RegisteredDemuxers.adf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ArtworxDataDemuxer),
            [RegisteredDemuxers.asf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AsfDemuxer),
            [RegisteredDemuxers.asf_o] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AsfODemuxer),
            [RegisteredDemuxers.ass] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AssDemuxer),
            [RegisteredDemuxers.ast] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AstDemuxer),
            [RegisteredDemuxers.sln] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AsteriskPcmDemuxer),
            [RegisteredDemuxers.ser] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AstronomyVideoDemuxer),
            [RegisteredDemuxers.au] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AuDemuxer),
            [RegisteredDemuxers.aa] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AudibleAaDemuxer),
            [RegisteredDemuxers.av1] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.Av1Demuxer),
            [RegisteredDemuxers.avi] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AviDemuxer),
            [RegisteredDemuxers.avr] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AvrDemuxer),
            [RegisteredDemuxers.avs2] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.Avs2Demuxer),
            [RegisteredDemuxers.avs3] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.Avs3Demuxer),
            [RegisteredDemuxers.avs] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.AvsDemuxer),
            [RegisteredDemuxers.siff] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.BeamSoftwareSiffDemuxer),
            [RegisteredDemuxers.bfi] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.BfiDemuxer),
            [RegisteredDemuxers.bfstm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.BfstmDemuxer),
            [RegisteredDemuxers.bin] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.BinaryTextDemuxer),
            [RegisteredDemuxers.bink] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.BinkDemuxer),
            [RegisteredDemuxers.jv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.BitmapBrothersJvDemuxer),
            [RegisteredDemuxers.boa] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.BlackOpsAudioDemuxer),
            [RegisteredDemuxers.brstm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.BrstmDemuxer),
            [RegisteredDemuxers.voc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.CreativeVoiceDemuxer),
            [RegisteredDemuxers.aax] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.CriAaxDemuxer),
            [RegisteredDemuxers.dshow] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dshow),
            [RegisteredDemuxers.sga] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.DigitalPicturesSgaDemuxer),
            [RegisteredDemuxers.bmv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.DiscworldBmvDemuxer),
            [RegisteredDemuxers.musx] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.EurocomMusxDemuxer),
            [RegisteredDemuxers.flv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.FlvDemuxer),
            [RegisteredDemuxers._4xm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.FourXmDemuxer),
            [RegisteredDemuxers.frm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.FrmDemuxer),
            [RegisteredDemuxers.fsb] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.FsbDemuxer),
            [RegisteredDemuxers.fwse] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.FwseDemuxer),
            [RegisteredDemuxers.g722] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.G722Demuxer),
            [RegisteredDemuxers.g723_1] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.G7231Demuxer),
            [RegisteredDemuxers.g726] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.G726Demuxer),
            [RegisteredDemuxers.g726le] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.G726LeDemuxer),
            [RegisteredDemuxers.bit] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.G729BitDemuxer),
            [RegisteredDemuxers.g729] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.G729Demuxer),
            [RegisteredDemuxers.gdv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.GdvDemuxer),
            [RegisteredDemuxers.genh] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.GenhDemuxer),
            [RegisteredDemuxers.sup] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.HdmvPgsSubtitleDemuxer),
            [RegisteredDemuxers.acm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.InterplayAcmDemuxer),
            [RegisteredDemuxers.c93] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.InterplayC93Demuxer),
            [RegisteredDemuxers.mtaf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.KonamiPs2MtafDemuxer),
            [RegisteredDemuxers.svag] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.KonamiPs2SvagDemuxer),
            [RegisteredDemuxers.lavfi] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.LibavfilterDemuxer),
            [RegisteredDemuxers.loas] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.LoasAudioSyncDemuxer),
            [RegisteredDemuxers.smjpeg] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.LokiSdlMjpegDemuxer),
            [RegisteredDemuxers.lrc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.LrcLyricsDemuxer),
            [RegisteredDemuxers.lvf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.LvfDemuxer),
            [RegisteredDemuxers.mcc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MacCaptionDemuxer),
            [RegisteredDemuxers.mca] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.McaAudioDemuxer),
            [RegisteredDemuxers.mgsts] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MetalGearTwinSnakesDemuxer),
            [RegisteredDemuxers.msp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MicrosoftPaintDemuxer),
            [RegisteredDemuxers.mpjpeg] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MimeMultipartJpegDemuxer),
            [RegisteredDemuxers.mjpeg_2000] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.Mjpeg2000Demuxer),
            [RegisteredDemuxers.mjpeg] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MjpegDemuxer),
            [RegisteredDemuxers.mlp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MlpDemuxer),
            [RegisteredDemuxers.mlv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MlvDemuxer),
            [RegisteredDemuxers.mm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MmDemuxer),
            [RegisteredDemuxers.mmf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MmfDemuxer),
            [RegisteredDemuxers.mods] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ModsDemuxer),
            [RegisteredDemuxers.mvi] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MotionPixelsMviDemuxer),
            [RegisteredDemuxers.mp3] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.Mp3Demuxer),
            [RegisteredDemuxers.mpeg] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MpegProgramStreamDemuxer),
            [RegisteredDemuxers.mpl2] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.Mpl2SubtitleDemuxer),
            [RegisteredDemuxers.msnwctcp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MsnTcpWebcamDemuxer),
            [RegisteredDemuxers.mtv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MtvDemuxer),
            [RegisteredDemuxers.mpc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MusepackDemuxer),
            [RegisteredDemuxers.mpc8] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.MusepackSv8Demuxer),
            [RegisteredDemuxers.u16le] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.PcmU16Le),
            [RegisteredDemuxers.u24be] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.PcmU24Be),
            [RegisteredDemuxers.u24le] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.PcmU24Le),
            [RegisteredDemuxers.u32be] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.PcmU32Be),
            [RegisteredDemuxers.u32le] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.PcmU32Le),
            [RegisteredDemuxers.u8] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.PcmU8),
            [RegisteredDemuxers.mov_mp4_m4a_3gp_3g2_mj2] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.QuickTimeDemuxer),
            [RegisteredDemuxers.ac3] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.RawAc3Demuxer),
            [RegisteredDemuxers.ac4] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.RawAc4Demuxer),
            [RegisteredDemuxers.aac] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.RawAdtsAacDemuxer),
            [RegisteredDemuxers.lmlm4] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.RawLmlm4Demuxer),
            [RegisteredDemuxers.m4v] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.RawMpeg4VideoDemuxer),
            [RegisteredDemuxers.mpegtsraw] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.RawMpegTsDemuxer),
            [RegisteredDemuxers.shn] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ShortenDemuxer),
            [RegisteredDemuxers.sol] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SierraSolDemuxer),
            [RegisteredDemuxers.vmd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SierraVmdDemuxer),
            [RegisteredDemuxers.mv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SiliconGraphicsMovieDemuxer),
            [RegisteredDemuxers.kvag] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SimonSchusterVagDemuxer),
            [RegisteredDemuxers.smk] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SmackerDemuxer),
            [RegisteredDemuxers.smush] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.smush),
            [RegisteredDemuxers.ads] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SonyPs2AdsDemuxer),
            [RegisteredDemuxers.msf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SonyPs3MsfDemuxer),
            [RegisteredDemuxers.vag] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SonyVag),
            [RegisteredDemuxers.vpk] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SonyVpkDemuxer),
            [RegisteredDemuxers.w64] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SonyWave64Demuxer),
            [RegisteredDemuxers.sox] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SoxNativeDemuxer),
            [RegisteredDemuxers.spdif] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.spdif),
            [RegisteredDemuxers.stl] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SpruceSubtitleDemuxer),
            [RegisteredDemuxers.srt] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.SubRipDemuxer),
            [RegisteredDemuxers.subviewer] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.subviewer),
            [RegisteredDemuxers.subviewer1] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.subviewer1),
            [RegisteredDemuxers._3dostr] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ThreeDoStrDemuxer),
            [RegisteredDemuxers.ace] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.TriAceAudioDemuxer),
            [RegisteredDemuxers.vqf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.TwinVqDemuxer),
            [RegisteredDemuxers.v210] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.V210Raw),
            [RegisteredDemuxers.v210x] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.V210Yuv10),
            [RegisteredDemuxers.vc1] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.Vc1Demuxer),
            [RegisteredDemuxers.vfwcap] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.VfwCaptureDemuxer),
            [RegisteredDemuxers.vivo] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.VivoDemuxer),
            [RegisteredDemuxers.lxf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.VrNativeLxfDemuxer),
            [RegisteredDemuxers.wav] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.WavDemuxer),
            [RegisteredDemuxers.xvag] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.XvagDemuxer),
            [RegisteredDemuxers.xwma] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.XwmaDemuxer),
            [RegisteredDemuxers.yop] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.YopDemuxer),
            [RegisteredDemuxers.kux] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.YouKuKuxDemuxer),
            [RegisteredDemuxers.adx] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.adx),
            [RegisteredDemuxers.aea] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.aea),
            [RegisteredDemuxers.afc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.afc),
            [RegisteredDemuxers.aiff] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.aiff),
            [RegisteredDemuxers.aix] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.aix),
            [RegisteredDemuxers.alaw] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.alaw),
            [RegisteredDemuxers.alias_pix] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.alias_pix),
            [RegisteredDemuxers.alp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.alp),
            [RegisteredDemuxers.amr] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.amr),
            [RegisteredDemuxers.amrnb] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.amrnb),
            [RegisteredDemuxers.amrwb] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.amrwb),
            [RegisteredDemuxers.anm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.anm),
            [RegisteredDemuxers.apc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.apc),
            [RegisteredDemuxers.ape] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ape),
            [RegisteredDemuxers.apm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.apm),
            [RegisteredDemuxers.aptx_hd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.aptx_hd),
            [RegisteredDemuxers.aqtitle] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.aqtitle),
            [RegisteredDemuxers.argo_asf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.argo_asf),
            [RegisteredDemuxers.argo_brp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.argo_brp),
            [RegisteredDemuxers.argo_cvg] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.argo_cvg),
            [RegisteredDemuxers.avisynth] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.avisynth),
            [RegisteredDemuxers.bethsoftvid] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.bethsoftvid),
            [RegisteredDemuxers.binka] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.binka),
            [RegisteredDemuxers.bitpacked] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.bitpacked),
            [RegisteredDemuxers.bmp_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.bmp_pipe),
            [RegisteredDemuxers.brender_pix] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.brender_pix),
            [RegisteredDemuxers.cavsvideo] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.cavsvideo),
            [RegisteredDemuxers.cdg] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.cdg),
            [RegisteredDemuxers.cdxl] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.cdxl),
            [RegisteredDemuxers.cine] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.cine),
            [RegisteredDemuxers.codec2] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.codec2),
            [RegisteredDemuxers.codec2raw] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.codec2raw),
            [RegisteredDemuxers.concat] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.concat),
            [RegisteredDemuxers.cri_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.cri_pipe),
            [RegisteredDemuxers.data] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.data),
            [RegisteredDemuxers.daud] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.daud),
            [RegisteredDemuxers.dcstr] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dcstr),
            [RegisteredDemuxers.dds_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dds_pipe),
            [RegisteredDemuxers.derf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.derf),
            [RegisteredDemuxers.dfa] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dfa),
            [RegisteredDemuxers.dfpwm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dfpwm),
            [RegisteredDemuxers.dhav] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dhav),
            [RegisteredDemuxers.dirac] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dirac),
            [RegisteredDemuxers.dnxhd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dnxhd),
            [RegisteredDemuxers.dpx_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dpx_pipe),
            [RegisteredDemuxers.dsf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dsf),
            [RegisteredDemuxers.dsicin] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dsicin),
            [RegisteredDemuxers.dss] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dss),
            [RegisteredDemuxers.dts] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dts),
            [RegisteredDemuxers.dtshd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dtshd),
            [RegisteredDemuxers.dv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dv),
            [RegisteredDemuxers.dvbsub] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dvbsub),
            [RegisteredDemuxers.dvbtxt] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dvbtxt),
            [RegisteredDemuxers.dxa] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.dxa),
            [RegisteredDemuxers.ea] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ea),
            [RegisteredDemuxers.ea_cdata] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ea_cdata),
            [RegisteredDemuxers.eac3] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.eac3),
            [RegisteredDemuxers.epaf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.epaf),
            [RegisteredDemuxers.exr_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.exr_pipe),
            [RegisteredDemuxers.f32be] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.f32be),
            [RegisteredDemuxers.f32le] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.f32le),
            [RegisteredDemuxers.f64be] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.f64be),
            [RegisteredDemuxers.f64le] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.f64le),
            [RegisteredDemuxers.ffmetadata] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ffmetadata),
            [RegisteredDemuxers.film_cpk] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.film_cpk),
            [RegisteredDemuxers.filmstrip] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.filmstrip),
            [RegisteredDemuxers.fits] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.fits),
            [RegisteredDemuxers.flac] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.flac),
            [RegisteredDemuxers.flic] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.flic),
            [RegisteredDemuxers.gdigrab] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.gdigrab),
            [RegisteredDemuxers.gem_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.gem_pipe),
            [RegisteredDemuxers.gif] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.gif),
            [RegisteredDemuxers.gif_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.gif_pipe),
            [RegisteredDemuxers.gsm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.gsm),
            [RegisteredDemuxers.gxf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.gxf),
            [RegisteredDemuxers.h261] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.h261),
            [RegisteredDemuxers.h263] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.h263),
            [RegisteredDemuxers.h264] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.h264),
            [RegisteredDemuxers.hca] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.hca),
            [RegisteredDemuxers.hcom] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.hcom),
            [RegisteredDemuxers.hevc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.hevc),
            [RegisteredDemuxers.hls] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.hls),
            [RegisteredDemuxers.hnm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.hnm),
            [RegisteredDemuxers.ico] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ico),
            [RegisteredDemuxers.idcin] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.idcin),
            [RegisteredDemuxers.idf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.idf),
            [RegisteredDemuxers.iff] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.iff),
            [RegisteredDemuxers.ifv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ifv),
            [RegisteredDemuxers.ilbc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ilbc),
            [RegisteredDemuxers.image2] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.image2),
            [RegisteredDemuxers.image2pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.image2pipe),
            [RegisteredDemuxers.ingenient] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ingenient),
            [RegisteredDemuxers.ipmovie] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ipmovie),
            [RegisteredDemuxers.ipu] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ipu),
            [RegisteredDemuxers.ircam] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ircam),
            [RegisteredDemuxers.iss] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.iss),
            [RegisteredDemuxers.iv8] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.iv8),
            [RegisteredDemuxers.ivf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ivf),
            [RegisteredDemuxers.ivr] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ivr),
            [RegisteredDemuxers.j2k_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.j2k_pipe),
            [RegisteredDemuxers.jacosub] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.jacosub),
            [RegisteredDemuxers.jpeg_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.jpeg_pipe),
            [RegisteredDemuxers.jpegls_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.jpegls_pipe),
            [RegisteredDemuxers.jpegxl_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.jpegxl_pipe),
            [RegisteredDemuxers.live_flv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.live_flv),
            [RegisteredDemuxers.luodat] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.luodat),
            [RegisteredDemuxers.matroska_webm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.matroska_webm),
            [RegisteredDemuxers.microdvd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.microdvd),
            [RegisteredDemuxers.moflex] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.moflex),
            [RegisteredDemuxers.mpegts] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.mpegts),
            [RegisteredDemuxers.mpegvideo] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.mpegvideo),
            [RegisteredDemuxers.mpsub] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.mpsub),
            [RegisteredDemuxers.mulaw] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.mulaw),
            [RegisteredDemuxers.mxg] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.mxg),
            [RegisteredDemuxers.nc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.nc),
            [RegisteredDemuxers.nistsphere] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.nistsphere),
            [RegisteredDemuxers.nsp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.nsp),
            [RegisteredDemuxers.nsv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.nsv),
            [RegisteredDemuxers.nut] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.nut),
            [RegisteredDemuxers.nuv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.nuv),
            [RegisteredDemuxers.ogg] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ogg),
            [RegisteredDemuxers.oma] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.oma),
            [RegisteredDemuxers.paf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.paf),
            [RegisteredDemuxers.pgm_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.pgm_pipe),
            [RegisteredDemuxers.pgmyuv_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.pgmyuv_pipe),
            [RegisteredDemuxers.pgx_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.pgx_pipe),
            [RegisteredDemuxers.phm_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.phm_pipe),
            [RegisteredDemuxers.photocd_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.photocd_pipe),
            [RegisteredDemuxers.pictor_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.pictor_pipe),
            [RegisteredDemuxers.pjs] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.pjs),
            [RegisteredDemuxers.pmp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.pmp),
            [RegisteredDemuxers.png_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.png_pipe),
            [RegisteredDemuxers.pp_bnk] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.pp_bnk),
            [RegisteredDemuxers.ppm_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ppm_pipe),
            [RegisteredDemuxers.psd_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.psd_pipe),
            [RegisteredDemuxers.psxstr] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.psxstr),
            [RegisteredDemuxers.pva] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.pva),
            [RegisteredDemuxers.pvf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.pvf),
            [RegisteredDemuxers.qcp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.qcp),
            [RegisteredDemuxers.qdraw_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.qdraw_pipe),
            [RegisteredDemuxers.qoi_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.qoi_pipe),
            [RegisteredDemuxers.r3d] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.r3d),
            [RegisteredDemuxers.rawvideo] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.rawvideo),
            [RegisteredDemuxers.realtext] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.realtext),
            [RegisteredDemuxers.redspark] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.redspark),
            [RegisteredDemuxers.rl2] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.rl2),
            [RegisteredDemuxers.rm] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.rm),
            [RegisteredDemuxers.roq] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.roq),
            [RegisteredDemuxers.rpl] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.rpl),
            [RegisteredDemuxers.rsd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.rsd),
            [RegisteredDemuxers.rso] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.rso),
            [RegisteredDemuxers.rtp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.rtp),
            [RegisteredDemuxers.rtsp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.rtsp),
            [RegisteredDemuxers.s16be] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.s16be),
            [RegisteredDemuxers.s16le] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.s16le),
            [RegisteredDemuxers.s24be] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.s24be),
            [RegisteredDemuxers.s24le] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.s24le),
            [RegisteredDemuxers.s32be] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.s32be),
            [RegisteredDemuxers.s32le] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.s32le),
            [RegisteredDemuxers.s337m] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.s337m),
            [RegisteredDemuxers.s8] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.s8),
            [RegisteredDemuxers.sami] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sami),
            [RegisteredDemuxers.sap] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sap),
            [RegisteredDemuxers.sbc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sbc),
            [RegisteredDemuxers.sbg] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sbg),
            [RegisteredDemuxers.scc] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.scc),
            [RegisteredDemuxers.scd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.scd),
            [RegisteredDemuxers.sdp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sdp),
            [RegisteredDemuxers.sdr2] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sdr2),
            [RegisteredDemuxers.sds] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sds),
            [RegisteredDemuxers.sdx] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sdx),
            [RegisteredDemuxers.sgi_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sgi_pipe),
            [RegisteredDemuxers.simbiosis_imx] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.simbiosis_imx),
            [RegisteredDemuxers.sunrast_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.sunrast_pipe),
            [RegisteredDemuxers.svg_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.svg_pipe),
            [RegisteredDemuxers.svs] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.svs),
            [RegisteredDemuxers.swf] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.swf),
            [RegisteredDemuxers.tak] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.tak),
            [RegisteredDemuxers.tedcaptions] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.tedcaptions),
            [RegisteredDemuxers.thp] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.thp),
            [RegisteredDemuxers.tiertexseq] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.tiertexseq),
            [RegisteredDemuxers.tiff_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.tiff_pipe),
            [RegisteredDemuxers.tmv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.tmv),
            [RegisteredDemuxers.truehd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.truehd),
            [RegisteredDemuxers.tta] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.tta),
            [RegisteredDemuxers.tty] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.tty),
            [RegisteredDemuxers.txd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.txd),
            [RegisteredDemuxers.ty] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.ty),
            [RegisteredDemuxers.u16be] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.u16be),
            [RegisteredDemuxers.vbn_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.vbn_pipe),
            [RegisteredDemuxers.vc1test] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.vc1test),
            [RegisteredDemuxers.vividas] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.vividas),
            [RegisteredDemuxers.vobsub] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.vobsub),
            [RegisteredDemuxers.vplayer] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.vplayer),
            [RegisteredDemuxers.wc3movie] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.wc3movie),
            [RegisteredDemuxers.webm_dash_manifest] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.webm_dash_manifest),
            [RegisteredDemuxers.webp_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.webp_pipe),
            [RegisteredDemuxers.webvtt] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.webvtt),
            [RegisteredDemuxers.wsaud] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.wsaud),
            [RegisteredDemuxers.wsd] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.wsd),
            [RegisteredDemuxers.wsvqa] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.wsvqa),
            [RegisteredDemuxers.wtv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.wtv),
            [RegisteredDemuxers.wv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.wv),
            [RegisteredDemuxers.wve] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.wve),
            [RegisteredDemuxers.xa] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.xa),
            [RegisteredDemuxers.xbin] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.xbin),
            [RegisteredDemuxers.xbm_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.xbm_pipe),
            [RegisteredDemuxers.xmv] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.xmv),
            [RegisteredDemuxers.xpm_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.xpm_pipe),
            [RegisteredDemuxers.xwd_pipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.xwd_pipe),
            [RegisteredDemuxers.yuv4mpegpipe] = typeof(global::Emby.Ffmpeg.Lib.Demuxers.yuv4mpegpipe),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredDemuxers value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
