using System.ComponentModel;

using Emby.Media.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    /// <summary>
    /// Audio Codec Media Types.
    /// </summary>
    /// <remarks>
    /// Derived from https://ffmpeg.org/ffmpeg-codecs.html#Audio-Tracks
    /// </remarks>
    public enum AudioMediaTypes
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 4GV.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("4GV (Fourth Generation Vocoder)")]
        _4gv,

        /// <summary>
        /// 8svx_exp.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("8SVX exponential")]
        _8svx_exp,

        /// <summary>
        /// 8SVX fibonacci.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("8SVX fibonacci")]
        _8svx_fib,

        /// <summary>
        /// AAC.
        /// </summary>
        [MimeTypes("audio/mp4a-latm")]
        [Compression(CompressionKinds.Lossy)]
        [Description("AAC (Advanced Audio Coding)")]
        aac,

        /// <summary>
        /// AAC LATM.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("AAC LATM (Advanced Audio Coding LATM syntax)")]
        aac_latm,

        /// <summary>
        /// AC-3.
        /// </summary>
        [MimeTypes("audio/ac3")]
        [Compression(CompressionKinds.Lossy)]
        [Description("ATSC A/52A (AC-3)")]
        ac3,

        /// <summary>
        /// Ac-4.
        /// </summary>
        [MimeTypes("audio/ac4")]
        [Compression(CompressionKinds.Lossy)]
        [Description("AC-4")]
        ac4,

        /// <summary>
        /// ADPCM 4X Movie.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM 4X Movie")]
        adpcm_4xm,

        /// <summary>
        /// ADPCM SEGA CRI.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("SEGA CRI ADX ADPCM")]
        adpcm_adx,

        /// <summary>
        /// Nintendo Gamecube ADPCM codec.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Nintendo Gamecube AFC")]
        adpcm_afc,

        /// <summary>
        /// ADPCM Yamaha AICA.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Yamaha AICA")]
        adpcm_aica,

        /// <summary>
        /// ADPCM CT.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Creative Technology")]
        adpcm_ct,

        /// <summary>
        /// Nintendo Gamecube ADPCM DTK codec.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Nintendo Gamecube DTK")]
        adpcm_dtk,

        /// <summary>
        /// ADPCM Electronic Arts.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Electronic Arts")]
        adpcm_ea,

        /// <summary>
        /// ADPCM Electronic Arts Maxis CDROM XA.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Electronic Arts Maxis CDROM XA")]
        adpcm_ea_maxis_xa,

        /// <summary>
        /// ADPCM Electronic Arts R1.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Electronic Arts R1")]
        adpcm_ea_r1,

        /// <summary>
        /// ADPCM Electronic Arts R2.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Electronic Arts R2")]
        adpcm_ea_r2,

        /// <summary>
        /// ADPCM Electronic Arts R3.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Electronic Arts R3")]
        adpcm_ea_r3,

        /// <summary>
        /// ADPCM Electronic Arts XAS.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Electronic Arts XAS")]
        adpcm_ea_xas,

        /// <summary>
        /// G.722 ADPCM.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("G.722 ADPCM")]
        adpcm_g722,

        /// <summary>
        /// G.726 ADPCM.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("G.726 ADPCM")]
        adpcm_g726,

        /// <summary>
        /// G.726 ADPCM little-endian.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("G.726 ADPCM little-endian")]
        adpcm_g726le,

        /// <summary>
        /// ADPCM IMA AMV.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA AMV")]
        adpcm_ima_amv,

        /// <summary>
        /// ADPCM IMA CRYO APC.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA CRYO APC")]
        adpcm_ima_apc,

        /// <summary>
        /// ADPCM IMA Eurocom DAT4.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Eurocom DAT4")]
        adpcm_ima_dat4,

        /// <summary>
        /// ADPCM IMA Duck DK3.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Duck DK3")]
        adpcm_ima_dk3,

        /// <summary>
        /// ADPCM IMA Duck DK4.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Duck DK4")]
        adpcm_ima_dk4,

        /// <summary>
        /// ADPCM IMA Electronic Arts EACS.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Electronic Arts EACS")]
        adpcm_ima_ea_eacs,

        /// <summary>
        /// ADPCM IMA Electronic Arts SEAD.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Electronic Arts SEAD")]
        adpcm_ima_ea_sead,

        /// <summary>
        /// ADPCM IMA Funcom ISS.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Funcom ISS")]
        adpcm_ima_iss,

        /// <summary>
        /// ADPCM IMA Dialogic OKI.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Dialogic OKI")]
        adpcm_ima_oki,

        /// <summary>
        /// ADPCM IMA QuickTime.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA QuickTime")]
        adpcm_ima_qt,

        /// <summary>
        /// ADPCM IMA Radical.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Radical")]
        adpcm_ima_rad,

        /// <summary>
        /// ADPCM IMA Loki SDL MJPEG.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Loki SDL MJPEG")]
        adpcm_ima_smjpeg,

        /// <summary>
        /// ADPCM IMA WAV.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA WAV")]
        adpcm_ima_wav,

        /// <summary>
        /// ADPCM IMA Westwood.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Westwood")]
        adpcm_ima_ws,

        /// <summary>
        /// ADPCM Microsoft.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Microsoft")]
        adpcm_ms,

        /// <summary>
        /// ADPCM MTAF.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM MTAF")]
        adpcm_mtaf,

        /// <summary>
        /// ADPCM Playstation.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Playstation")]
        adpcm_psx,

        /// <summary>
        /// ADPCM Sound Blaster Pro 2-bit.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Sound Blaster Pro 2-bit")]
        adpcm_sbpro_2,

        /// <summary>
        /// ADPCM Sound Blaster Pro 2.6-bit.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Sound Blaster Pro 2.6-bit")]
        adpcm_sbpro_3,

        /// <summary>
        /// ADPCM Sound Blaster Pro 4-bit.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Sound Blaster Pro 4-bit")]
        adpcm_sbpro_4,

        /// <summary>
        /// ADPCM flash.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Shockwave Flash")]
        adpcm_swf,

        /// <summary>
        /// ADPCM THP.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Nintendo THP")]
        adpcm_thp,

        /// <summary>
        /// ADPCM THP Gamecube Little Endian.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Nintendo THP (Little-Endian)")]
        adpcm_thp_le,

        /// <summary>
        /// ADPCM Virtual Music (Lemmings) (VIMA).
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("LucasArts VIMA audio")]
        adpcm_vima,

        /// <summary>
        /// ADPCM XA.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM CDROM XA")]
        adpcm_xa,

        /// <summary>
        /// ADPCM Yamaha.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Yamaha")]
        adpcm_yamaha,

        /// <summary>
        /// alac.
        /// </summary>
        [IntraFrame]
        [Compression(CompressionKinds.LossLess)]
        [Description("ALAC (Apple LossLess Audio Codec)")]
        alac,

        /// <summary>
        /// AMR-NB.
        /// </summary>
        [MimeTypes("audio/3gpp")]
        [Compression(CompressionKinds.Lossy)]
        [Description("AMR-NB (Adaptive Multi-Rate NarrowBand)")]
        amr_nb,

        /// <summary>
        /// AMR-WB.
        /// </summary>
        [MimeTypes("audio/amr-wb")]
        [Compression(CompressionKinds.Lossy)]
        [Description("AMR-WB (Adaptive Multi-Rate WideBand)")]
        amr_wb,

        /// <summary>
        /// Ape.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("Monkey's Audio")]
        ape,

        /// <summary>
        /// Aptx.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("aptX (Audio Processing Technology for Bluetooth)")]
        aptx,

        /// <summary>
        /// Aptx HD.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("aptX HD (Audio Processing Technology for Bluetooth)")]
        aptx_hd,

        /// <summary>
        ///  ATRAC1.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ATRAC1 (Adaptive TRansform Acoustic Coding)")]
        atrac1,

        /// <summary>
        /// ATRAC3.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ATRAC3 (Adaptive TRansform Acoustic Coding 3)")]
        atrac3,

        /// <summary>
        /// Atrac3 AL.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("ATRAC3 AL (Adaptive TRansform Acoustic Coding 3 Advanced LossLess)")]
        atrac3al,

        /// <summary>
        ///  ATRAC3+.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ATRAC3+ (Adaptive TRansform Acoustic Coding 3+)")]
        atrac3p,

        /// <summary>
        ///  Atrac3+ AL.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("ATRAC3+ AL (Adaptive TRansform Acoustic Coding 3+ Advanced LossLess)")]
        atrac3pal,

        /// <summary>
        ///  On2 Audio AVC.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("On2 Audio for Video Codec")]
        avc,

        /// <summary>
        /// Bink Audio DCT.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Bink Audio (DCT)")]
        binkaudio_dct,

        /// <summary>
        /// Bink Audio RDFT.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Bink Audio (RDFT)")]
        binkaudio_rdft,

        /// <summary>
        /// Discworld II BMV.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Discworld II BMV audio")]
        bmv_audio,

        /// <summary>
        /// CELT.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Constrained Energy Lapped Transform (CELT)")]
        celt,

        /// <summary>
        /// Codec2.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("codec2 (very low bitrate speech codec)")]
        codec2,

        /// <summary>
        /// Comfort Noise.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("RFC 3389 Comfort Noise")]
        comfortnoise,

        /// <summary>
        /// Cook.
        /// Realnetworks RealAudio G2 Decoder.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Cook / Cooker / Gecko (RealAudio G2)")]
        cook,

        /// <summary>
        /// Dolby E.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Dolby E")]
        dolby_e,

        /// <summary>
        /// DSD LSBF.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DSD (Direct Stream Digital), least significant bit first")]
        dsd_lsbf,

        /// <summary>
        /// DSD LSBF (Planar).
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DSD (Direct Stream Digital), least significant bit first, planar")]
        dsd_lsbf_planar,

        /// <summary>
        /// DSD MSBF.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DSD (Direct Stream Digital), most significant bit first")]
        dsd_msbf,

        /// <summary>
        /// DSD MSBF (Planar).
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DSD (Direct Stream Digital), most significant bit first, planar")]
        dsd_msbf_planar,

        /// <summary>
        /// Delphine Software International CIN Audio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Delphine Software International CIN audio")]
        dsicinaudio,

        /// <summary>
        /// Digital Speech Standard - Standard Play mode (DSS SP).
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Digital Speech Standard - Standard Play mode (DSS SP)")]
        dss_sp,

        /// <summary>
        /// DST (Direct Stream Transfer).
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("DST (Direct Stream Transfer)")]
        dst,

        /// <summary>
        /// DCA.
        /// </summary>
        [Compression(CompressionKinds.Variable)]
        [Description("DCA (DTS Coherent Acoustics)")]
        dts,

        /// <summary>
        /// DV_AUDIO.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DV audio")]
        dvaudio,

        /// <summary>
        /// E-AC-3.
        /// </summary>
        [MimeTypes("audio/eac3")]
        [Compression(CompressionKinds.Lossy)]
        [Description("ATSC A/52B (AC-3, E-AC-3)")]
        eac3,

        /// <summary>
        /// EVRC.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("EVRC (Enhanced Variable Rate Codec)")]
        evrc,

        /// <summary>
        /// FLAC.
        /// </summary>
        [MimeTypes("audio/flac")]
        [IntraFrame]
        [Compression(CompressionKinds.LossLess)]
        [Description("FLAC (Free LossLess Audio Codec)")]
        flac,

        /// <summary>
        /// G.723.1.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("G.723.1")]
        g723_1,

        /// <summary>
        /// G.729.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("G.729")]
        g729,

        /// <summary>
        /// DPCM Gremlin.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DPCM Gremlin")]
        gremlin_dpcm,

        /// <summary>
        /// GSM.
        /// </summary>
        [MimeTypes("audio/gsm")]
        [Compression(CompressionKinds.Lossy)]
        [Description("GSM")]
        gsm,

        /// <summary>
        /// GSM Microsoft variant.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("GSM Microsoft variant")]
        gsm_ms,

        /// <summary>
        /// IAC.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("IAC (Indeo Audio Coder)")]
        iac,

        /// <summary>
        /// iLBC.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("iLBC (Internet Low Bitrate Codec)")]
        ilbc,

        /// <summary>
        /// IMC.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("IMC (Intel Music Coder)")]
        imc,

        /// <summary>
        /// DPCM Interplay.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DPCM Interplay")]
        interplay_dpcm,

        /// <summary>
        /// Interplay ACM.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Interplay ACM")]
        interplayacm,

        /// <summary>
        ///  MACE 3:1.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("MACE (Macintosh Audio Compression/Expansion) 3:1")]
        mace3,

        /// <summary>
        ///  MACE 6:1.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("MACE (Macintosh Audio Compression/Expansion) 6:1")]
        mace6,

        /// <summary>
        /// MetaSound.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Voxware MetaSound")]
        metasound,

        /// <summary>
        /// MLP.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("MLP (Meridian LossLess Packing)")]
        mlp,

        /// <summary>
        /// MP1.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("MP1 (MPEG audio layer 1)")]
        mp1,

        /// <summary>
        /// MP2.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("MP2 (MPEG audio layer 2)")]
        mp2,

        /// <summary>
        /// MP3.
        /// </summary>
        [MimeTypes("audio/mpeg")]
        [Compression(CompressionKinds.Lossy)]
        [Description("MP3 (MPEG audio layer 3)")]
        mp3,

        /// <summary>
        /// MP3ADU.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADU (Application Data Unit) MP3")]
        mp3adu,

        /// <summary>
        /// MP3ON4.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("MP3onMP4")]
        mp3on4,

        /// <summary>
        /// MPEG4 ALS.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("MPEG-4 Audio LossLess Coding (ALS)")]
        mp4als,

        /// <summary>
        /// Musepack SV7.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Musepack SV7")]
        musepack7,

        /// <summary>
        /// Musepack SV8.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Musepack SV8")]
        musepack8,

        /// <summary>
        /// Nellymoser ASAO.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Nellymoser Asao")]
        nellymoser,

        /// <summary>
        /// Opus.
        /// </summary>
        [MimeTypes("audio/opus")]
        [Compression(CompressionKinds.Lossy)]
        [Description("Opus (Opus Interactive Audio Codec)")]
        opus,

        /// <summary>
        /// paf audio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Amazing Studio Packed Animation File Audio")]
        paf_audio,

        /// <summary>
        /// PCM A-law.
        /// </summary>
        [MimeTypes("audio/g711-alaw")]
        [Compression(CompressionKinds.Lossy)]
        [Description("PCM A-law / G.711 A-law")]
        pcm_alaw,

        /// <summary>
        /// PCM Blu-Ray.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 16|20|24-bit big-endian for Blu-ray media")]
        pcm_bluray,

        /// <summary>
        /// PCM DVD.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 20|24-bit big-endian")]
        pcm_dvd,

        /// <summary>
        ///  PCM 16.8 floating point little-endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM 16.8 floating point little-endian")]
        pcm_f16le,

        /// <summary>
        ///  PCM 24.0 floating point little-endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM 24.0 floating point little-endian")]
        pcm_f24le,

        /// <summary>
        /// PCM F32 big endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM 32-bit floating point big-endian")]
        pcm_f32be,

        /// <summary>
        /// PCM F32 little endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM 32-bit floating point little-endian")]
        pcm_f32le,

        /// <summary>
        /// PCM F64 big endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM 64-bit floating point big-endian")]
        pcm_f64be,

        /// <summary>
        /// PCM F64 little endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM 64-bit floating point little-endian")]
        pcm_f64le,

        /// <summary>
        /// PCM LXF.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 20-bit little-endian planar")]
        pcm_lxf,

        /// <summary>
        /// PCM mu-law.
        /// </summary>
        [MimeTypes("audio/g711-mlaw")]
        [Compression(CompressionKinds.Lossy)]
        [Description("PCM mu-law / G.711 mu-law")]
        pcm_mulaw,

        /// <summary>
        /// pcm_s16be.
        /// PCM signed 16-bit big-endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 16-bit big-endian")]
        pcm_s16be,

        /// <summary>
        /// PCM Signed 16-bit Big-Endian Planar.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 16-bit big-endian planar")]
        pcm_s16be_planar,

        /// <summary>
        /// pcm_s16le.
        /// PCM signed 16-bit little-endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 16-bit little-endian")]
        pcm_s16le,

        /// <summary>
        /// PCM Signed 16-bit Little-Endian Planar.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 16-bit little-endian planar")]
        pcm_s16le_planar,

        /// <summary>
        /// PCM Signed 24-bit Big-Endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 24-bit big-endian")]
        pcm_s24be,

        /// <summary>
        /// PCM Signed 24-bit D-Cinema Audio format.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM D-Cinema audio signed 24-bit")]
        pcm_s24daud,

        /// <summary>
        /// PCM Signed 24-bit Little-Endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 24-bit little-endian")]
        pcm_s24le,

        /// <summary>
        /// PCM Signed 24-bit Little-Endian Planar.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 24-bit little-endian planar")]
        pcm_s24le_planar,

        /// <summary>
        /// pcm_s32be.
        /// PCM signed 32-bit big-endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 32-bit big-endian")]
        pcm_s32be,

        /// <summary>
        /// pcm_s32le.
        /// PCM signed 32-bit little-endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 32-bit little-endian")]
        pcm_s32le,

        /// <summary>
        /// pcm_s32le_planar.
        /// PCM signed 32-bit little-endian planar.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 32-bit little-endian planar")]
        pcm_s32le_planar,

        /// <summary>
        /// s64be.
        /// PCM signed 64-bit big-endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 64-bit big-endian")]
        pcm_s64be,

        /// <summary>
        /// pcm_s64le.
        /// PCM signed 64-bit little-endian.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 64-bit little-endian")]
        pcm_s64le,

        /// <summary>
        /// pcm_s8.
        /// PCM signed 8-bit.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 8-bit")]
        pcm_s8,

        /// <summary>
        /// pcm_s8_planar.
        /// PCM signed 8-bit planar.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM signed 8-bit planar")]
        pcm_s8_planar,

        /// <summary>
        /// Pulse Code Modulation (PCM) unsigned 16-bit PCM audio samples.
        ///  </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM unsigned 16-bit big-endian")]
        pcm_u16be,

        /// <summary>
        /// Pulse Code Modulation (PCM) unsigned 16-bit PCM audio samples.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM unsigned 16-bit little-endian")]
        pcm_u16le,

        /// <summary>
        /// Pulse Code Modulation (PCM) unsigned 24-bit PCM audio samples.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM unsigned 24-bit big-endian")]
        pcm_u24be,

        /// <summary>
        /// Pulse Code Modulation (PCM) unsigned 24-bit PCM audio samples.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM unsigned 24-bit little-endian")]
        pcm_u24le,

        /// <summary>
        /// Pulse Code Modulation (PCM) unsigned 32-bit PCM audio samples.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM unsigned 32-bit big-endian")]
        pcm_u32be,

        /// <summary>
        /// Pulse Code Modulation (PCM) unsigned 32-bit PCM audio samples.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM unsigned 32-bit little-endian")]
        pcm_u32le,

        /// <summary>
        /// Pulse Code Modulation (PCM) unsigned 8-bit PCM audio samples.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM unsigned 8-bit")]
        pcm_u8,

        /// <summary>
        /// Pulsle Code Modulation (PCM) Zork audio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("PCM Zork")]
        pcm_zork,

        /// <summary>
        /// QCELP / PureVoice.
        /// </summary>
        [MimeTypes("audio/qcelp")]
        [Compression(CompressionKinds.Lossy)]
        [Description("QCELP / PureVoice")]
        qcelp,

        /// <summary>
        /// QDesign Music Codec 2.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("QDesign Music Codec 2")]
        qdm2,

        /// <summary>
        /// qdmc.
        /// QDesign Music Codec.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("QDesign Music")]
        qdmc,

        /// <summary>
        /// RA144.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("RealAudio 1.0 (14.4K)")]
        ra_144,

        /// <summary>
        /// RA288.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("RealAudio 2.0 (28.8K))")]
        ra_288,

        /// <summary>
        /// RealAudio LossLess.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("RealAudio LossLess")]
        ralf,

        /// <summary>
        /// DPCM id RoQ.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DPCM id RoQ")]
        roq_dpcm,

        /// <summary>
        /// SMPTE 302M.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("SMPTE 302M")]
        s302m,

        /// <summary>
        /// SBC (low-complexity subband codec).
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("SBC (low-complexity subband codec)")]
        sbc,

        /// <summary>
        /// DPCM SDX2.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DPCM Squareroot-Delta-Exact")]
        sdx2_dpcm,

        /// <summary>
        /// SHORTEN.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("Shorten")]
        shorten,

        /// <summary>
        /// RealAudio SIPR / ACELP.NET.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("RealAudio SIPR / ACELP.NET")]
        sipr,

        /// <summary>
        /// SmackAudio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Smacker audio")]
        smackaudio,

        /// <summary>
        /// SMV.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("SMV (Selectable Mode Vocoder)")]
        smv,

        /// <summary>
        /// DPCM SOL.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DPCM Sol")]
        sol_dpcm,

        /// <summary>
        /// Sonic.
        /// </summary>
        [Description("Sonic")]
        sonic,

        /// <summary>
        /// Sonicls.
        /// </summary>
        [Description("Sonic LossLess")]
        sonicls,

        /// <summary>
        /// Speex.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Speex")]
        speex,

        /// <summary>
        /// TAK.
        /// </summary>
        [IntraFrame]
        [Compression(CompressionKinds.LossLess)]
        [Description("TAK (Tom's LossLess Audio Kompressor)")]
        tak,

        /// <summary>
        /// TRUEHD.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("TrueHD")]
        truehd,

        /// <summary>
        /// TRUESPEECH.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DSP Group TrueSpeech")]
        truespeech,

        /// <summary>
        /// TTA.
        /// </summary>
        [IntraFrame]
        [Compression(CompressionKinds.LossLess)]
        [Description("TTA (True Audio)")]
        tta,

        /// <summary>
        /// TwinVQ.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("VQF TwinVQ")]
        twinvq,

        /// <summary>
        /// VmdAudio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Sierra VMD audio")]
        vmdaudio,

        /// <summary>
        /// Vorbis.
        /// </summary>
        [MimeTypes("audio/vorbis")]
        [Compression(CompressionKinds.Lossy)]
        [Description("Vorbis")]
        vorbis,

        /// <summary>
        /// wavesynth.
        /// Wave synthesis pseudo-codec.
        /// </summary>
        [Description("Wave synthesis pseudo-codec")]
        wavesynth,

        /// <summary>
        ///  WavPack.
        /// </summary>
        [IntraFrame]
        [Compression(CompressionKinds.Variable)]
        [Description("WavPack")]
        wavpack,

        /// <summary>
        ///  Westwood audio (SND1) audio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Westwood Audio (SND1)")]
        westwood_snd1,

        /// <summary>
        /// Windows Media Audio LossLess.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("Windows Media Audio LossLess")]
        wmaLossless,

        /// <summary>
        /// Windows Media Audio 9 Professional.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Windows Media Audio 9 Professional")]
        wmapro,

        /// <summary>
        /// Windows Media Audio 1.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Windows Media Audio 1")]
        wmav1,

        /// <summary>
        /// Windows Media Audio 2.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Windows Media Audio 2")]
        wmav2,

        /// <summary>
        /// Windows Media Audio Voice.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Windows Media Audio Voice")]
        wmavoice,

        /// <summary>
        /// DPCM Xan.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DPCM Xan")]
        xan_dpcm,

        /// <summary>
        /// Xbox Media Audio 1.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Xbox Media Audio 1")]
        xma1,

        /// <summary>
        /// Xbox Media Audio 2.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Xbox Media Audio 2")]
        xma2,

        /// <summary>
        /// Binary Data.
        /// </summary>
        [Description("binary data")]
        bin_data,

        /// <summary>
        /// Mpeg-2 PSI DVD Nav.
        /// </summary>
        [Description("DVD Nav packet")]
        dvd_nav_packet,

        /// <summary>
        /// Mpeg-2 KLV - SMPTE 336M - Key-Length-Value Encoding - Metadata.
        /// </summary>
        [Description("SMPTE 336M Key-Length-Value (KLV) metadata")]
        klv,

        /// <summary>
        /// OpenType font.
        /// </summary>
        [Description("OpenType font")]
        otf,

        /// <summary>
        /// SCTE-35, Ad Insertion.
        /// </summary>
        [Description("SCTE 35 Message Queue")]
        scte_35,

        /// <summary>
        /// Timed Metadata.
        /// </summary>
        [Description("timed ID3 metadata")]
        timed_id3,

        /// <summary>
        /// TrueType font.
        /// </summary>
        [Description("TrueType font")]
        ttf,

        /// <summary>
        /// Sipro ACELP.KELVIN.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Sipro ACELP.KELVIN")]
        acelp_kelvin,

        /// <summary>
        /// ADPCM AmuseGraphics Movie AGM.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM AmuseGraphics Movie AGM")]
        adpcm_agm,

        /// <summary>
        /// ADPCM Argonaut Games.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Argonaut Games")]
        adpcm_argo,

        /// <summary>
        /// ADPCM IMA Acorn Replay.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Acorn Replay")]
        adpcm_ima_acorn,

        /// <summary>
        /// ADPCM IMA High Voltage Software ALP.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA High Voltage Software ALP")]
        adpcm_ima_alp,

        /// <summary>
        /// ADPCM IMA Ubisoft APM.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Ubisoft APM")]
        adpcm_ima_apm,

        /// <summary>
        /// ADPCM IMA Cunning Developments.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Cunning Developments")]
        adpcm_ima_cunning,

        /// <summary>
        /// ADPCM IMA MobiClip MOFLEX.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA MobiClip MOFLEX")]
        adpcm_ima_moflex,

        /// <summary>
        /// ADPCM IMA Capcom's MT Framework.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Capcom's MT Framework")]
        adpcm_ima_mtf,

        /// <summary>
        /// ADPCM IMA Simon & Schuster Interactive.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Simon & Schuster Interactive")]
        adpcm_ima_ssi,

        /// <summary>
        /// ADPCM IMA Xbox.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM IMA Xbox")]
        adpcm_ima_xbox,

        /// <summary>
        /// ADPCM Sanyo.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Sanyo")]
        adpcm_sanyo,

        /// <summary>
        /// ADPCM Konami XMD.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Konami XMD")]
        adpcm_xmd,

        /// <summary>
        /// ADPCM Zork audio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ADPCM Zork")]
        adpcm_zork,

        /// <summary>
        /// A-pac audio (Marian's A-pac audio codec).
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("Marian's A-pac audio")]
        apac,

        /// <summary>
        /// ATRAC9 (Adaptive TRansform Acoustic Coding 9).
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("ATRAC9 (Adaptive TRansform Acoustic Coding 9)")]
        atrac9,

        /// <summary>
        /// bonk.
        /// </summary>
        [Compression(CompressionKinds.Variable)]
        [Description("Bonk audio")]
        bonk,

        /// <summary>
        ///  DPCM Cuberoot-Delta-Exact.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DPCM Cuberoot-Delta-Exact")]
        cbd2_dpcm,

        /// <summary>
        /// DPCM Xilam DERF.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DPCM Xilam DERF")]
        derf_dpcm,

        /// <summary>
        /// Dynamic Filter Pulse Width Modulation.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DFPWM (Dynamic Filter Pulse Width Modulation)")]
        dfpwm,

        /// <summary>
        ///  MobiClip FastAudio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("MobiClip FastAudio")]
        fastaudio,

        /// <summary>
        /// FTR Voice.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("FTR Voice")]
        ftr,

        /// <summary>
        /// G.728.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("G.728")]
        g728,

        /// <summary>
        /// CRI HCA.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("CRI HCA")]
        hca,

        /// <summary>
        /// HCOM Audio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("HCOM Audio")]
        hcom,

        /// <summary>
        /// LC3 (Low Complexity Communication Codec).
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("LC3 (Low Complexity Communication Codec)")]
        lc3,

        /// <summary>
        /// Micronas SC-4 compresses Audio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Micronas SC-4 Audio")]
        misc4,

        /// <summary>
        /// mpegh_3d_audio.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("MPEG-H 3D Audio")]
        mpegh_3d_audio,

        /// <summary>
        /// MSN Siren.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("MSN Siren")]
        msnsiren,

        /// <summary>
        /// OSQ (Original Sound Quality).
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("OSQ (Original Sound Quality)")]
        osq,

        /// <summary>
        ///  PCM SGA.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM SGA")]
        pcm_sga,

        /// <summary>
        ///  PCM VIDC.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("PCM Archimedes VIDC")]
        pcm_vidc,

        /// <summary>
        /// QOA (Quite OK Audio).
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("QOA (Quite OK Audio)")]
        qoa,

        /// <summary>
        /// RKA.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("RKA (RK Audio)")]
        rka,

        /// <summary>
        /// siren.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("Siren")]
        siren,

        /// <summary>
        ///  DPCM Marble WADY.
        /// </summary>
        [Compression(CompressionKinds.Lossy)]
        [Description("DPCM Marble WADY")]
        wady_dpcm,

        /// <summary>
        /// WavArc.
        /// </summary>
        [Compression(CompressionKinds.LossLess)]
        [Description("Waveform Archiver")]
        wavarc,
    }
}
