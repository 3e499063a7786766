/*
 * Pairs each ffmpeg muxer key with a number from 1 to 173 and with the class that implements it.
 * The enum supplies the typed values, and keys that are not C# names travel in an Aliases
 * attribute. The extension class resolves a value to its class through a private table filled once
 * before first use. Member and class names differ for most of the first 31 members, so the table,
 * not the member name, says which class a value creates. A value absent from the table, such as 0
 * or any cast number past 173, yields null.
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
    public enum RegisteredMuxers
    {
        /// <summary>
        /// Values start at 1, leaving 0, the enum's default, without a member or class. This key
        /// maps to HashMuxer, the first of a run where the class is named apart from the key.
        /// </summary>
        hash = 1,

        /// <summary>
        /// hds, hevc, ismv and mov likewise resolve to classes with a Muxer suffix, so renaming one
        /// of those classes means changing only its line in the table, not the key.
        /// </summary>
        hds = 2,

        hevc = 3,

        ismv = 4,

        mov = 5,

        /// <summary>
        /// The signed PCM keys s24be to s8 map to PcmS classes, PcmS24BeMuxer for this one, while
        /// s16be and s16le further down map to classes named s16be and s16le.
        /// </summary>
        s24be = 6,

        s24le = 7,

        s32be = 8,

        s32le = 9,

        s8 = 10,

        /// <summary>
        /// u16be begins the unsigned PCM keys, which resolve to PcmUnsigned classes, here
        /// PcmUnsigned16BeMuxer.
        /// </summary>
        u16be = 11,

        u16le = 12,

        u24be = 13,

        u24le = 14,

        u32be = 15,

        u32le = 16,

        u8 = 17,

        /// <summary>
        /// sup resolves to PgsSubtitleMuxer; nothing in the key's text leads there, so look it up
        /// in the table when tracing this value.
        /// </summary>
        sup = 18,

        /// <summary>
        /// mlp and vc1 resolve to RawMlpMuxer and RawVc1Muxer; vc1 is 20 while vc1test further down
        /// is 158, a distinct key with its own class.
        /// </summary>
        mlp = 19,

        vc1 = 20,

        /// <summary>
        /// sap, sbc and scc resolve to SapMuxer, SbcMuxer and ScenaristCaptionMuxer respectively.
        /// </summary>
        sap = 21,

        sbc = 22,

        scc = 23,

        /// <summary>
        /// singlejpeg, like smjpeg at 26, maps to a class of its own name even though it sits among
        /// members whose classes are named differently.
        /// </summary>
        singlejpeg = 24,

        /// <summary>
        /// mmf resolves to SmafMuxer, another case where the class name cannot be derived from the
        /// key.
        /// </summary>
        mmf = 25,

        smjpeg = 26,

        /// <summary>
        /// svcd, swf, tee, tta and ttml resolve to SvcdMuxer, SwfMuxer, TeeMuxer, TtaMuxer and
        /// TtmlMuxer.
        /// </summary>
        svcd = 27,

        swf = 28,

        /// <summary>
        /// tee is also a member of RegisteredOutputProtocols, with value 5 there against 29 here;
        /// the two enums are separate types, and a tee from one is not a tee in the other.
        /// </summary>
        tee = 29,

        tta = 30,

        /// <summary>
        /// ttml at 31 ends the run of differently named classes. From _3g2 at 32 onward, each
        /// member maps to a class with the member's own name, and the members run in alphabetical
        /// order of their keys.
        /// </summary>
        ttml = 31,

        /// <summary>
        /// A C# identifier cannot start with a digit, so the member is _3g2 and the key 3g2 rides
        /// in the Aliases attribute; Enum.ToString on this value returns _3g2, not 3g2.
        /// </summary>
        [Aliases("3g2")]
        _3g2 = 32,

        /// <summary>
        /// Same form as _3g2: the attribute carries 3gp, the key that cannot be a member name.
        /// </summary>
        [Aliases("3gp")]
        _3gp = 33,

        a64 = 34,

        ac3 = 35,

        adts = 36,

        adx = 37,

        aiff = 38,

        alaw = 39,

        alp = 40,

        amr = 41,

        amv = 42,

        apm = 43,

        apng = 44,

        aptx = 45,

        aptx_hd = 46,

        argo_asf = 47,

        argo_cvg = 48,

        asf = 49,

        asf_stream = 50,

        ass = 51,

        ast = 52,

        au = 53,

        avi = 54,

        avif = 55,

        avm2 = 56,

        avs2 = 57,

        avs3 = 58,

        bit = 59,

        caf = 60,

        cavsvideo = 61,

        chromaprint = 62,

        codec2 = 63,

        codec2raw = 64,

        crc = 65,

        dash = 66,

        /// <summary>
        /// data is also an input-protocol member, value 11 there against 67 here; the names match,
        /// but the values differ and the classes lie in different namespaces.
        /// </summary>
        data = 67,

        daud = 68,

        dfpwm = 69,

        dirac = 70,

        dnxhd = 71,

        dts = 72,

        dv = 73,

        dvd = 74,

        eac3 = 75,

        f32be = 76,

        f32le = 77,

        f4v = 78,

        f64be = 79,

        f64le = 80,

        ffmetadata = 81,

        fifo = 82,

        fifo_test = 83,

        film_cpk = 84,

        filmstrip = 85,

        fits = 86,

        flac = 87,

        flv = 88,

        framecrc = 89,

        framehash = 90,

        framemd5 = 91,

        g722 = 92,

        g723_1 = 93,

        g726 = 94,

        g726le = 95,

        gif = 96,

        gsm = 97,

        gxf = 98,

        h261 = 99,

        h263 = 100,

        h264 = 101,

        /// <summary>
        /// hls is 18 among input protocols and 102 here, each mapping to a class named hls in its
        /// own namespace, InputProtocols or Muxers.
        /// </summary>
        hls = 102,

        ico = 103,

        ilbc = 104,

        image2 = 105,

        image2pipe = 106,

        ircam = 107,

        ivf = 108,

        jacosub = 109,

        kvag = 110,

        latm = 111,

        lrc = 112,

        m4v = 113,

        matroska = 114,

        /// <summary>
        /// md5 is also an output-protocol member at 14; here it is 115 and maps to Muxers.md5.
        /// </summary>
        md5 = 115,

        microdvd = 116,

        mjpeg = 117,

        mkvtimestamp_v2 = 118,

        mp2 = 119,

        mp3 = 120,

        /// <summary>
        /// mp4 at 121 maps to Muxers.mp4 and mov at 5 maps to MovMuxer, so the two keys resolve to
        /// different classes.
        /// </summary>
        mp4 = 121,

        mpeg = 122,

        mpeg1video = 123,

        mpeg2video = 124,

        mpegts = 125,

        mpjpeg = 126,

        mulaw = 127,

        mxf = 128,

        mxf_d10 = 129,

        mxf_opatom = 130,

        /// <summary>
        /// null is a C# keyword, so the @ marks a verbatim identifier; the member's name is null,
        /// and Enum.Parse with "null" finds it.
        /// </summary>
        @null = 131,

        obu = 132,

        oga = 133,

        ogg = 134,

        ogv = 135,

        oma = 136,

        opus = 137,

        rawvideo = 138,

        rm = 139,

        roq = 140,

        rso = 141,

        /// <summary>
        /// rtp has a different number in each of the three enums: 29 for input protocols, 2 for
        /// output protocols and 142 here.
        /// </summary>
        rtp = 142,

        rtp_mpegts = 143,

        rtsp = 144,

        /// <summary>
        /// s16be and s16le map to classes named like the members, Muxers.s16be and Muxers.s16le,
        /// unlike the PcmS classes used for s24be through s8 near the top.
        /// </summary>
        s16be = 145,

        s16le = 146,

        /// <summary>
        /// The attribute string names two keys, sdl and sdl2, separated by a comma. The member name
        /// joins them with an underscore, and the table gives the single value 147 one class,
        /// Muxers.sdl_sdl2.
        /// </summary>
        [Aliases("sdl,sdl2")]
        sdl_sdl2 = 147,

        segment = 148,

        smoothstreaming = 149,

        sox = 150,

        spdif = 151,

        spx = 152,

        srt = 153,

        /// <summary>
        /// As with sdl_sdl2, one member stands for the two comma-separated keys stream_segment and
        /// ssegment, and it maps to one class, stream_segment_ssegment.
        /// </summary>
        [Aliases("stream_segment,ssegment")]
        stream_segment_ssegment = 154,

        /// <summary>
        /// streamhash at 155 is its own key with class streamhash; hash at 1 maps to HashMuxer and
        /// framehash at 90 maps to framehash.
        /// </summary>
        streamhash = 155,

        truehd = 156,

        uncodedframecrc = 157,

        vc1test = 158,

        /// <summary>
        /// vcd maps to Muxers.vcd, while svcd near the top maps to SvcdMuxer; the two keys have
        /// separate values, 159 and 27.
        /// </summary>
        vcd = 159,

        vidc = 160,

        vob = 161,

        voc = 162,

        w64 = 163,

        wav = 164,

        webm = 165,

        webm_chunk = 166,

        webm_dash_manifest = 167,

        webp = 168,

        webvtt = 169,

        wsaud = 170,

        wtv = 171,

        wv = 172,

        /// <summary>
        /// Values run from 1 to 173 without gaps, so a number outside that range cast to this enum
        /// names no member and gets null from GetFeatureImplementationType.
        /// </summary>
        yuv4mpegpipe = 173,
    }

    /// <summary>
    /// Extension class for muxer values: RegisteredMuxers.mp4.GetFeatureImplementationType()
    /// returns typeof(Muxers.mp4), and RegisteredMuxers.mov returns typeof(Muxers.MovMuxer).
    /// </summary>
    public static class RegisteredMuxersExtensions
    {
        /// <summary>
        /// Index assignments fill the table, so a repeated key would silently replace the earlier
        /// class where Add would throw. A member added to the enum without a line here still
        /// compiles, and GetFeatureImplementationType then returns null for it.
        /// </summary>
        private static readonly Dictionary<RegisteredMuxers, Type> Types = new Dictionary<RegisteredMuxers, Type>
        {
            [RegisteredMuxers.hash] = typeof(global::Emby.Ffmpeg.Lib.Muxers.HashMuxer),
            [RegisteredMuxers.hds] = typeof(global::Emby.Ffmpeg.Lib.Muxers.HdsMuxer),
            [RegisteredMuxers.hevc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.HevcMuxer),
            [RegisteredMuxers.ismv] = typeof(global::Emby.Ffmpeg.Lib.Muxers.IsmvMuxer),
            [RegisteredMuxers.mov] = typeof(global::Emby.Ffmpeg.Lib.Muxers.MovMuxer),
            [RegisteredMuxers.s24be] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmS24BeMuxer),
            [RegisteredMuxers.s24le] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmS24LeMuxer),
            [RegisteredMuxers.s32be] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmS32BeMuxer),
            [RegisteredMuxers.s32le] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmS32LeMuxer),
            [RegisteredMuxers.s8] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmS8Muxer),
            [RegisteredMuxers.u16be] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmUnsigned16BeMuxer),
            [RegisteredMuxers.u16le] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmUnsigned16LeMuxer),
            [RegisteredMuxers.u24be] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmUnsigned24BeMuxer),
            [RegisteredMuxers.u24le] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmUnsigned24LeMuxer),
            [RegisteredMuxers.u32be] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmUnsigned32BeMuxer),
            [RegisteredMuxers.u32le] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmUnsigned32LeMuxer),
            [RegisteredMuxers.u8] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PcmUnsigned8Muxer),
            [RegisteredMuxers.sup] = typeof(global::Emby.Ffmpeg.Lib.Muxers.PgsSubtitleMuxer),
            [RegisteredMuxers.mlp] = typeof(global::Emby.Ffmpeg.Lib.Muxers.RawMlpMuxer),
            [RegisteredMuxers.vc1] = typeof(global::Emby.Ffmpeg.Lib.Muxers.RawVc1Muxer),
            [RegisteredMuxers.sap] = typeof(global::Emby.Ffmpeg.Lib.Muxers.SapMuxer),
            [RegisteredMuxers.sbc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.SbcMuxer),
            [RegisteredMuxers.scc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ScenaristCaptionMuxer),
            [RegisteredMuxers.singlejpeg] = typeof(global::Emby.Ffmpeg.Lib.Muxers.singlejpeg),
            [RegisteredMuxers.mmf] = typeof(global::Emby.Ffmpeg.Lib.Muxers.SmafMuxer),
            [RegisteredMuxers.smjpeg] = typeof(global::Emby.Ffmpeg.Lib.Muxers.smjpeg),
            [RegisteredMuxers.svcd] = typeof(global::Emby.Ffmpeg.Lib.Muxers.SvcdMuxer),
            [RegisteredMuxers.swf] = typeof(global::Emby.Ffmpeg.Lib.Muxers.SwfMuxer),
            [RegisteredMuxers.tee] = typeof(global::Emby.Ffmpeg.Lib.Muxers.TeeMuxer),
            [RegisteredMuxers.tta] = typeof(global::Emby.Ffmpeg.Lib.Muxers.TtaMuxer),
            [RegisteredMuxers.ttml] = typeof(global::Emby.Ffmpeg.Lib.Muxers.TtmlMuxer),
            [RegisteredMuxers._3g2] = typeof(global::Emby.Ffmpeg.Lib.Muxers._3g2),
            [RegisteredMuxers._3gp] = typeof(global::Emby.Ffmpeg.Lib.Muxers._3gp),
            [RegisteredMuxers.a64] = typeof(global::Emby.Ffmpeg.Lib.Muxers.a64),
            [RegisteredMuxers.ac3] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ac3),
            [RegisteredMuxers.adts] = typeof(global::Emby.Ffmpeg.Lib.Muxers.adts),
            [RegisteredMuxers.adx] = typeof(global::Emby.Ffmpeg.Lib.Muxers.adx),
            [RegisteredMuxers.aiff] = typeof(global::Emby.Ffmpeg.Lib.Muxers.aiff),
            [RegisteredMuxers.alaw] = typeof(global::Emby.Ffmpeg.Lib.Muxers.alaw),
            [RegisteredMuxers.alp] = typeof(global::Emby.Ffmpeg.Lib.Muxers.alp),
            [RegisteredMuxers.amr] = typeof(global::Emby.Ffmpeg.Lib.Muxers.amr),
            [RegisteredMuxers.amv] = typeof(global::Emby.Ffmpeg.Lib.Muxers.amv),
            [RegisteredMuxers.apm] = typeof(global::Emby.Ffmpeg.Lib.Muxers.apm),
            [RegisteredMuxers.apng] = typeof(global::Emby.Ffmpeg.Lib.Muxers.apng),
            [RegisteredMuxers.aptx] = typeof(global::Emby.Ffmpeg.Lib.Muxers.aptx),
            [RegisteredMuxers.aptx_hd] = typeof(global::Emby.Ffmpeg.Lib.Muxers.aptx_hd),
            [RegisteredMuxers.argo_asf] = typeof(global::Emby.Ffmpeg.Lib.Muxers.argo_asf),
            [RegisteredMuxers.argo_cvg] = typeof(global::Emby.Ffmpeg.Lib.Muxers.argo_cvg),
            [RegisteredMuxers.asf] = typeof(global::Emby.Ffmpeg.Lib.Muxers.asf),
            [RegisteredMuxers.asf_stream] = typeof(global::Emby.Ffmpeg.Lib.Muxers.asf_stream),
            [RegisteredMuxers.ass] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ass),
            [RegisteredMuxers.ast] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ast),
            [RegisteredMuxers.au] = typeof(global::Emby.Ffmpeg.Lib.Muxers.au),
            [RegisteredMuxers.avi] = typeof(global::Emby.Ffmpeg.Lib.Muxers.avi),
            [RegisteredMuxers.avif] = typeof(global::Emby.Ffmpeg.Lib.Muxers.avif),
            [RegisteredMuxers.avm2] = typeof(global::Emby.Ffmpeg.Lib.Muxers.avm2),
            [RegisteredMuxers.avs2] = typeof(global::Emby.Ffmpeg.Lib.Muxers.avs2),
            [RegisteredMuxers.avs3] = typeof(global::Emby.Ffmpeg.Lib.Muxers.avs3),
            [RegisteredMuxers.bit] = typeof(global::Emby.Ffmpeg.Lib.Muxers.bit),
            [RegisteredMuxers.caf] = typeof(global::Emby.Ffmpeg.Lib.Muxers.caf),
            [RegisteredMuxers.cavsvideo] = typeof(global::Emby.Ffmpeg.Lib.Muxers.cavsvideo),
            [RegisteredMuxers.chromaprint] = typeof(global::Emby.Ffmpeg.Lib.Muxers.chromaprint),
            [RegisteredMuxers.codec2] = typeof(global::Emby.Ffmpeg.Lib.Muxers.codec2),
            [RegisteredMuxers.codec2raw] = typeof(global::Emby.Ffmpeg.Lib.Muxers.codec2raw),
            [RegisteredMuxers.crc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.crc),
            [RegisteredMuxers.dash] = typeof(global::Emby.Ffmpeg.Lib.Muxers.dash),
            [RegisteredMuxers.data] = typeof(global::Emby.Ffmpeg.Lib.Muxers.data),
            [RegisteredMuxers.daud] = typeof(global::Emby.Ffmpeg.Lib.Muxers.daud),
            [RegisteredMuxers.dfpwm] = typeof(global::Emby.Ffmpeg.Lib.Muxers.dfpwm),
            [RegisteredMuxers.dirac] = typeof(global::Emby.Ffmpeg.Lib.Muxers.dirac),
            [RegisteredMuxers.dnxhd] = typeof(global::Emby.Ffmpeg.Lib.Muxers.dnxhd),
            [RegisteredMuxers.dts] = typeof(global::Emby.Ffmpeg.Lib.Muxers.dts),
            [RegisteredMuxers.dv] = typeof(global::Emby.Ffmpeg.Lib.Muxers.dv),
            [RegisteredMuxers.dvd] = typeof(global::Emby.Ffmpeg.Lib.Muxers.dvd),
            [RegisteredMuxers.eac3] = typeof(global::Emby.Ffmpeg.Lib.Muxers.eac3),
            [RegisteredMuxers.f32be] = typeof(global::Emby.Ffmpeg.Lib.Muxers.f32be),
            [RegisteredMuxers.f32le] = typeof(global::Emby.Ffmpeg.Lib.Muxers.f32le),
            [RegisteredMuxers.f4v] = typeof(global::Emby.Ffmpeg.Lib.Muxers.f4v),
            [RegisteredMuxers.f64be] = typeof(global::Emby.Ffmpeg.Lib.Muxers.f64be),
            [RegisteredMuxers.f64le] = typeof(global::Emby.Ffmpeg.Lib.Muxers.f64le),
            [RegisteredMuxers.ffmetadata] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ffmetadata),
            [RegisteredMuxers.fifo] = typeof(global::Emby.Ffmpeg.Lib.Muxers.fifo),
            [RegisteredMuxers.fifo_test] = typeof(global::Emby.Ffmpeg.Lib.Muxers.fifo_test),
            [RegisteredMuxers.film_cpk] = typeof(global::Emby.Ffmpeg.Lib.Muxers.film_cpk),
            [RegisteredMuxers.filmstrip] = typeof(global::Emby.Ffmpeg.Lib.Muxers.filmstrip),
            [RegisteredMuxers.fits] = typeof(global::Emby.Ffmpeg.Lib.Muxers.fits),
            [RegisteredMuxers.flac] = typeof(global::Emby.Ffmpeg.Lib.Muxers.flac),
            [RegisteredMuxers.flv] = typeof(global::Emby.Ffmpeg.Lib.Muxers.flv),
            [RegisteredMuxers.framecrc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.framecrc),
            [RegisteredMuxers.framehash] = typeof(global::Emby.Ffmpeg.Lib.Muxers.framehash),
            [RegisteredMuxers.framemd5] = typeof(global::Emby.Ffmpeg.Lib.Muxers.framemd5),
            [RegisteredMuxers.g722] = typeof(global::Emby.Ffmpeg.Lib.Muxers.g722),
            [RegisteredMuxers.g723_1] = typeof(global::Emby.Ffmpeg.Lib.Muxers.g723_1),
            [RegisteredMuxers.g726] = typeof(global::Emby.Ffmpeg.Lib.Muxers.g726),
            [RegisteredMuxers.g726le] = typeof(global::Emby.Ffmpeg.Lib.Muxers.g726le),
            [RegisteredMuxers.gif] = typeof(global::Emby.Ffmpeg.Lib.Muxers.gif),
            [RegisteredMuxers.gsm] = typeof(global::Emby.Ffmpeg.Lib.Muxers.gsm),
            [RegisteredMuxers.gxf] = typeof(global::Emby.Ffmpeg.Lib.Muxers.gxf),
            [RegisteredMuxers.h261] = typeof(global::Emby.Ffmpeg.Lib.Muxers.h261),
            [RegisteredMuxers.h263] = typeof(global::Emby.Ffmpeg.Lib.Muxers.h263),
            [RegisteredMuxers.h264] = typeof(global::Emby.Ffmpeg.Lib.Muxers.h264),
            [RegisteredMuxers.hls] = typeof(global::Emby.Ffmpeg.Lib.Muxers.hls),
            [RegisteredMuxers.ico] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ico),
            [RegisteredMuxers.ilbc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ilbc),
            [RegisteredMuxers.image2] = typeof(global::Emby.Ffmpeg.Lib.Muxers.image2),
            [RegisteredMuxers.image2pipe] = typeof(global::Emby.Ffmpeg.Lib.Muxers.image2pipe),
            [RegisteredMuxers.ircam] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ircam),
            [RegisteredMuxers.ivf] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ivf),
            [RegisteredMuxers.jacosub] = typeof(global::Emby.Ffmpeg.Lib.Muxers.jacosub),
            [RegisteredMuxers.kvag] = typeof(global::Emby.Ffmpeg.Lib.Muxers.kvag),
            [RegisteredMuxers.latm] = typeof(global::Emby.Ffmpeg.Lib.Muxers.latm),
            [RegisteredMuxers.lrc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.lrc),
            [RegisteredMuxers.m4v] = typeof(global::Emby.Ffmpeg.Lib.Muxers.m4v),
            [RegisteredMuxers.matroska] = typeof(global::Emby.Ffmpeg.Lib.Muxers.matroska),
            [RegisteredMuxers.md5] = typeof(global::Emby.Ffmpeg.Lib.Muxers.md5),
            [RegisteredMuxers.microdvd] = typeof(global::Emby.Ffmpeg.Lib.Muxers.microdvd),
            [RegisteredMuxers.mjpeg] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mjpeg),
            [RegisteredMuxers.mkvtimestamp_v2] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mkvtimestamp_v2),
            [RegisteredMuxers.mp2] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mp2),
            [RegisteredMuxers.mp3] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mp3),
            [RegisteredMuxers.mp4] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mp4),
            [RegisteredMuxers.mpeg] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mpeg),
            [RegisteredMuxers.mpeg1video] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mpeg1video),
            [RegisteredMuxers.mpeg2video] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mpeg2video),
            [RegisteredMuxers.mpegts] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mpegts),
            [RegisteredMuxers.mpjpeg] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mpjpeg),
            [RegisteredMuxers.mulaw] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mulaw),
            [RegisteredMuxers.mxf] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mxf),
            [RegisteredMuxers.mxf_d10] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mxf_d10),
            [RegisteredMuxers.mxf_opatom] = typeof(global::Emby.Ffmpeg.Lib.Muxers.mxf_opatom),
            [RegisteredMuxers.@null] = typeof(global::Emby.Ffmpeg.Lib.Muxers.@null),
            [RegisteredMuxers.obu] = typeof(global::Emby.Ffmpeg.Lib.Muxers.obu),
            [RegisteredMuxers.oga] = typeof(global::Emby.Ffmpeg.Lib.Muxers.oga),
            [RegisteredMuxers.ogg] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ogg),
            [RegisteredMuxers.ogv] = typeof(global::Emby.Ffmpeg.Lib.Muxers.ogv),
            [RegisteredMuxers.oma] = typeof(global::Emby.Ffmpeg.Lib.Muxers.oma),
            [RegisteredMuxers.opus] = typeof(global::Emby.Ffmpeg.Lib.Muxers.opus),
            [RegisteredMuxers.rawvideo] = typeof(global::Emby.Ffmpeg.Lib.Muxers.rawvideo),
            [RegisteredMuxers.rm] = typeof(global::Emby.Ffmpeg.Lib.Muxers.rm),
            [RegisteredMuxers.roq] = typeof(global::Emby.Ffmpeg.Lib.Muxers.roq),
            [RegisteredMuxers.rso] = typeof(global::Emby.Ffmpeg.Lib.Muxers.rso),
            [RegisteredMuxers.rtp] = typeof(global::Emby.Ffmpeg.Lib.Muxers.rtp),
            [RegisteredMuxers.rtp_mpegts] = typeof(global::Emby.Ffmpeg.Lib.Muxers.rtp_mpegts),
            [RegisteredMuxers.rtsp] = typeof(global::Emby.Ffmpeg.Lib.Muxers.rtsp),
            [RegisteredMuxers.s16be] = typeof(global::Emby.Ffmpeg.Lib.Muxers.s16be),
            [RegisteredMuxers.s16le] = typeof(global::Emby.Ffmpeg.Lib.Muxers.s16le),
            [RegisteredMuxers.sdl_sdl2] = typeof(global::Emby.Ffmpeg.Lib.Muxers.sdl_sdl2),
            [RegisteredMuxers.segment] = typeof(global::Emby.Ffmpeg.Lib.Muxers.segment),
            [RegisteredMuxers.smoothstreaming] = typeof(global::Emby.Ffmpeg.Lib.Muxers.smoothstreaming),
            [RegisteredMuxers.sox] = typeof(global::Emby.Ffmpeg.Lib.Muxers.sox),
            [RegisteredMuxers.spdif] = typeof(global::Emby.Ffmpeg.Lib.Muxers.spdif),
            [RegisteredMuxers.spx] = typeof(global::Emby.Ffmpeg.Lib.Muxers.spx),
            [RegisteredMuxers.srt] = typeof(global::Emby.Ffmpeg.Lib.Muxers.srt),
            [RegisteredMuxers.stream_segment_ssegment] = typeof(global::Emby.Ffmpeg.Lib.Muxers.stream_segment_ssegment),
            [RegisteredMuxers.streamhash] = typeof(global::Emby.Ffmpeg.Lib.Muxers.streamhash),
            [RegisteredMuxers.truehd] = typeof(global::Emby.Ffmpeg.Lib.Muxers.truehd),
            [RegisteredMuxers.uncodedframecrc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.uncodedframecrc),
            [RegisteredMuxers.vc1test] = typeof(global::Emby.Ffmpeg.Lib.Muxers.vc1test),
            [RegisteredMuxers.vcd] = typeof(global::Emby.Ffmpeg.Lib.Muxers.vcd),
            [RegisteredMuxers.vidc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.vidc),
            [RegisteredMuxers.vob] = typeof(global::Emby.Ffmpeg.Lib.Muxers.vob),
            [RegisteredMuxers.voc] = typeof(global::Emby.Ffmpeg.Lib.Muxers.voc),
            [RegisteredMuxers.w64] = typeof(global::Emby.Ffmpeg.Lib.Muxers.w64),
            [RegisteredMuxers.wav] = typeof(global::Emby.Ffmpeg.Lib.Muxers.wav),
            [RegisteredMuxers.webm] = typeof(global::Emby.Ffmpeg.Lib.Muxers.webm),
            [RegisteredMuxers.webm_chunk] = typeof(global::Emby.Ffmpeg.Lib.Muxers.webm_chunk),
            [RegisteredMuxers.webm_dash_manifest] = typeof(global::Emby.Ffmpeg.Lib.Muxers.webm_dash_manifest),
            [RegisteredMuxers.webp] = typeof(global::Emby.Ffmpeg.Lib.Muxers.webp),
            [RegisteredMuxers.webvtt] = typeof(global::Emby.Ffmpeg.Lib.Muxers.webvtt),
            [RegisteredMuxers.wsaud] = typeof(global::Emby.Ffmpeg.Lib.Muxers.wsaud),
            [RegisteredMuxers.wtv] = typeof(global::Emby.Ffmpeg.Lib.Muxers.wtv),
            [RegisteredMuxers.wv] = typeof(global::Emby.Ffmpeg.Lib.Muxers.wv),
            [RegisteredMuxers.yuv4mpegpipe] = typeof(global::Emby.Ffmpeg.Lib.Muxers.yuv4mpegpipe),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredMuxers value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
