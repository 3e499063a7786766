using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Descriptors.Enums
{
    /// <summary>
    /// Identifies the PES stream content type
    /// </summary>
    public enum ComponentStreamContentType
    {
        /// <summary>
        /// Unknown or undefined by ETSI
        /// </summary>
        [Description("Unknown")] Unknown,

        /// <summary>
        /// MPEG2-Video
        /// </summary>
        [Description("MPEG-2 Video")] Mpeg2Video,

        /// <summary>
        /// MPEG1-Audio
        /// </summary>
        [Description("MPEG-1 Audio")] Mpeg1Audio,
        
        /// <summary>
        /// Subtitling
        /// </summary>
        [Description("Subtitles")] Subtitles,
        
        /// <summary>
        /// AC-3 
        /// </summary>
        [Description("AC-3 Audio")] Ac3Audio,

        /// <summary>
        /// H.264
        /// </summary>
        [Description("H.264 Video")] H264Video,

        /// <summary>
        /// HE-AAC
        /// </summary>
        [Description("HE-AAC Audio")] AacAudio,

        /// <summary>
        /// DTS
        /// </summary>
        [Description("DTS Audio")] DtsAudio,

        /// <summary>
        /// DVB CPCM 
        /// </summary>
        [Description("DVB CPCM")] DvbCpcm,

        /// <summary>
        /// HEVC, AC-4 and TTML subtitles
        /// </summary>
        [Description("HEVC, AC-4 or TTML Subtitles")] HevcAc4Ttml,
        
        /// <summary>
        /// HEVC Video
        /// </summary>
        [Description("HEVC Video")] HevcVideo = 0xB,

        /// <summary>
        /// User defined
        /// </summary>
        [Description("User defined (0xC)")] UserDefinedC,
        
        /// <summary>
        /// User defined
        /// </summary>
        [Description("User defined (0xD)")] UserDefinedD,
        
        /// <summary>
        /// User defined
        /// </summary>
        [Description("User defined (0xE)")] UserDefinedE,
        
        /// <summary>
        /// User defined
        /// </summary>
        [Description("User defined (0xF)")] UserDefinedF
    }
}
