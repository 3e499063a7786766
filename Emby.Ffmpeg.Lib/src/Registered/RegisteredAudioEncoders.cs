/*
 * Maps each numbered audio encoder member to the Type of the class that implements it, so code
 * holding only an enum value can reach that class. The enum writes out every member's integer,
 * from 1 to 68. RegisteredAudioEncodersExtensions keeps a private static dictionary from member to
 * Type; its field initializer fills it once, when the class is first used, and nothing reads or
 * writes it afterwards except the lookup method. GetFeatureImplementationType is the one way into
 * that table: a hit returns the Type, a miss returns null. Only the hand-written table lines link
 * the enum to the classes, so a member added without a line still compiles but resolves to null.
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
    public enum RegisteredAudioEncoders
    {
        /// <summary>
        /// Numbering starts at 1, so default(RegisteredAudioEncoders), whose value is 0, names no
        /// member; the lookup misses the table for it and returns null instead of a class.
        /// </summary>
        adpcm_ima_amv = 1,

        /// <summary>
        /// Every value is written out, so adding or reordering members leaves each existing number
        /// in place; an int stored or cast elsewhere keeps meaning the same member only as long as
        /// these numbers are not edited.
        /// </summary>
        adpcm_ima_apm = 2,

        /// <summary>
        /// The adpcm members numbered 1 to 8 map to PascalCase classes such as AdpcmImaQtEncoder,
        /// so a class name cannot be built from the member name; the table is the only link between
        /// them.
        /// </summary>
        adpcm_ima_qt = 3,

        adpcm_ima_ssi = 4,

        adpcm_ima_wav = 5,

        adpcm_ima_ws = 6,

        adpcm_ms = 7,

        adpcm_swf = 8,

        /// <summary>
        /// From 9 up to 67 the table maps each member to an AudioEncoders class spelled exactly
        /// like the member, for example aac to AudioEncoders.aac; ac3 at 68 is the one member above
        /// 8 that does not follow this.
        /// </summary>
        aac = 9,

        aac_mf = 10,

        /// <summary>
        /// ac3_mf (11) and ac3 (68) are separate members with separate classes, ac3_mf and
        /// Ac3AudioEncoder, so choosing one never resolves to the other's class.
        /// </summary>
        ac3_mf = 11,

        /// <summary>
        /// These adpcm members, 12 to 15, differ from the ones at 1 to 8: their classes keep the
        /// key spelling, such as AudioEncoders.adpcm_adx, so the prefix alone does not tell how a
        /// class is named.
        /// </summary>
        adpcm_adx = 12,

        adpcm_argo = 13,

        adpcm_ima_alp = 14,

        adpcm_yamaha = 15,

        alac = 16,

        aptx = 17,

        aptx_hd = 18,

        comfortnoise = 19,

        dca = 20,

        dfpwm = 21,

        flac = 22,

        g722 = 23,

        /// <summary>
        /// The underscore before the final digit belongs to the key and is kept in the class name
        /// too, AudioEncoders.g723_1.
        /// </summary>
        g723_1 = 24,

        g726 = 25,

        g726le = 26,

        libmp3lame = 27,

        libopencore_amrnb = 28,

        /// <summary>
        /// libopus (29) and opus (40) are distinct members resolving to distinct classes, as are
        /// libvorbis (33) and vorbis (65); the table never uses one as a fallback for the other.
        /// </summary>
        libopus = 29,

        libshine = 30,

        libspeex = 31,

        libvo_amrwbenc = 32,

        libvorbis = 33,

        libwavpack = 34,

        mlp = 35,

        mp2 = 36,

        /// <summary>
        /// mp2fixed is its own member with its own class rather than a variant of mp2 (36); the
        /// lookup treats the two as unrelated.
        /// </summary>
        mp2fixed = 37,

        mp3_mf = 38,

        nellymoser = 39,

        opus = 40,

        /// <summary>
        /// The pcm members occupy the contiguous block 41 to 57, each mapped to a class spelled
        /// like its member.
        /// </summary>
        pcm_alaw = 41,

        pcm_bluray = 42,

        pcm_dvd = 43,

        pcm_f32be = 44,

        pcm_f32le = 45,

        pcm_s64be = 46,

        pcm_s64le = 47,

        pcm_s8 = 48,

        pcm_s8_planar = 49,

        pcm_u16be = 50,

        pcm_u16le = 51,

        pcm_u24be = 52,

        pcm_u24le = 53,

        pcm_u32be = 54,

        pcm_u32le = 55,

        pcm_u8 = 56,

        pcm_vidc = 57,

        real_144 = 58,

        roq_dpcm = 59,

        s302m = 60,

        sonic = 61,

        sonicls = 62,

        truehd = 63,

        tta = 64,

        vorbis = 65,

        wmav1 = 66,

        wmav2 = 67,

        /// <summary>
        /// ac3 holds the highest number, 68, although by name it would sort near the top, so the
        /// numbers follow no alphabetical order and nothing may assume they do; its class is
        /// Ac3AudioEncoder, not one named ac3.
        /// </summary>
        ac3 = 68,
    }

    /// <summary>
    /// Because these are extension methods, a lookup reads as
    /// RegisteredAudioEncoders.flac.GetFeatureImplementationType(); the table is private, so that
    /// method is its only reader.
    /// </summary>
    public static class RegisteredAudioEncodersExtensions
    {
        /// <summary>
        /// Keyed by member, with exactly one entry for each of the 68 members. An indexer-style
        /// initializer overwrites on a repeated key instead of throwing, so a duplicated line would
        /// silently keep the later Type. The global:: prefix resolves every typeof from the root
        /// namespace, so no nearer type or namespace of the same name can capture it, and deleting
        /// or renaming a listed class breaks compilation here rather than failing at lookup.
        /// Example: flac (22) yields typeof(AudioEncoders.flac), while (RegisteredAudioEncoders)99
        /// is absent and yields null.
        /// </summary>
        private static readonly Dictionary<RegisteredAudioEncoders, Type> Types = new Dictionary<RegisteredAudioEncoders, Type>
        {
            [RegisteredAudioEncoders.adpcm_ima_amv] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.AdpcmImaAmvEncoder),
            [RegisteredAudioEncoders.adpcm_ima_apm] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.AdpcmImaApmEncoder),
            [RegisteredAudioEncoders.adpcm_ima_qt] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.AdpcmImaQtEncoder),
            [RegisteredAudioEncoders.adpcm_ima_ssi] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.AdpcmImaSsiEncoder),
            [RegisteredAudioEncoders.adpcm_ima_wav] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.AdpcmImaWavEncoder),
            [RegisteredAudioEncoders.adpcm_ima_ws] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.AdpcmImaWsEncoder),
            [RegisteredAudioEncoders.adpcm_ms] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.AdpcmMsEncoder),
            [RegisteredAudioEncoders.adpcm_swf] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.AdpcmSwfEncoder),
            [RegisteredAudioEncoders.aac] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.aac),
            [RegisteredAudioEncoders.aac_mf] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.aac_mf),
            [RegisteredAudioEncoders.ac3_mf] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.ac3_mf),
            [RegisteredAudioEncoders.adpcm_adx] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.adpcm_adx),
            [RegisteredAudioEncoders.adpcm_argo] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.adpcm_argo),
            [RegisteredAudioEncoders.adpcm_ima_alp] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.adpcm_ima_alp),
            [RegisteredAudioEncoders.adpcm_yamaha] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.adpcm_yamaha),
            [RegisteredAudioEncoders.alac] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.alac),
            [RegisteredAudioEncoders.aptx] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.aptx),
            [RegisteredAudioEncoders.aptx_hd] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.aptx_hd),
            [RegisteredAudioEncoders.comfortnoise] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.comfortnoise),
            [RegisteredAudioEncoders.dca] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.dca),
            [RegisteredAudioEncoders.dfpwm] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.dfpwm),
            [RegisteredAudioEncoders.flac] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.flac),
            [RegisteredAudioEncoders.g722] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.g722),
            [RegisteredAudioEncoders.g723_1] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.g723_1),
            [RegisteredAudioEncoders.g726] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.g726),
            [RegisteredAudioEncoders.g726le] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.g726le),
            [RegisteredAudioEncoders.libmp3lame] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.libmp3lame),
            [RegisteredAudioEncoders.libopencore_amrnb] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.libopencore_amrnb),
            [RegisteredAudioEncoders.libopus] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.libopus),
            [RegisteredAudioEncoders.libshine] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.libshine),
            [RegisteredAudioEncoders.libspeex] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.libspeex),
            [RegisteredAudioEncoders.libvo_amrwbenc] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.libvo_amrwbenc),
            [RegisteredAudioEncoders.libvorbis] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.libvorbis),
            [RegisteredAudioEncoders.libwavpack] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.libwavpack),
            [RegisteredAudioEncoders.mlp] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.mlp),
            [RegisteredAudioEncoders.mp2] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.mp2),
            [RegisteredAudioEncoders.mp2fixed] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.mp2fixed),
            [RegisteredAudioEncoders.mp3_mf] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.mp3_mf),
            [RegisteredAudioEncoders.nellymoser] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.nellymoser),
            [RegisteredAudioEncoders.opus] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.opus),
            [RegisteredAudioEncoders.pcm_alaw] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_alaw),
            [RegisteredAudioEncoders.pcm_bluray] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_bluray),
            [RegisteredAudioEncoders.pcm_dvd] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_dvd),
            [RegisteredAudioEncoders.pcm_f32be] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_f32be),
            [RegisteredAudioEncoders.pcm_f32le] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_f32le),
            [RegisteredAudioEncoders.pcm_s64be] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_s64be),
            [RegisteredAudioEncoders.pcm_s64le] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_s64le),
            [RegisteredAudioEncoders.pcm_s8] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_s8),
            [RegisteredAudioEncoders.pcm_s8_planar] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_s8_planar),
            [RegisteredAudioEncoders.pcm_u16be] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_u16be),
            [RegisteredAudioEncoders.pcm_u16le] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_u16le),
            [RegisteredAudioEncoders.pcm_u24be] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_u24be),
            [RegisteredAudioEncoders.pcm_u24le] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_u24le),
            [RegisteredAudioEncoders.pcm_u32be] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_u32be),
            [RegisteredAudioEncoders.pcm_u32le] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_u32le),
            [RegisteredAudioEncoders.pcm_u8] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_u8),
            [RegisteredAudioEncoders.pcm_vidc] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.pcm_vidc),
            [RegisteredAudioEncoders.real_144] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.real_144),
            [RegisteredAudioEncoders.roq_dpcm] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.roq_dpcm),
            [RegisteredAudioEncoders.s302m] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.s302m),
            [RegisteredAudioEncoders.sonic] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.sonic),
            [RegisteredAudioEncoders.sonicls] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.sonicls),
            [RegisteredAudioEncoders.truehd] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.truehd),
            [RegisteredAudioEncoders.tta] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.tta),
            [RegisteredAudioEncoders.vorbis] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.vorbis),
            [RegisteredAudioEncoders.wmav1] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.wmav1),
            [RegisteredAudioEncoders.wmav2] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.wmav2),
            [RegisteredAudioEncoders.ac3] = typeof(global::Emby.Ffmpeg.Lib.AudioEncoders.Ac3AudioEncoder),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredAudioEncoders value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
