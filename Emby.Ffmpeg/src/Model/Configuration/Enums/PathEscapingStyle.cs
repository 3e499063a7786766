namespace Emby.Ffmpeg.Model.Configuration.Enums
{
    /// <summary>
    /// How an argument that holds spaces or special characters (a path, the filter graph) is
    /// quoted on the command line.
    /// </summary>
    public enum PathEscapingStyle
    {
        /// <summary>
        /// Double quotes; '"', '\', '$' and '`' get a backslash (POSIX shell rules).
        /// </summary>
        Posix = 0,

        /// <summary>
        /// Single quotes; a single quote becomes '\''.
        /// </summary>
        Shell = 1,

        /// <summary>
        /// Double quotes with the Windows argument rules ('"' becomes \", backslashes before a
        /// quote are doubled); a caret is doubled so that it stays literal for cmd.
        /// </summary>
        Windows = 2,

        /// <summary>
        /// As Windows, but a caret is left as it is.
        /// </summary>
        WindowsNoLiteralCaret = 3,
    }
}
