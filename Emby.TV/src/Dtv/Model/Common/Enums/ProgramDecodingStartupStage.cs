namespace Emby.TV.Dtv.Model.Common.Enums
{
    /// <summary>
    /// Represents decoding startup stages in sequential order - do not insert new stages inside the list, only extend it
    /// </summary>
    public enum ProgramDecodingStartupStage
    {
        /// <summary>
        /// The default value is ProgramStreamsParsed, since no member stands for "nothing parsed
        /// yet".
        /// </summary>
        ProgramStreamsParsed,
        VideoStreamDecoded,
        FirstSplitPointDetected,
    }
}
