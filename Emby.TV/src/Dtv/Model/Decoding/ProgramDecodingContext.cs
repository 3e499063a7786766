/*
 * Holds what is known about one kept program and signals through InitialStreamInfoTask when its
 * start-up discovery is finished. The task completes with the stream set only after three things
 * have happened, in any order: ProgramStreams set to a non-null value,
 * SetVideoInfoDiscoveryComplete and SetEmbeddedCaptionDetectionComplete. Each of these calls
 * TryCompleteInitialStreamInfo, and the first call that finds all three done completes the task.
 * Stream and video info changes raise PropertyChanged; stream changes also raise
 * ProgramStreamsChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Streams;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Tables.ProgramAssociation;
using Emby.TV.Dtv.Model.Tables.ProgramMap;

namespace Emby.TV.Dtv.Model.Decoding
{
    /// <summary>
    /// The state of one program that a program filter keeps: its PIDs, its streams, the video info
    /// and split points found in it, and the PAT/PMT written in place of the source's.
    /// InitialStreamInfoTask completes once the streams are known and the video info and caption
    /// discovery are done.
    /// </summary>
    public class ProgramDecodingContext : INotifyPropertyChanged
    {
        /// <summary>
        /// RunContinuationsAsynchronously keeps awaiting code from running inline on the thread
        /// that completes the task, such as one inside the ProgramStreams setter.
        /// </summary>
        private readonly TaskCompletionSource<TvChannelStreams> initialStreamInfo = new TaskCompletionSource<TvChannelStreams>(TaskCreationOptions.RunContinuationsAsynchronously);
        private TvChannelStreams programStreams;
        private VideoStream videoStreamInfo;
        private bool videoInfoDiscoveryComplete;
        private bool embeddedCaptionDetectionComplete;
        private TimeSpan averageGopDuration;

        public ProgramDecodingContext(ProgramFilterOptions programOptions)
        {
            // Null options become defaults, so ProgramNumber can always be read.
            ProgramOptions = programOptions ?? new ProgramFilterOptions();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler ProgramStreamsChanged;

        public ProgramFilterOptions ProgramOptions { get; }

        public ushort ProgramNumber => ProgramOptions.ProgramFilterProgramNumber;

        public string ProgramName { get; set; }

        public ushort ProgramPmtPid { get; set; }

        public ushort PcrPid { get; set; }

        public HashSet<ushort> AllowedPesPids { get; } = new HashSet<ushort>();

        public ushort TeletextPid { get; set; }

        public ProgramAssociationTable ReplacementPat { get; set; }

        public ProgramMapTable ReplacementPmt { get; set; }

        public TvChannelStreams ProgramStreams
        {
            get => programStreams;
            set
            {
                programStreams = value;
                OnPropertyChanged();
                // Listeners see the new streams before the task may complete with them.
                ProgramStreamsChanged?.Invoke(this, EventArgs.Empty);
                TryCompleteInitialStreamInfo();
            }
        }

        public VideoStream VideoStreamInfo
        {
            get => videoStreamInfo;
            set
            {
                videoStreamInfo = value;
                OnPropertyChanged();
            }
        }

        public Task<TvChannelStreams> InitialStreamInfoTask => initialStreamInfo.Task;

        /// <summary>The latest video unit where a segment may start.</summary>
        public VideoSplitPoint LatestSplitPoint { get; set; }

        /// <summary>The running average of the time between split points.</summary>
        public TimeSpan AverageGopDuration
        {
            get => averageGopDuration;
            set => averageGopDuration = value;
        }

        public void SetVideoInfoDiscoveryComplete()
        {
            videoInfoDiscoveryComplete = true;
            TryCompleteInitialStreamInfo();
        }

        public void SetEmbeddedCaptionDetectionComplete()
        {
            embeddedCaptionDetectionComplete = true;
            TryCompleteInitialStreamInfo();
        }

        private void TryCompleteInitialStreamInfo()
        {
            // If streams are set to null after both flags are set, the task stays pending until a
            // non-null value arrives.
            if (programStreams != null && videoInfoDiscoveryComplete && embeddedCaptionDetectionComplete)
            {
                // TrySetResult ignores every call after the first, so setting ProgramStreams again
                // later leaves the result awaiters received unchanged.
                initialStreamInfo.TrySetResult(programStreams);
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
