/*
 * Tracks the running transcoding jobs and the device and play-session pairs that have an active
 * stream. The jobs list also serves as the lock for both collections, every member reads or
 * changes them under it, and Jobs returns a snapshot copy. KillTranscodingJobs removes the
 * matching jobs while holding the lock, then stops their runners, disposes their state and
 * optionally deletes their files after releasing it, so a slow shutdown does not block other
 * callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Encoder
{
    /// <summary>
    /// The running transcoding jobs and the devices' active streams, by play session.
    /// </summary>
    public sealed class EncodingManager
    {
        private readonly ILogger logger;
        private readonly List<TranscodingJob> jobs = new List<TranscodingJob>();
        /// <summary>
        /// Keys have the form "deviceId|playSessionId" and compare case-insensitively.
        /// </summary>
        private readonly HashSet<string> activeStreams = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public EncodingManager(ILogManager logManager)
        {
            logger = logManager.GetLogger("EncodingManager");
        }

        public TranscodingJob[] Jobs
        {
            get
            {
                lock (jobs)
                {
                    return jobs.ToArray();
                }
            }
        }

        public void OnTranscodeBegin(TranscodingJob job)
        {
            lock (jobs)
            {
                jobs.Add(job);
                // Adding a pair that is already active has no effect, because activeStreams is a
                // set.
                activeStreams.Add(GetStreamKey(job.DeviceId, job.PlaySessionId));
            }
        }

        public TranscodingJob GetTranscodingJob(string playSessionId)
        {
            lock (jobs)
            {
                // Returns the first job added for the session, ignoring case, or null when there
                // is none.
                return jobs.FirstOrDefault(j => string.Equals(j.PlaySessionId, playSessionId, StringComparison.OrdinalIgnoreCase));
            }
        }

        public void RemoveActiveStream(string deviceId, string playSessionId)
        {
            lock (jobs)
            {
                activeStreams.Remove(GetStreamKey(deviceId, playSessionId));
            }
        }

        /// <summary>
        /// Stops the jobs of a device (of one play session when it is given) and forgets them; with
        /// deleteFiles their output directories are removed. acquireLock is kept for the callers'
        /// signature: the job list has its own lock.
        /// </summary>
        public async Task KillTranscodingJobs(string deviceId, string playSessionId, bool deleteFiles, bool acquireLock)
        {
            List<TranscodingJob> matching;
            lock (jobs)
            {
                // A null or empty playSessionId matches every job of the device; device IDs
                // compare case-insensitively.
                matching = jobs.Where(j => string.Equals(j.DeviceId, deviceId, StringComparison.OrdinalIgnoreCase)
                        && (string.IsNullOrEmpty(playSessionId) || string.Equals(j.PlaySessionId, playSessionId, StringComparison.OrdinalIgnoreCase)))
                    .ToList();
                // Jobs are removed before they are stopped, so a second call made while this one
                // is still stopping them does not find them again.
                jobs.RemoveAll(matching.Contains);
            }

            foreach (var job in matching)
            {
                logger.Info("Stopping transcoding job of play session {0}", job.PlaySessionId);
                if (job.Runner is not null)
                {
                    // Jobs are awaited one after another, so stopping several jobs takes the sum
                    // of their shutdown times.
                    await job.Runner.End(1000).ConfigureAwait(false);
                }

                job.State?.Dispose(true, false);

                // Removes the whole directory that holds the job's Path, not just the file itself.
                if (deleteFiles && Path.GetDirectoryName(job.Path) is { } directory && Directory.Exists(directory))
                {
                    try
                    {
                        Directory.Delete(directory, true);
                    }
                    catch (IOException ex)
                    {
                        // A delete error is only logged, and the loop goes on to the next job.
                        logger.ErrorException("Error deleting transcoding files in {0}", ex, directory);
                    }
                }
            }
        }

        /// <summary>
        /// For example, device "tv1" and session "abc" give "tv1|abc"; a null part becomes empty,
        /// as in any string concatenation.
        /// </summary>
        private static string GetStreamKey(string deviceId, string playSessionId) => deviceId + "|" + playSessionId;
    }
}
