namespace Emby.TV.Dtv.Model.Common.Enums
{
    /// <summary>
    /// Represents decoding startup stages in sequential order - do not insert new stages inside the list, only extend it
    /// </summary>
    public enum DecodingStartupStage
    {
        /// <summary>
        /// A greater value means a later stage, so stages compare by ordinal. BeforeOpenInput is 0.
        /// </summary>
        BeforeOpenInput,
        InputOpened,
        FirstDataReceived,
        FirstPatDecoded,
        FirstPmtDecoded,
        ProgramReceiverGotPmtPidFromPat,
        ProgramReceiverGotPmt,
    }
}
