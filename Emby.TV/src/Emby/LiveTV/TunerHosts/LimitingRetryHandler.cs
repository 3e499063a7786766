/*
 * Limits retries with sliding time windows, each allowing a maximum number of attempts. The limits
 * come from the constructor, from Add, or from collection-initializer syntax, which works because
 * the class implements IEnumerable and has Add. IsRetryAllowed checks the timestamps recorded by
 * RegisterAttempt against every window and can record the new attempt in the same locked step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Emby.LiveTV.TunerHosts
{
    public class LimitingRetryHandler : IEnumerable
    {
        private readonly object lockObject = new object();
        /// <summary>
        /// Keyed by timestamp; an attempt at an instant already present is moved forward by one tick.
        /// </summary>
        private readonly SortedDictionary<DateTimeOffset, string> retryHistory
            = new SortedDictionary<DateTimeOffset, string>();
        /// <summary>
        /// Maps a window length to the most attempts allowed within it; adding the same window
        /// length twice throws, because SortedDictionary.Add rejects duplicate keys.
        /// </summary>
        private readonly SortedDictionary<TimeSpan, int> allowedRetries
            = new SortedDictionary<TimeSpan, int>();

        public LimitingRetryHandler()
        {
        }

        public LimitingRetryHandler(IEnumerable<KeyValuePair<TimeSpan, int>> allowedRetriesList)
        {
            foreach (var pair in allowedRetriesList)
            {
                allowedRetries.Add(pair.Key, pair.Value);
            }
        }

        // Enables collection initializer syntax
        public void Add(TimeSpan timeSpan, int maxRetryCount)
        {
            allowedRetries.Add(timeSpan, maxRetryCount);
        }

        public bool IsRetryAllowed(out string deniedMessage, bool registerIfAllowed = true, string retryAttemptInfo = null)
        {
            deniedMessage = null;

            lock (lockObject)
            {
                foreach (var allowedRetriesPair in allowedRetries)
                {
                    // Count only the retries that fall within the current time window
                    var retryRangeStart = DateTimeOffset.UtcNow.Subtract(allowedRetriesPair.Key);
                    // Only attempts strictly after the window start count. For example, with a
                    // one-minute window and a limit of 3, three attempts in the last 60 seconds
                    // cause a denial.
                    var allRetriesWithinLimit = retryHistory.
                            Where(rh => rh.Key > retryRangeStart).ToList();

                    // The first window that is at its limit denies the retry, and the remaining
                    // windows are not checked.
                    if (allRetriesWithinLimit.Count >= allowedRetriesPair.Value)
                    {
                        deniedMessage = string.Format(
                            CultureInfo.InvariantCulture,
                            "The operation does not allow more than {0} retries within {1}",
                            allowedRetriesPair.Value,
                            FormatTimeSpan(allowedRetriesPair.Key));
                        return false;
                    }
                }

                // Recording inside the same lock as the checks stops another caller from passing
                // the checks between this check and this record.
                if (registerIfAllowed)
                {
                    RegisterAttempt(retryAttemptInfo);
                }

                return true;
            }
        }

        public void RegisterAttempt(string retryAttemptInfo = null)
        {
            RegisterAttempt(DateTimeOffset.UtcNow, retryAttemptInfo);
        }

        public void RegisterAttempt(DateTimeOffset time, string retryAttemptInfo = null)
        {
            lock (lockObject)
            {
                // Two attempts at the same instant T are stored at T and T plus one tick, so both
                // count.
                while (retryHistory.ContainsKey(time))
                {
                    time = time.AddTicks(1);
                }

                retryHistory.Add(time, retryAttemptInfo);
            }
        }

        private static string FormatTimeSpan(TimeSpan timeSpan)
        {
            return timeSpan.ToString();
        }

        /// <summary>
        /// Yields the window limits, not the attempt history.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return allowedRetries.GetEnumerator();
        }
    }
}
