/*
 * Declares the contract for recording a live stream into a target file, plus a status enum for how
 * a channel mapping was made.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Model.Dto;

namespace Emby.LiveTV
{
    public enum ChannelMappingStatus
    {
        Unmapped = 0,
        AutoMapped = 1,
        ManuallyMapped = 2
    }

    public interface IRecorder
    {
        /// <summary>
        /// The start time is nullable, so implementations must handle it being absent; onStarted is
        /// a callback handed to the implementation.
        /// </summary>
        Task Record(ILiveStream liveStream, 
            DateTimeOffset? wallClockStartTime, 
            MediaSourceInfo mediaSource,
            string targetFile,
            Action onStarted,
            CancellationToken cancellationToken);

        /// <summary>
        /// Takes the same media source and target file as Record.
        /// </summary>
        string GetOutputPath(MediaSourceInfo mediaSource, string targetFile);
    }
}
