using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Emby.LiveTV.TunerHosts
{
    /// <summary>
    /// Retries after growing delays: the n-th retry since the last Reset waits the n-th delay of the
    /// list; once the list is used up, no further retry is allowed.
    /// </summary>
    public class DelayedRetryHandler : IEnumerable<TimeSpan>
    {
        private readonly object lockObject = new object();
        private readonly List<TimeSpan> delays = new List<TimeSpan>();
        private int nextDelayIndex;

        // Enables collection initializer syntax
        public void Add(TimeSpan delay)
        {
            delays.Add(delay);
        }

        public void Reset()
        {
            lock (lockObject)
            {
                nextDelayIndex = 0;
            }
        }

        public bool IsFutureRetryAllowed(out string deniedMessage)
        {
            lock (lockObject)
            {
                if (nextDelayIndex < delays.Count)
                {
                    deniedMessage = null;
                    return true;
                }

                deniedMessage = string.Format(CultureInfo.InvariantCulture, "The operation does not allow more than {0} retries in a row", delays.Count);
                return false;
            }
        }

        /// <summary>Waits the current delay; advance moves on to the next, longer one.</summary>
        public Task WaitForRetry(CancellationToken cancellationToken, bool advance)
        {
            TimeSpan delay;
            lock (lockObject)
            {
                delay = delays[Math.Min(nextDelayIndex, delays.Count - 1)];
                if (advance)
                {
                    nextDelayIndex++;
                }
            }

            return Task.Delay(delay, cancellationToken);
        }

        public IEnumerator<TimeSpan> GetEnumerator() => delays.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
