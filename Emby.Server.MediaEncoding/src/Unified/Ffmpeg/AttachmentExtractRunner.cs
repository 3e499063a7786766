using MediaBrowser.Common;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg
{
    /// <summary>
    /// Runs ffmpeg to write an attachment (a font) of a media file to a file. ffmpeg dumps the
    /// attachment while it opens the input and then exits with 1 for want of an output, so only a
    /// negative exit code (a crash or a kill) counts as a failure.
    /// </summary>
    public sealed class AttachmentExtractRunner : FfRunnerBase
    {
        public AttachmentExtractRunner(string name, string logFilePath, IApplicationHost applicationHost, ILogger logger, string mediaFilePath)
            : base(name, logFilePath, logger, applicationHost, FfRunType.Ffmpeg, false)
        {
            MediaFilePath = mediaFilePath;
        }

        public string MediaFilePath { get; }

        public override bool TreatExitCodeAsFailure(int exitCode) => exitCode < 0;
    }
}
