using System.ComponentModel;
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum AudioMediaTypes
    {
        /// <summary>
        /// Zero is the default value of the enum, so an unset field or an uninitialised value reads
        /// as Unknown. Unknown carries no description, MIME type, compression or IntraFrame
        /// attribute, so anything built from those attributes gets nothing for it.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 4GV (Fourth Generation Vocoder).
        /// </summary>
        [Description("4GV (Fourth Generation Vocoder)")]
        [Compression(CompressionKinds.Lossy)]
        _4gv = 1,

        /// <summary>
        /// 8SVX exponential.
        /// </summary>
        [Description("8SVX exponential")]
        [Compression(CompressionKinds.Lossy)]
        _8svx_exp = 2,

        /// <summary>
        /// 8SVX fibonacci.
        /// </summary>
        [Description("8SVX fibonacci")]
        [Compression(CompressionKinds.Lossy)]
        _8svx_fib = 3,

        /// <summary>
        /// AAC (Advanced Audio Coding).
        /// </summary>
        [Description("AAC (Advanced Audio Coding)")]
        [MimeTypes("audio/mp4a-latm")]
        [Compression(CompressionKinds.Lossy)]
        aac = 4,

        /// <summary>
        /// AAC LATM (Advanced Audio Coding LATM syntax).
        /// </summary>
        [Description("AAC LATM (Advanced Audio Coding LATM syntax)")]
        [Compression(CompressionKinds.Lossy)]
        aac_latm = 5,

        /// <summary>
        /// ATSC A/52A (AC-3).
        /// </summary>
        [Description("ATSC A/52A (AC-3)")]
        [MimeTypes("audio/ac3")]
        [Compression(CompressionKinds.Lossy)]
        ac3 = 6,


        /// <summary>
        /// ADPCM 4X Movie.
        /// </summary>
        [Description("ADPCM 4X Movie")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_4xm = 7,


        /// <summary>
        /// SEGA CRI ADX ADPCM.
        /// </summary>
        [Description("SEGA CRI ADX ADPCM")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_adx = 8,

        /// <summary>
        /// ADPCM Nintendo Gamecube AFC.
        /// </summary>
        [Description("ADPCM Nintendo Gamecube AFC")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_afc = 9,

        /// <summary>
        /// ADPCM Yamaha AICA.
        /// </summary>
        [Description("ADPCM Yamaha AICA")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_aica = 10,

        /// <summary>
        /// ADPCM Creative Technology.
        /// </summary>
        [Description("ADPCM Creative Technology")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ct = 11,

        /// <summary>
        /// ADPCM Nintendo Gamecube DTK.
        /// </summary>
        [Description("ADPCM Nintendo Gamecube DTK")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_dtk = 12,

        /// <summary>
        /// ADPCM Electronic Arts.
        /// </summary>
        [Description("ADPCM Electronic Arts")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ea = 13,

        /// <summary>
        /// ADPCM Electronic Arts Maxis CDROM XA.
        /// </summary>
        [Description("ADPCM Electronic Arts Maxis CDROM XA")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ea_maxis_xa = 14,

        /// <summary>
        /// ADPCM Electronic Arts R1.
        /// </summary>
        [Description("ADPCM Electronic Arts R1")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ea_r1 = 15,

        /// <summary>
        /// ADPCM Electronic Arts R2.
        /// </summary>
        [Description("ADPCM Electronic Arts R2")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ea_r2 = 16,

        /// <summary>
        /// ADPCM Electronic Arts R3.
        /// </summary>
        [Description("ADPCM Electronic Arts R3")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ea_r3 = 17,

        /// <summary>
        /// ADPCM Electronic Arts XAS.
        /// </summary>
        [Description("ADPCM Electronic Arts XAS")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ea_xas = 18,

        /// <summary>
        /// G.722 ADPCM.
        /// </summary>
        [Description("G.722 ADPCM")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_g722 = 19,

        /// <summary>
        /// G.726 ADPCM.
        /// </summary>
        [Description("G.726 ADPCM")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_g726 = 20,

        /// <summary>
        /// G.726 ADPCM little-endian.
        /// </summary>
        [Description("G.726 ADPCM little-endian")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_g726le = 21,

        /// <summary>
        /// ADPCM IMA AMV.
        /// </summary>
        [Description("ADPCM IMA AMV")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_amv = 22,

        /// <summary>
        /// ADPCM IMA CRYO APC.
        /// </summary>
        [Description("ADPCM IMA CRYO APC")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_apc = 23,

        /// <summary>
        /// ADPCM IMA Eurocom DAT4.
        /// </summary>
        [Description("ADPCM IMA Eurocom DAT4")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_dat4 = 24,

        /// <summary>
        /// ADPCM IMA Duck DK3.
        /// </summary>
        [Description("ADPCM IMA Duck DK3")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_dk3 = 25,

        /// <summary>
        /// ADPCM IMA Duck DK4.
        /// </summary>
        [Description("ADPCM IMA Duck DK4")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_dk4 = 26,

        /// <summary>
        /// ADPCM IMA Electronic Arts EACS.
        /// </summary>
        [Description("ADPCM IMA Electronic Arts EACS")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_ea_eacs = 27,
        /// <summary>
        /// ADPCM IMA Electronic Arts SEAD.
        /// </summary>

        [Description("ADPCM IMA Electronic Arts SEAD")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_ea_sead = 28,

        /// <summary>
        /// ADPCM IMA Funcom ISS.
        /// </summary>
        [Description("ADPCM IMA Funcom ISS")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_iss = 29,

        /// <summary>
        /// ADPCM IMA Dialogic OKI.
        /// </summary>
        [Description("ADPCM IMA Dialogic OKI")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_oki = 30,

        /// <summary>
        /// ADPCM IMA QuickTime.
        /// </summary>
        [Description("ADPCM IMA QuickTime")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_qt = 31,

        /// <summary>
        /// ADPCM IMA Radical.
        /// </summary>
        [Description("ADPCM IMA Radical")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_rad = 32,

        /// <summary>
        /// ADPCM IMA Loki SDL MJPEG.
        /// </summary>
        [Description("ADPCM IMA Loki SDL MJPEG")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_smjpeg = 33,

        /// <summary>
        /// ADPCM IMA WAV.
        /// </summary>
        [Description("ADPCM IMA WAV")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_wav = 34,

        /// <summary>
        /// ADPCM IMA Westwood.
        /// </summary>
        [Description("ADPCM IMA Westwood")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ima_ws = 35,

        /// <summary>
        /// ADPCM Microsoft.
        /// </summary>
        [Description("ADPCM Microsoft")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_ms = 36,

        /// <summary>
        /// ADPCM MTAF.
        /// </summary>
        [Description("ADPCM MTAF")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_mtaf = 37,

        /// <summary>
        /// ADPCM Playstation.
        /// </summary>
        [Description("ADPCM Playstation")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_psx = 38,

        /// <summary>
        /// ADPCM Sound Blaster Pro 2-bit.
        /// </summary>
        [Description("ADPCM Sound Blaster Pro 2-bit")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_sbpro_2 = 39,

        /// <summary>
        /// ADPCM Sound Blaster Pro 2.6-bit.
        /// </summary>
        [Description("ADPCM Sound Blaster Pro 2.6-bit")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_sbpro_3 = 40,

        /// <summary>
        /// ADPCM Sound Blaster Pro 4-bit.
        /// </summary>
        [Description("ADPCM Sound Blaster Pro 4-bit")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_sbpro_4 = 41,

        /// <summary>
        /// ADPCM Shockwave Flash.
        /// </summary>
        [Description("ADPCM Shockwave Flash")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_swf = 42,

        /// <summary>
        /// ADPCM Nintendo THP.
        /// </summary>
        [Description("ADPCM Nintendo THP")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_thp = 43,

        /// <summary>
        /// ADPCM Nintendo THP (Little-Endian).
        /// </summary>
        [Description("ADPCM Nintendo THP (Little-Endian)")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_thp_le = 44,

        /// <summary>
        ///LucasArts VIMA audio.
        /// </summary>
        [Description("LucasArts VIMA audio")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_vima = 45,

        /// <summary>
        /// ADPCM CDROM XA.
        /// </summary>
        [Description("ADPCM CDROM XA")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_xa = 46,

        /// <summary>
        /// ADPCM Yamaha.
        /// </summary>
        [Description("ADPCM Yamaha")]
        [Compression(CompressionKinds.Lossy)]
        adpcm_yamaha = 47,


        /// <summary>
        /// ALAC (Apple LossLess Audio Codec).
        /// </summary>
        [Description("ALAC (Apple LossLess Audio Codec)")]
        [IntraFrame]
        [Compression(CompressionKinds.LossLess)]
        alac = 48,

        /// <summary>
        /// AMR-NB (Adaptive Multi-Rate NarrowBand).
        /// </summary>
        [Description("AMR-NB (Adaptive Multi-Rate NarrowBand)")]
        [MimeTypes("audio/3gpp")]
        [Compression(CompressionKinds.Lossy)]
        amr_nb = 49,

        /// <summary>
        /// AMR-WB (Adaptive Multi-Rate WideBand).
        /// </summary>
        [Description("AMR-WB (Adaptive Multi-Rate WideBand)")]
        [MimeTypes("audio/amr-wb")]
        [Compression(CompressionKinds.Lossy)]
        amr_wb = 50,


        /// <summary>
        /// Monkey's Audio.
        /// </summary>
        [Description("Monkey's Audio")]
        [Compression(CompressionKinds.LossLess)]
        ape = 51,

        /// <summary>
        /// aptX (Audio Processing Technology for Bluetooth).
        /// </summary>
        [Description("aptX (Audio Processing Technology for Bluetooth)")]
        [Compression(CompressionKinds.Lossy)]
        aptx = 52,

        /// <summary>
        /// aptX HD (Audio Processing Technology for Bluetooth).
        /// </summary>
        [Description("aptX HD (Audio Processing Technology for Bluetooth)")]
        [Compression(CompressionKinds.Lossy)]
        aptx_hd = 53,

        /// <summary>
        /// ATRAC1 (Adaptive TRansform Acoustic Coding).
        /// </summary>
        [Description("ATRAC1 (Adaptive TRansform Acoustic Coding)")]
        [Compression(CompressionKinds.Lossy)]
        atrac1 = 54,

        /// <summary>
        /// ATRAC3 (Adaptive TRansform Acoustic Coding 3).
        /// </summary>
        [Description("ATRAC3 (Adaptive TRansform Acoustic Coding 3)")]
        [Compression(CompressionKinds.Lossy)]
        atrac3 = 55,

        /// <summary>
        /// ATRAC3 AL (Adaptive TRansform Acoustic Coding 3 Advanced LossLess).
        /// </summary>
        [Description("ATRAC3 AL (Adaptive TRansform Acoustic Coding 3 Advanced LossLess)")]
        [Compression(CompressionKinds.LossLess)]
        atrac3al = 56,

        /// <summary>
        /// ATRAC3+ (Adaptive TRansform Acoustic Coding 3+).
        /// </summary>
        [Description("ATRAC3+ (Adaptive TRansform Acoustic Coding 3+)")]
        [Compression(CompressionKinds.Lossy)]
        atrac3p = 57,

        /// <summary>
        /// ATRAC3+ AL (Adaptive TRansform Acoustic Coding 3+ Advanced LossLess).
        /// </summary>
        [Description("ATRAC3+ AL (Adaptive TRansform Acoustic Coding 3+ Advanced LossLess)")]
        [Compression(CompressionKinds.LossLess)]
        atrac3pal = 58,

        /// <summary>
        /// On2 Audio for Video Codec.
        /// </summary>
        [Description("On2 Audio for Video Codec")]
        [Compression(CompressionKinds.Lossy)]
        avc = 59,
        /// <summary>
        /// Bink Audio (DCT).
        /// </summary>

        [Description("Bink Audio (DCT)")]
        [Compression(CompressionKinds.Lossy)]
        binkaudio_dct = 60,

        /// <summary>
        /// Bink Audio (RDFT).
        /// </summary>
        [Description("Bink Audio (RDFT)")]
        [Compression(CompressionKinds.Lossy)]
        binkaudio_rdft = 61,

        /// <summary>
        /// Discworld II BMV audio.
        /// </summary>
        [Description("Discworld II BMV audio")]
        [Compression(CompressionKinds.Lossy)]
        bmv_audio = 62,

        /// <summary>
        /// Constrained Energy Lapped Transform (CELT).
        /// </summary>
        [Description("Constrained Energy Lapped Transform (CELT)")]
        [Compression(CompressionKinds.Lossy)]
        celt = 63,

        /// <summary>
        /// codec2 (very low bitrate speech codec).
        /// </summary>
        [Description("codec2 (very low bitrate speech codec)")]
        [Compression(CompressionKinds.Lossy)]
        codec2 = 64,

        /// <summary>
        /// RFC 3389 Comfort Noise.
        /// </summary>
        [Description("RFC 3389 Comfort Noise")]
        [Compression(CompressionKinds.Lossy)]
        comfortnoise = 65,

        /// <summary>
        /// Cook / Cooker / Gecko (RealAudio G2).
        /// </summary>
        [Description("Cook / Cooker / Gecko (RealAudio G2)")]
        [Compression(CompressionKinds.Lossy)]
        cook = 66,

        /// <summary>
        /// Dolby E.
        /// </summary>
        [Description("Dolby E")]
        [Compression(CompressionKinds.Lossy)]
        dolby_e = 67,

        /// <summary>
        /// DSD (Direct Stream Digital), least significant bit first.
        /// </summary>
        [Description("DSD (Direct Stream Digital), least significant bit first")]
        [Compression(CompressionKinds.Lossy)]
        dsd_lsbf = 68,

        /// <summary>
        /// DSD (Direct Stream Digital), least significant bit first, planar.
        /// </summary>
        [Description("DSD (Direct Stream Digital), least significant bit first, planar")]
        [Compression(CompressionKinds.Lossy)]
        dsd_lsbf_planar = 69,

        /// <summary>
        /// DSD (Direct Stream Digital), most significant bit first.
        /// </summary>
        [Description("DSD (Direct Stream Digital), most significant bit first")]
        [Compression(CompressionKinds.Lossy)]
        dsd_msbf = 70,

        /// <summary>
        /// DSD (Direct Stream Digital), most significant bit first, planar.
        /// </summary>
        [Description("DSD (Direct Stream Digital), most significant bit first, planar")]
        [Compression(CompressionKinds.Lossy)]
        dsd_msbf_planar = 71,

        /// <summary>
        /// Delphine Software International CIN audio.
        /// </summary>
        [Description("Delphine Software International CIN audio")]
        [Compression(CompressionKinds.Lossy)]
        dsicinaudio = 72,

        /// <summary>
        /// Digital Speech Standard - Standard Play mode (DSS SP).
        /// </summary>
        [Description("Digital Speech Standard - Standard Play mode (DSS SP)")]
        [Compression(CompressionKinds.Lossy)]
        dss_sp = 73,

        /// <summary>
        /// DST (Direct Stream Transfer).
        /// </summary>
        [Description("DST (Direct Stream Transfer)")]
        [Compression(CompressionKinds.LossLess)]
        dst = 74,

        /// <summary>
        /// DCA (DTS Coherent Acoustics).
        /// </summary>
        [Description("DCA (DTS Coherent Acoustics)")]
        [Compression(CompressionKinds.Variable)]
        dts = 75,

        /// <summary>
        /// DV audio.
        /// </summary>
        [Description("DV audio")]
        [Compression(CompressionKinds.Lossy)]
        dvaudio = 76,

        /// <summary>
        /// ATSC A/52B (AC-3, E-AC-3).
        /// </summary>
        [Description("ATSC A/52B (AC-3, E-AC-3)")]
        [MimeTypes("audio/eac3")]
        [Compression(CompressionKinds.Lossy)]
        eac3 = 77,

        /// <summary>
        /// EVRC (Enhanced Variable Rate Codec).
        /// </summary>
        [Description("EVRC (Enhanced Variable Rate Codec)")]
        [Compression(CompressionKinds.Lossy)]
        evrc = 78,

        /// <summary>
        /// FLAC (Free LossLess Audio Codec).
        /// </summary>
        [Description("FLAC (Free LossLess Audio Codec)")]
        [MimeTypes("audio/flac")]
        [IntraFrame]
        [Compression(CompressionKinds.LossLess)]
        flac = 79,

        /// <summary>
        /// G.723.1.
        /// </summary>
        [Description("G.723.1")]
        [Compression(CompressionKinds.Lossy)]
        g723_1 = 80,

        /// <summary>
        /// G.729.
        /// </summary>
        [Description("G.729")]
        [Compression(CompressionKinds.Lossy)]
        g729 = 81,

        /// <summary>
        /// DPCM Gremlin.
        /// </summary>
        [Description("DPCM Gremlin")]
        [Compression(CompressionKinds.Lossy)]
        gremlin_dpcm = 82,

        /// <summary>
        /// GSM.
        /// </summary>
        [Description("GSM")]
        [MimeTypes("audio/gsm")]
        [Compression(CompressionKinds.Lossy)]
        gsm = 83,

        /// <summary>
        /// GSM Microsoft variant.
        /// </summary>
        [Description("GSM Microsoft variant")]
        [Compression(CompressionKinds.Lossy)]
        gsm_ms = 84,

        /// <summary>
        /// IAC (Indeo Audio Coder).
        /// </summary>
        [Description("IAC (Indeo Audio Coder)")]
        [Compression(CompressionKinds.Lossy)]
        iac = 85,

        /// <summary>
        /// iLBC (Internet Low Bitrate Codec).
        /// </summary>
        [Description("iLBC (Internet Low Bitrate Codec)")]
        [Compression(CompressionKinds.Lossy)]
        ilbc = 86,

        /// <summary>
        /// IMC (Intel Music Coder).
        /// </summary>
        [Description("IMC (Intel Music Coder)")]
        [Compression(CompressionKinds.Lossy)]
        imc = 87,

        /// <summary>
        /// DPCM Interplay.
        /// </summary>
        [Description("DPCM Interplay")]
        [Compression(CompressionKinds.Lossy)]
        interplay_dpcm = 88,

        /// <summary>
        /// Interplay ACM.
        /// </summary>
        [Description("Interplay ACM")]
        [Compression(CompressionKinds.Lossy)]
        interplayacm = 89,

        /// <summary>
        /// MACE (Macintosh Audio Compression/Expansion) 3:1.
        /// </summary>
        [Description("MACE (Macintosh Audio Compression/Expansion) 3:1")]
        [Compression(CompressionKinds.Lossy)]
        mace3 = 90,

        /// <summary>
        /// MACE (Macintosh Audio Compression/Expansion) 6:1.
        /// </summary>
        [Description("MACE (Macintosh Audio Compression/Expansion) 6:1")]
        [Compression(CompressionKinds.Lossy)]
        mace6 = 91,

        /// <summary>
        /// Voxware MetaSound.
        /// </summary>
        [Description("Voxware MetaSound")]
        [Compression(CompressionKinds.Lossy)]
        metasound = 92,

        /// <summary>
        /// MLP (Meridian LossLess Packing).
        /// </summary>
        [Description("MLP (Meridian LossLess Packing)")]
        [Compression(CompressionKinds.LossLess)]
        mlp = 93,

        /// <summary>
        /// MP1 (MPEG audio layer 1).
        /// </summary>
        [Description("MP1 (MPEG audio layer 1)")]
        [Compression(CompressionKinds.Lossy)]
        mp1 = 94,

        /// <summary>
        /// MP2 (MPEG audio layer 2).
        /// </summary>
        [Description("MP2 (MPEG audio layer 2)")]
        [Compression(CompressionKinds.Lossy)]
        mp2 = 95,

        /// <summary>
        /// MP3 (MPEG audio layer 3).
        /// </summary>
        [Description("MP3 (MPEG audio layer 3)")]
        [MimeTypes("audio/mpeg")]
        [Compression(CompressionKinds.Lossy)]
        mp3 = 96,

        /// <summary>
        /// ADU (Application Data Unit) MP3.
        /// </summary>
        [Description("ADU (Application Data Unit) MP3")]
        [Compression(CompressionKinds.Lossy)]
        mp3adu = 97,

        /// <summary>
        /// MP3onMP4.
        /// </summary>
        [Description("MP3onMP4")]
        [Compression(CompressionKinds.Lossy)]
        mp3on4 = 98,

        /// <summary>
        /// MPEG-4 Audio LossLess Coding (ALS).
        /// </summary>
        [Description("MPEG-4 Audio LossLess Coding (ALS)")]
        [Compression(CompressionKinds.LossLess)]
        mp4als = 99,

        /// <summary>
        /// Musepack SV7.
        /// </summary>
        [Description("Musepack SV7")]
        [Compression(CompressionKinds.Lossy)]
        musepack7 = 100,

        /// <summary>
        /// Musepack SV8.
        /// </summary>
        [Description("Musepack SV8")]
        [Compression(CompressionKinds.Lossy)]
        musepack8 = 101,

        /// <summary>
        /// Nellymoser Asao.
        /// </summary>
        [Description("Nellymoser Asao")]
        [Compression(CompressionKinds.Lossy)]
        nellymoser = 102,

        /// <summary>
        /// Opus (Opus Interactive Audio Codec).
        /// </summary>
        [Description("Opus (Opus Interactive Audio Codec)")]
        [MimeTypes("audio/opus")]
        [Compression(CompressionKinds.Lossy)]
        opus = 103,

        /// <summary>
        /// Amazing Studio Packed Animation File Audio.
        /// </summary>
        [Description("Amazing Studio Packed Animation File Audio")]
        [Compression(CompressionKinds.Lossy)]
        paf_audio = 104,

        /// <summary>
        /// PCM A-law / G.711 A-law.
        /// </summary>
        [Description("PCM A-law / G.711 A-law")]
        [MimeTypes("audio/g711-alaw")]
        [Compression(CompressionKinds.Lossy)]
        pcm_alaw = 105,

        /// <summary>
        /// PCM signed 16|20|24-bit big-endian for Blu-ray media.
        /// </summary>
        [Description("PCM signed 16|20|24-bit big-endian for Blu-ray media")]
        [Compression(CompressionKinds.LossLess)]
        pcm_bluray = 106,

        /// <summary>
        /// PCM signed 20|24-bit big-endian.
        /// </summary>
        [Description("PCM signed 20|24-bit big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_dvd = 107,

        /// <summary>
        /// PCM 16.8 floating point little-endian.
        /// </summary>
        [Description("PCM 16.8 floating point little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_f16le = 108,

        /// <summary>
        /// PCM 24.0 floating point little-endian.
        /// </summary>
        [Description("PCM 24.0 floating point little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_f24le = 109,

        /// <summary>
        /// PCM 32-bit floating point big-endian.
        /// </summary>
        [Description("PCM 32-bit floating point big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_f32be = 110,

        /// <summary>
        /// PCM 32-bit floating point little-endian.
        /// </summary>
        [Description("PCM 32-bit floating point little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_f32le = 111,

        /// <summary>
        /// PCM 64-bit floating point big-endian.
        /// </summary>
        [Description("PCM 64-bit floating point big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_f64be = 112,

        /// <summary>
        /// PCM 64-bit floating point little-endian.
        /// </summary>
        [Description("PCM 64-bit floating point little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_f64le = 113,

        /// <summary>
        /// PCM signed 20-bit little-endian planar.
        /// </summary>
        [Description("PCM signed 20-bit little-endian planar")]
        [Compression(CompressionKinds.LossLess)]
        pcm_lxf = 114,

        /// <summary>
        /// PCM mu-law / G.711 mu-law.
        /// </summary>
        [Description("PCM mu-law / G.711 mu-law")]
        [MimeTypes("audio/g711-mlaw")]
        [Compression(CompressionKinds.Lossy)]
        pcm_mulaw = 115,

        /// <summary>
        /// PCM signed 16-bit big-endian.
        /// </summary>
        [Description("PCM signed 16-bit big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s16be = 116,

        /// <summary>
        /// PCM signed 16-bit big-endian planar.
        /// </summary>
        [Description("PCM signed 16-bit big-endian planar")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s16be_planar = 117,

        /// <summary>
        /// PCM signed 16-bit little-endian.
        /// </summary>
        [Description("PCM signed 16-bit little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s16le = 118,

        /// <summary>
        /// PCM signed 16-bit little-endian planar.
        /// </summary>
        [Description("PCM signed 16-bit little-endian planar")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s16le_planar = 119,

        /// <summary>
        /// PCM signed 24-bit big-endian.
        /// </summary>
        [Description("PCM signed 24-bit big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s24be = 120,

        /// <summary>
        /// PCM D-Cinema audio signed 24-bit.
        /// </summary>
        [Description("PCM D-Cinema audio signed 24-bit")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s24daud = 121,

        /// <summary>
        /// PCM signed 24-bit little-endian.
        /// </summary>
        [Description("PCM signed 24-bit little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s24le = 122,

        /// <summary>
        /// PCM signed 24-bit little-endian planar.
        /// </summary>
        [Description("PCM signed 24-bit little-endian planar")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s24le_planar = 123,

        /// <summary>
        /// PCM signed 32-bit big-endian.
        /// </summary>
        [Description("PCM signed 32-bit big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s32be = 124,

        /// <summary>
        /// PCM signed 32-bit little-endian.
        /// </summary>
        [Description("PCM signed 32-bit little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s32le = 125,

        /// <summary>
        /// PCM signed 32-bit little-endian planar.
        /// </summary>
        [Description("PCM signed 32-bit little-endian planar")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s32le_planar = 126,

        /// <summary>
        /// PCM signed 64-bit big-endian.
        /// </summary>
        [Description("PCM signed 64-bit big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s64be = 127,

        /// <summary>
        /// PCM signed 64-bit little-endian.
        /// </summary>
        [Description("PCM signed 64-bit little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s64le = 128,

        /// <summary>
        /// PCM signed 8-bit.
        /// </summary>
        [Description("PCM signed 8-bit")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s8 = 129,

        /// <summary>
        /// PCM signed 8-bit planar.
        /// </summary>
        [Description("PCM signed 8-bit planar")]
        [Compression(CompressionKinds.LossLess)]
        pcm_s8_planar = 130,

        /// <summary>
        /// PCM unsigned 16-bit big-endian.
        /// </summary>
        [Description("PCM unsigned 16-bit big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_u16be = 131,

        /// <summary>
        /// PCM unsigned 16-bit little-endian.
        /// </summary>
        [Description("PCM unsigned 16-bit little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_u16le = 132,

        /// <summary>
        /// PCM unsigned 24-bit big-endian.
        /// </summary>
        [Description("PCM unsigned 24-bit big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_u24be = 133,

        /// <summary>
        /// PCM unsigned 24-bit little-endian.
        /// </summary>
        [Description("PCM unsigned 24-bit little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_u24le = 134,

        /// <summary>
        /// PCM unsigned 32-bit big-endian.
        /// </summary>
        [Description("PCM unsigned 32-bit big-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_u32be = 135,

        /// <summary>
        /// PCM unsigned 32-bit little-endian.
        /// </summary>
        [Description("PCM unsigned 32-bit little-endian")]
        [Compression(CompressionKinds.LossLess)]
        pcm_u32le = 136,

        /// <summary>
        /// PCM unsigned 8-bit.
        /// </summary>
        [Description("PCM unsigned 8-bit")]
        [Compression(CompressionKinds.LossLess)]
        pcm_u8 = 137,

        /// <summary>
        /// PCM Zork.
        /// </summary>
        [Description("PCM Zork")]
        [Compression(CompressionKinds.Lossy)]
        pcm_zork = 138,

        /// <summary>
        /// QCELP / PureVoice.
        /// </summary>
        [Description("QCELP / PureVoice")]
        [MimeTypes("audio/qcelp")]
        [Compression(CompressionKinds.Lossy)]
        qcelp = 139,

        /// <summary>
        /// QDesign Music Codec 2.
        /// </summary>
        [Description("QDesign Music Codec 2")]
        [Compression(CompressionKinds.Lossy)]
        qdm2 = 140,

        /// <summary>
        /// QDesign Music.
        /// </summary>
        [Description("QDesign Music")]
        [Compression(CompressionKinds.Lossy)]
        qdmc = 141,

        /// <summary>
        /// RealAudio 1.0 (14.4K).
        /// </summary>
        [Description("RealAudio 1.0 (14.4K)")]
        [Compression(CompressionKinds.Lossy)]
        ra_144 = 142,

        /// <summary>
        /// RealAudio 2.0 (28.8K)).
        /// </summary>
        [Description("RealAudio 2.0 (28.8K))")]
        [Compression(CompressionKinds.Lossy)]
        ra_288 = 143,

        /// <summary>
        /// RealAudio LossLess.
        /// </summary>
        [Description("RealAudio LossLess")]
        [Compression(CompressionKinds.LossLess)]
        ralf = 144,

        /// <summary>
        /// DPCM id RoQ.
        /// </summary>
        [Description("DPCM id RoQ")]
        [Compression(CompressionKinds.Lossy)]
        roq_dpcm = 145,

        /// <summary>
        /// SMPTE 302M.
        /// </summary>
        [Description("SMPTE 302M")]
        [Compression(CompressionKinds.LossLess)]
        s302m = 146,

        /// <summary>
        /// SBC (low-complexity subband codec).
        /// </summary>
        [Description("SBC (low-complexity subband codec)")]
        [Compression(CompressionKinds.Lossy)]
        sbc = 147,

        /// <summary>
        /// DPCM Squareroot-Delta-Exact.
        /// </summary>
        [Description("DPCM Squareroot-Delta-Exact")]
        [Compression(CompressionKinds.Lossy)]
        sdx2_dpcm = 148,

        /// <summary>
        /// Shorten.
        /// </summary>
        [Description("Shorten")]
        [Compression(CompressionKinds.LossLess)]
        shorten = 149,

        /// <summary>
        /// RealAudio SIPR / ACELP.NET.
        /// </summary>
        [Description("RealAudio SIPR / ACELP.NET")]
        [Compression(CompressionKinds.Lossy)]
        sipr = 150,

        /// <summary>
        /// Smacker audio.
        /// </summary>
        [Description("Smacker audio")]
        [Compression(CompressionKinds.Lossy)]
        smackaudio = 151,

        /// <summary>
        /// SMV (Selectable Mode Vocoder).
        /// </summary>
        [Description("SMV (Selectable Mode Vocoder)")]
        [Compression(CompressionKinds.Lossy)]
        smv = 152,

        /// <summary>
        /// DPCM Sol.
        /// </summary>
        [Description("DPCM Sol")]
        [Compression(CompressionKinds.Lossy)]
        sol_dpcm = 153,

        /// <summary>
        /// Sonic.
        /// </summary>
        [Description("Sonic")]
        sonic = 154,

        /// <summary>
        /// Sonic LossLess.
        /// </summary>
        [Description("Sonic LossLess")]
        sonicls = 155,

        /// <summary>
        /// Speex.
        /// </summary>
        [Description("Speex")]
        [Compression(CompressionKinds.Lossy)]
        speex = 156,

        /// <summary>
        /// TAK (Tom's LossLess Audio Kompressor).
        /// </summary>
        [Description("TAK (Tom's LossLess Audio Kompressor)")]
        [IntraFrame]
        [Compression(CompressionKinds.LossLess)]
        tak = 157,

        /// <summary>
        /// TrueHD.
        /// </summary>
        [Description("TrueHD")]
        [Compression(CompressionKinds.LossLess)]
        truehd = 158,

        /// <summary>
        /// DSP Group TrueSpeech.
        /// </summary>
        [Description("DSP Group TrueSpeech")]
        [Compression(CompressionKinds.Lossy)]
        truespeech = 159,

        /// <summary>
        /// TTA (True Audio).
        /// </summary>
        [Description("TTA (True Audio)")]
        [IntraFrame]
        [Compression(CompressionKinds.LossLess)]
        tta = 160,

        /// <summary>
        /// VQF TwinVQ.
        /// </summary>
        [Description("VQF TwinVQ")]
        [Compression(CompressionKinds.Lossy)]
        twinvq = 161,

        /// <summary>
        /// Sierra VMD audio.
        /// </summary>
        [Description("Sierra VMD audio")]
        [Compression(CompressionKinds.Lossy)]
        vmdaudio = 162,

        /// <summary>
        /// Vorbis.
        /// </summary>
        [Description("Vorbis")]
        [MimeTypes("audio/vorbis")]
        [Compression(CompressionKinds.Lossy)]
        vorbis = 163,

        /// <summary>
        ///Wave synthesis pseudo-codec.
        /// </summary>
        [Description("Wave synthesis pseudo-codec")]
        wavesynth = 164,

        /// <summary>
        /// WavPack.
        /// </summary>
        [Description("WavPack")]
        [IntraFrame]
        [Compression(CompressionKinds.Variable)]
        wavpack = 165,

        /// <summary>
        /// Westwood Audio (SND1).
        /// </summary>
        [Description("Westwood Audio (SND1)")]
        [Compression(CompressionKinds.Lossy)]
        westwood_snd1 = 166,

        /// <summary>
        /// Windows Media Audio LossLess.
        /// </summary>
        [Description("Windows Media Audio LossLess")]
        [Compression(CompressionKinds.LossLess)]
        wmaLossless = 167,

        /// <summary>
        /// Windows Media Audio 9 Professional.
        /// </summary>
        [Description("Windows Media Audio 9 Professional")]
        [Compression(CompressionKinds.Lossy)]
        wmapro = 168,

        /// <summary>
        /// Windows Media Audio 1.
        /// </summary>
        [Description("Windows Media Audio 1")]
        [Compression(CompressionKinds.Lossy)]
        wmav1 = 169,

        /// <summary>
        /// Windows Media Audio 2.
        /// </summary>
        [Description("Windows Media Audio 2")]
        [Compression(CompressionKinds.Lossy)]
        wmav2 = 170,

        /// <summary>
        /// Windows Media Audio Voice.
        /// </summary>
        [Description("Windows Media Audio Voice")]
        [Compression(CompressionKinds.Lossy)]
        wmavoice = 171,

        /// <summary>
        /// DPCM Xan.
        /// </summary>
        [Description("DPCM Xan")]
        [Compression(CompressionKinds.Lossy)]
        xan_dpcm = 172,

        /// <summary>
        /// Xbox Media Audio 1.
        /// </summary>
        [Description("Xbox Media Audio 1")]
        [Compression(CompressionKinds.Lossy)]
        xma1 = 173,

        /// <summary>
        /// Xbox Media Audio 2.
        /// </summary>
        [Description("Xbox Media Audio 2")]
        [Compression(CompressionKinds.Lossy)]
        xma2 = 174,

        /// <summary>
        /// binary data.
        /// </summary>
        [Description("binary data")]
        bin_data = 175,

        /// <summary>
        /// DVD Nav packet.
        /// </summary>
        [Description("DVD Nav packet")]
        dvd_nav_packet = 176,

        /// <summary>
        /// SMPTE 336M Key-Length-Value (KLV) metadata.
        /// </summary>
        [Description("SMPTE 336M Key-Length-Value (KLV) metadata")]
        klv = 177,
        /// <summary>
        /// OpenType font.
        /// </summary>
        [Description("OpenType font")]
        otf = 178,

        /// <summary>
        /// SCTE 35 Message Queue.
        /// </summary>
        [Description("SCTE 35 Message Queue")]
        scte_35 = 179,

        /// <summary>
        /// timed ID3 metadata.
        /// </summary>
        [Description("timed ID3 metadata")]
        timed_id3 = 180,

        /// <summary>
        /// TrueType font.
        /// </summary>
        [Description("TrueType font")]
        ttf = 181,


    }
}
