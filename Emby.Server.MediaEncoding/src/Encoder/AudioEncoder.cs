/*
 * Fills the three hooks of EncoderBase for audio-only conversion: it reports itself as not a video
 * encoder, names mp3 as the default container, and takes its ffmpeg command from
 * TranscodingCommandBuilder.GetProgressiveAudioFullCommandLine.
 */
using Emby.Ffmpeg.Model;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Encoder
{
    /// <summary>
    /// Converts the audio of a library item to a file (mp3 unless the options name a container).
    /// </summary>
    public sealed class AudioEncoder : EncoderBase
    {
        public AudioEncoder(IServerApplicationHost appHost, ILogManager logManager, ILibraryManager libraryManager, IMediaSourceManager mediaSourceManager, IFfmpegManager ffmpegManager)
            : base(appHost, logManager, libraryManager, mediaSourceManager, ffmpegManager)
        {
        }

        /// <summary>
        /// False marks this encoder as audio-only to EncoderBase.
        /// </summary>
        protected override bool IsVideoEncoder => false;

        protected override string DefaultContainer => "mp3";

        /// <summary>
        /// Returns the builder's complete progressive audio command line for the job state, writing
        /// to outputPath.
        /// </summary>
        protected override FfmpegCommand GetCommand(TranscodingCommandBuilder builder, EncodingJobInfo state, string outputPath)
        {
            return builder.GetProgressiveAudioFullCommandLine(state, outputPath);
        }
    }
}
