/*
 * Supplies the video-specific pieces that the shared EncoderBase asks for: a video flag, a default
 * container of mp4, and an ffmpeg command taken whole from the builder's progressive full video
 * command line.
 */
using Emby.Ffmpeg.Model;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Encoder
{
    /// <summary>
    /// Converts a library item to a video file (mp4 unless the options name a container).
    /// </summary>
    public sealed class VideoEncoder : EncoderBase
    {
        public VideoEncoder(IServerApplicationHost appHost, ILogManager logManager, ILibraryManager libraryManager, IMediaSourceManager mediaSourceManager, IFfmpegManager ffmpegManager)
            : base(appHost, logManager, libraryManager, mediaSourceManager, ffmpegManager)
        {
        }

        protected override bool IsVideoEncoder => true;

        protected override string DefaultContainer => "mp4";

        protected override FfmpegCommand GetCommand(TranscodingCommandBuilder builder, EncodingJobInfo state, string outputPath)
        {
            // The state and output path are passed through unchanged, and this class adds no
            // options of its own to the command.
            return builder.GetProgressiveVideoFullCommandLine(state, outputPath);
        }
    }
}
