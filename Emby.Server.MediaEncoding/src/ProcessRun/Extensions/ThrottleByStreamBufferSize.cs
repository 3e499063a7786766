/*
 * Decides an ffmpeg throttle value from how far transcoding runs ahead of playback. The base class
 * calls CalculateThrottle every 2000 ms, and this returns 100 when the buffer exceeds a threshold
 * and 0 otherwise. The threshold has hysteresis: it is the full target while unthrottled and
 * target minus hysteresis while throttled, so throttling stays on until the buffer falls clearly
 * below the target. With 120 and 5, throttling starts above 120 s and ends at 115 s or less.
 */
using Emby.ProcessRun.Runners;
using Emby.Server.MediaEncoding.Encoder;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.ProcessRun.Extensions
{
    using System;
    using Api;

    public class ThrottleByStreamBufferSize : ThrottleHandlerBase
    {

        public const int CheckIntervalMs = 2000;
        public const int ThrottleOnValue = 100;

        /// <summary>
        /// These initializers are always overwritten by the constructor, so the values given here
        /// never take effect.
        /// </summary>
        private readonly int targetBufferSeconds = 120; // two-minutes
        private readonly int hysteresisSeconds = 5;


        public ThrottleByStreamBufferSize(int targetBufferSeconds, int hysteresisSeconds, StreamState state,
            FfmpegCommandHandler commandHandler, ILogger logger)
            : base(state, commandHandler, CheckIntervalMs, logger)
        {
            this.targetBufferSeconds = targetBufferSeconds;
            this.hysteresisSeconds = hysteresisSeconds;
        }

        public override void Init(ProcessRunnerCommon processRunner)
        {
            Logger.Debug("ThrottleByStreamBufferSize: Initialize - TargetBufferSize: {0}s - Hysteresis: {1}s",
                targetBufferSeconds, hysteresisSeconds);
            base.Init(processRunner);
        }

        protected override int CalculateThrottle(Emby.Server.MediaEncoding.Encoder.EncodingJobInfo jobInfo)
        {
            // The direct cast throws if jobInfo is not a StreamState, so the null checks below
            // only cover a null jobInfo or job.
            StreamState state = (StreamState)jobInfo;
            // Without both positions no buffer can be measured, so 0 is returned and throttling is
            // released.
            if (state?.TranscodingJob == null || state.TranscodingJob.PlaybackPositionTicks == null) return 0;
            if (state?.TranscodingJob == null || state.TranscodingJob.TranscodingPositionTicks == null) return 0;

            //look at buffer size
            var currentBufferSize =
                TimeSpan.FromTicks(state.TranscodingJob.TranscodingPositionTicks.Value -
                                   state.TranscodingJob.PlaybackPositionTicks.Value);


            // Despite its name this holds the threshold; CurrentThrottle being null or 0 means not
            // throttled, so the full target applies.
            var hysteresis = TimeSpan.FromSeconds(CurrentThrottle == null || CurrentThrottle <= 0
                ? targetBufferSeconds
                : targetBufferSeconds - hysteresisSeconds);

            // A strict comparison, so a buffer exactly at the threshold counts as not throttled.
            if (currentBufferSize > hysteresis)
            {
                //throttle
                return ThrottleOnValue;
            }

            return 0;
        }
    }
}
