/*
 * Fixed stream_id byte values from the MPEG-2 systems PES header. Only ids with a special meaning
 * are listed, so the audio and video id ranges that lie between them have no members here.
 */
namespace Emby.TV.Dtv.Model.ElementaryStreams
{
    /// <summary>
    /// The known stream ids
    /// </summary>
    public enum PesStreamTypes
    {
        ProgramStreamMap = 0xBC,
        
        PrivateStream1 = 0xBD,
        
        PaddingStream = 0xBE,
        
        PrivateStream2 = 0xBF,
        
        EcmStream = 0xF0,
        
        EmmStream = 0xF1,
        
        DsmccStream = 0xF2,
        
        Iec13522Stream = 0xF3,
        
        /// <summary>
        /// Five consecutive ids, 0xF4 to 0xF8, one for each H.222.1 stream type, A to E.
        /// </summary>
        H2221TypeAStream = 0xF4,
        H2221TypeBStream = 0xF5,
        H2221TypeCStream = 0xF6,
        H2221TypeDStream = 0xF7,
        H2221TypeEStream = 0xF8,

        AncillaryStream = 0xF9,
        
        Iec144961SlPacketizedStream = 0xFA,
        Iec144961FlexMuxStream = 0xFB,

        /// <summary>
        /// 0xFF is the highest value a stream_id byte can hold.
        /// </summary>
        ProgramStreamDirectory = 0xFF
    }
}
