/*
 * Gives each registered audio decoder a fixed number and maps it to the class that implements it.
 * The enum assigns every member an explicit value from 1 to 145. RegisteredAudioDecodersExtensions
 * builds one static dictionary from those values to Type objects, and GetFeatureImplementationType
 * only reads it. A value with no entry gets null rather than an exception: 0, and any integer
 * outside 1 to 145 cast to the enum, have no entry. Adding a decoder takes both a new member and a
 * matching dictionary entry, because a member without an entry still compiles but resolves to
 * null.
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
    public enum RegisteredAudioDecoders
    {
        /// <summary>
        /// Numbering starts at 1 and no member has 0, so default(RegisteredAudioDecoders) names no
        /// member and finds no class. The first twelve members, mp3adu through xma2, map to classes
        /// with Pascal-cased names ending in Decoder, such as Mp3AduDecoder. The members from aac
        /// onward use classes named exactly like the member.
        /// </summary>
        mp3adu = 1,

        /// <summary>
        /// mp3on4 = 2 and mp3on4float = 103 are separate members with separate classes,
        /// Mp3On4Decoder and mp3on4float. Picking one never resolves to the other's type.
        /// </summary>
        mp3on4 = 2,

        /// <summary>
        /// The class for mpc7 does not repeat the member's name. The dictionary below is therefore
        /// the only reliable way to find which class a member in this first group resolves to.
        /// </summary>
        mpc7 = 3,

        mpc8 = 4,

        on2avc = 5,

        /// <summary>
        /// opus = 6 and libopus = 89 are distinct members that map to distinct classes, OpusDecoder
        /// and libopus. Swapping one value for the other changes which implementation the lookup
        /// returns.
        /// </summary>
        opus = 6,

        /// <summary>
        /// A C# identifier cannot begin with a digit, so the member carries a leading underscore
        /// and the Aliases attribute holds the real key "8svx_exp". Calling ToString() on this
        /// value gives "_8svx_exp", not the key.
        /// </summary>
        [Aliases("8svx_exp")]
        _8svx_exp = 7,

        /// <summary>
        /// Same pattern as _8svx_exp: the underscore makes the name legal, and the alias keeps the
        /// key "8svx_fib". The dictionary maps it to Svx8FibDecoder.
        /// </summary>
        [Aliases("8svx_fib")]
        _8svx_fib = 8,

        ws_snd1 = 9,

        xan_dpcm = 10,

        xma1 = 11,

        /// <summary>
        /// xma2 = 12 is the last member whose class name differs from the member name. From 13 on,
        /// member and class names match.
        /// </summary>
        xma2 = 12,

        /// <summary>
        /// From aac = 13 through wmavoice = 145, members follow name order and each maps to the
        /// same-named class in the AudioDecoders namespace. For example, aac resolves to
        /// AudioDecoders.aac.
        /// </summary>
        aac = 13,

        /// <summary>
        /// aac_fixed = 14 is a separate member from aac = 13 with its own class. The two never
        /// share a dictionary entry.
        /// </summary>
        aac_fixed = 14,

        aac_latm = 15,

        ac3 = 16,

        ac3_fixed = 17,

        ac4 = 18,

        /// <summary>
        /// The key "acelp.kelvin" contains a dot, which no identifier may hold, so the member name
        /// uses an underscore and the alias keeps the dotted key. With _8svx_exp and _8svx_fib, it
        /// is one of three members that carry an alias.
        /// </summary>
        [Aliases("acelp.kelvin")]
        acelp_kelvin = 19,

        adpcm_4xm = 20,

        adpcm_adx = 21,

        adpcm_afc = 22,

        adpcm_agm = 23,

        adpcm_aica = 24,

        adpcm_argo = 25,

        adpcm_ima_ws = 26,

        adpcm_ms = 27,

        adpcm_mtaf = 28,

        adpcm_psx = 29,

        /// <summary>
        /// The three sbpro variants take 30, 31 and 32, and each maps to its own class. The values
        /// are explicit, so moving a line does not renumber them.
        /// </summary>
        adpcm_sbpro_2 = 30,

        adpcm_sbpro_3 = 31,

        adpcm_sbpro_4 = 32,

        adpcm_swf = 33,

        adpcm_thp = 34,

        adpcm_thp_le = 35,

        adpcm_vima = 36,

        adpcm_xa = 37,

        adpcm_yamaha = 38,

        adpcm_zork = 39,

        alac = 40,

        als = 41,

        /// <summary>
        /// amrnb = 42 and libopencore_amrnb = 87 are distinct members with distinct classes. The
        /// same holds for amrwb = 43 and libopencore_amrwb = 88.
        /// </summary>
        amrnb = 42,

        amrwb = 43,

        aptx = 44,

        aptx_hd = 45,

        atrac1 = 46,

        atrac3 = 47,

        atrac3al = 48,

        atrac3plus = 49,

        atrac3plusal = 50,

        atrac9 = 51,

        binkaudio_dct = 52,

        binkaudio_rdft = 53,

        bmv_audio = 54,

        comfortnoise = 55,

        cook = 56,

        dca = 57,

        derf_dpcm = 58,

        dfpwm = 59,

        dolby_e = 60,

        /// <summary>
        /// The four dsd members take 61 to 64 in name order, planar variants directly after their
        /// base form. Each resolves to the class of the same name.
        /// </summary>
        dsd_lsbf = 61,

        dsd_lsbf_planar = 62,

        dsd_msbf = 63,

        dsd_msbf_planar = 64,

        dsicinaudio = 65,

        dss_sp = 66,

        dst = 67,

        dvaudio = 68,

        evrc = 69,

        fastaudio = 70,

        flac = 71,

        g722 = 72,

        g723_1 = 73,

        g726 = 74,

        g726le = 75,

        g729 = 76,

        gremlin_dpcm = 77,

        gsm = 78,

        gsm_ms = 79,

        hca = 80,

        hcom = 81,

        iac = 82,

        ilbc = 83,

        imc = 84,

        interplay_dpcm = 85,

        interplayacm = 86,

        libopencore_amrnb = 87,

        libopencore_amrwb = 88,

        /// <summary>
        /// libopus = 89 resolves to AudioDecoders.libopus, not to OpusDecoder, which belongs to
        /// opus = 6.
        /// </summary>
        libopus = 89,

        libspeex = 90,

        libvorbis = 91,

        mace3 = 92,

        mace6 = 93,

        metasound = 94,

        mlp = 95,

        mp1 = 96,

        mp1float = 97,

        mp2 = 98,

        mp2float = 99,

        /// <summary>
        /// mp3 = 100 resolves to AudioDecoders.mp3. The neighbouring float members 101 to 103 each
        /// resolve to their own class.
        /// </summary>
        mp3 = 100,

        /// <summary>
        /// mp3adufloat = 101 is unrelated in the lookup to mp3adu = 1. It maps to
        /// AudioDecoders.mp3adufloat, while mp3adu maps to Mp3AduDecoder.
        /// </summary>
        mp3adufloat = 101,

        mp3float = 102,

        mp3on4float = 103,

        msnsiren = 104,

        nellymoser = 105,

        paf_audio = 106,

        /// <summary>
        /// The pcm members occupy 107 to 123 in name order, so pcm_s16be_planar = 119 comes before
        /// pcm_s16le = 120.
        /// </summary>
        pcm_alaw = 107,

        pcm_bluray = 108,

        pcm_dvd = 109,

        pcm_f16le = 110,

        pcm_f24le = 111,

        pcm_f32be = 112,

        pcm_f32le = 113,

        pcm_f64be = 114,

        pcm_f64le = 115,

        pcm_lxf = 116,

        pcm_mulaw = 117,

        pcm_s16be = 118,

        pcm_s16be_planar = 119,

        pcm_s16le = 120,

        pcm_s16le_planar = 121,

        pcm_s24be = 122,

        /// <summary>
        /// pcm_zork = 123 is the last pcm member. It is distinct from adpcm_zork = 39, and each has
        /// its own class.
        /// </summary>
        pcm_zork = 123,

        sdx2_dpcm = 124,

        shorten = 125,

        sipr = 126,

        siren = 127,

        smackaud = 128,

        sol_dpcm = 129,

        sonic = 130,

        speex = 131,

        tak = 132,

        truehd = 133,

        truespeech = 134,

        tta = 135,

        twinvq = 136,

        vmdaudio = 137,

        /// <summary>
        /// vorbis = 138 and libvorbis = 91 are separate members. Each resolves to the class of its
        /// own name.
        /// </summary>
        vorbis = 138,

        wavesynth = 139,

        wavpack = 140,

        wmalossless = 141,

        wmapro = 142,

        wmav1 = 143,

        wmav2 = 144,

        /// <summary>
        /// wmavoice = 145 is the highest value. A new member needs an unused number and its own
        /// entry in the dictionary, or the lookup returns null for it.
        /// </summary>
        wmavoice = 145,
    }

    /// <summary>
    /// The class is static so GetFeatureImplementationType can be called on an enum value, as
    /// value.GetFeatureImplementationType(). Its table stays private, so the method is the only way
    /// in.
    /// </summary>
    public static class RegisteredAudioDecodersExtensions
    {
        /// <summary>
        /// The table holds exactly one entry for each of the 145 members, in the enum's order, with
        /// full global:: type names. Index initializers call the setter, so a repeated key silently
        /// replaces the earlier entry instead of throwing as Add would. readonly fixes only the
        /// reference, but nothing shown writes to the dictionary after it is built.
        /// </summary>
        private static readonly Dictionary<RegisteredAudioDecoders, Type> Types = new Dictionary<RegisteredAudioDecoders, Type>
        {
            [RegisteredAudioDecoders.mp3adu] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.Mp3AduDecoder),
            [RegisteredAudioDecoders.mp3on4] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.Mp3On4Decoder),
            [RegisteredAudioDecoders.mpc7] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.MusepackSv7Decoder),
            [RegisteredAudioDecoders.mpc8] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.MusepackSv8Decoder),
            [RegisteredAudioDecoders.on2avc] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.On2AvcDecoder),
            [RegisteredAudioDecoders.opus] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.OpusDecoder),
            [RegisteredAudioDecoders._8svx_exp] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.Svx8ExpDecoder),
            [RegisteredAudioDecoders._8svx_fib] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.Svx8FibDecoder),
            [RegisteredAudioDecoders.ws_snd1] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.WestwoodSnd1Decoder),
            [RegisteredAudioDecoders.xan_dpcm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.XanDpcmDecoder),
            [RegisteredAudioDecoders.xma1] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.Xma1Decoder),
            [RegisteredAudioDecoders.xma2] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.Xma2Decoder),
            [RegisteredAudioDecoders.aac] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.aac),
            [RegisteredAudioDecoders.aac_fixed] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.aac_fixed),
            [RegisteredAudioDecoders.aac_latm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.aac_latm),
            [RegisteredAudioDecoders.ac3] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.ac3),
            [RegisteredAudioDecoders.ac3_fixed] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.ac3_fixed),
            [RegisteredAudioDecoders.ac4] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.ac4),
            [RegisteredAudioDecoders.acelp_kelvin] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.acelp_kelvin),
            [RegisteredAudioDecoders.adpcm_4xm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_4xm),
            [RegisteredAudioDecoders.adpcm_adx] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_adx),
            [RegisteredAudioDecoders.adpcm_afc] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_afc),
            [RegisteredAudioDecoders.adpcm_agm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_agm),
            [RegisteredAudioDecoders.adpcm_aica] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_aica),
            [RegisteredAudioDecoders.adpcm_argo] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_argo),
            [RegisteredAudioDecoders.adpcm_ima_ws] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_ima_ws),
            [RegisteredAudioDecoders.adpcm_ms] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_ms),
            [RegisteredAudioDecoders.adpcm_mtaf] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_mtaf),
            [RegisteredAudioDecoders.adpcm_psx] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_psx),
            [RegisteredAudioDecoders.adpcm_sbpro_2] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_sbpro_2),
            [RegisteredAudioDecoders.adpcm_sbpro_3] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_sbpro_3),
            [RegisteredAudioDecoders.adpcm_sbpro_4] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_sbpro_4),
            [RegisteredAudioDecoders.adpcm_swf] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_swf),
            [RegisteredAudioDecoders.adpcm_thp] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_thp),
            [RegisteredAudioDecoders.adpcm_thp_le] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_thp_le),
            [RegisteredAudioDecoders.adpcm_vima] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_vima),
            [RegisteredAudioDecoders.adpcm_xa] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_xa),
            [RegisteredAudioDecoders.adpcm_yamaha] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_yamaha),
            [RegisteredAudioDecoders.adpcm_zork] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.adpcm_zork),
            [RegisteredAudioDecoders.alac] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.alac),
            [RegisteredAudioDecoders.als] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.als),
            [RegisteredAudioDecoders.amrnb] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.amrnb),
            [RegisteredAudioDecoders.amrwb] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.amrwb),
            [RegisteredAudioDecoders.aptx] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.aptx),
            [RegisteredAudioDecoders.aptx_hd] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.aptx_hd),
            [RegisteredAudioDecoders.atrac1] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.atrac1),
            [RegisteredAudioDecoders.atrac3] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.atrac3),
            [RegisteredAudioDecoders.atrac3al] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.atrac3al),
            [RegisteredAudioDecoders.atrac3plus] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.atrac3plus),
            [RegisteredAudioDecoders.atrac3plusal] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.atrac3plusal),
            [RegisteredAudioDecoders.atrac9] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.atrac9),
            [RegisteredAudioDecoders.binkaudio_dct] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.binkaudio_dct),
            [RegisteredAudioDecoders.binkaudio_rdft] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.binkaudio_rdft),
            [RegisteredAudioDecoders.bmv_audio] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.bmv_audio),
            [RegisteredAudioDecoders.comfortnoise] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.comfortnoise),
            [RegisteredAudioDecoders.cook] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.cook),
            [RegisteredAudioDecoders.dca] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dca),
            [RegisteredAudioDecoders.derf_dpcm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.derf_dpcm),
            [RegisteredAudioDecoders.dfpwm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dfpwm),
            [RegisteredAudioDecoders.dolby_e] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dolby_e),
            [RegisteredAudioDecoders.dsd_lsbf] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dsd_lsbf),
            [RegisteredAudioDecoders.dsd_lsbf_planar] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dsd_lsbf_planar),
            [RegisteredAudioDecoders.dsd_msbf] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dsd_msbf),
            [RegisteredAudioDecoders.dsd_msbf_planar] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dsd_msbf_planar),
            [RegisteredAudioDecoders.dsicinaudio] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dsicinaudio),
            [RegisteredAudioDecoders.dss_sp] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dss_sp),
            [RegisteredAudioDecoders.dst] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dst),
            [RegisteredAudioDecoders.dvaudio] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.dvaudio),
            [RegisteredAudioDecoders.evrc] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.evrc),
            [RegisteredAudioDecoders.fastaudio] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.fastaudio),
            [RegisteredAudioDecoders.flac] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.flac),
            [RegisteredAudioDecoders.g722] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.g722),
            [RegisteredAudioDecoders.g723_1] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.g723_1),
            [RegisteredAudioDecoders.g726] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.g726),
            [RegisteredAudioDecoders.g726le] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.g726le),
            [RegisteredAudioDecoders.g729] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.g729),
            [RegisteredAudioDecoders.gremlin_dpcm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.gremlin_dpcm),
            [RegisteredAudioDecoders.gsm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.gsm),
            [RegisteredAudioDecoders.gsm_ms] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.gsm_ms),
            [RegisteredAudioDecoders.hca] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.hca),
            [RegisteredAudioDecoders.hcom] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.hcom),
            [RegisteredAudioDecoders.iac] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.iac),
            [RegisteredAudioDecoders.ilbc] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.ilbc),
            [RegisteredAudioDecoders.imc] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.imc),
            [RegisteredAudioDecoders.interplay_dpcm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.interplay_dpcm),
            [RegisteredAudioDecoders.interplayacm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.interplayacm),
            [RegisteredAudioDecoders.libopencore_amrnb] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.libopencore_amrnb),
            [RegisteredAudioDecoders.libopencore_amrwb] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.libopencore_amrwb),
            [RegisteredAudioDecoders.libopus] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.libopus),
            [RegisteredAudioDecoders.libspeex] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.libspeex),
            [RegisteredAudioDecoders.libvorbis] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.libvorbis),
            [RegisteredAudioDecoders.mace3] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mace3),
            [RegisteredAudioDecoders.mace6] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mace6),
            [RegisteredAudioDecoders.metasound] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.metasound),
            [RegisteredAudioDecoders.mlp] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mlp),
            [RegisteredAudioDecoders.mp1] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mp1),
            [RegisteredAudioDecoders.mp1float] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mp1float),
            [RegisteredAudioDecoders.mp2] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mp2),
            [RegisteredAudioDecoders.mp2float] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mp2float),
            [RegisteredAudioDecoders.mp3] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mp3),
            [RegisteredAudioDecoders.mp3adufloat] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mp3adufloat),
            [RegisteredAudioDecoders.mp3float] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mp3float),
            [RegisteredAudioDecoders.mp3on4float] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.mp3on4float),
            [RegisteredAudioDecoders.msnsiren] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.msnsiren),
            [RegisteredAudioDecoders.nellymoser] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.nellymoser),
            [RegisteredAudioDecoders.paf_audio] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.paf_audio),
            [RegisteredAudioDecoders.pcm_alaw] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_alaw),
            [RegisteredAudioDecoders.pcm_bluray] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_bluray),
            [RegisteredAudioDecoders.pcm_dvd] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_dvd),
            [RegisteredAudioDecoders.pcm_f16le] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_f16le),
            [RegisteredAudioDecoders.pcm_f24le] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_f24le),
            [RegisteredAudioDecoders.pcm_f32be] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_f32be),
            [RegisteredAudioDecoders.pcm_f32le] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_f32le),
            [RegisteredAudioDecoders.pcm_f64be] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_f64be),
            [RegisteredAudioDecoders.pcm_f64le] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_f64le),
            [RegisteredAudioDecoders.pcm_lxf] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_lxf),
            [RegisteredAudioDecoders.pcm_mulaw] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_mulaw),
            [RegisteredAudioDecoders.pcm_s16be] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_s16be),
            [RegisteredAudioDecoders.pcm_s16be_planar] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_s16be_planar),
            [RegisteredAudioDecoders.pcm_s16le] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_s16le),
            [RegisteredAudioDecoders.pcm_s16le_planar] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_s16le_planar),
            [RegisteredAudioDecoders.pcm_s24be] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_s24be),
            [RegisteredAudioDecoders.pcm_zork] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.pcm_zork),
            [RegisteredAudioDecoders.sdx2_dpcm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.sdx2_dpcm),
            [RegisteredAudioDecoders.shorten] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.shorten),
            [RegisteredAudioDecoders.sipr] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.sipr),
            [RegisteredAudioDecoders.siren] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.siren),
            [RegisteredAudioDecoders.smackaud] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.smackaud),
            [RegisteredAudioDecoders.sol_dpcm] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.sol_dpcm),
            [RegisteredAudioDecoders.sonic] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.sonic),
            [RegisteredAudioDecoders.speex] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.speex),
            [RegisteredAudioDecoders.tak] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.tak),
            [RegisteredAudioDecoders.truehd] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.truehd),
            [RegisteredAudioDecoders.truespeech] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.truespeech),
            [RegisteredAudioDecoders.tta] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.tta),
            [RegisteredAudioDecoders.twinvq] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.twinvq),
            [RegisteredAudioDecoders.vmdaudio] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.vmdaudio),
            [RegisteredAudioDecoders.vorbis] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.vorbis),
            [RegisteredAudioDecoders.wavesynth] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.wavesynth),
            [RegisteredAudioDecoders.wavpack] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.wavpack),
            [RegisteredAudioDecoders.wmalossless] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.wmalossless),
            [RegisteredAudioDecoders.wmapro] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.wmapro),
            [RegisteredAudioDecoders.wmav1] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.wmav1),
            [RegisteredAudioDecoders.wmav2] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.wmav2),
            [RegisteredAudioDecoders.wmavoice] = typeof(global::Emby.Ffmpeg.Lib.AudioDecoders.wmavoice),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredAudioDecoders value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
