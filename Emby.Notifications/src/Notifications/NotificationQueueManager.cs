/*
 * Keeps a queue ordered by date for each notifier and runs at most one background sender for each
 * notifier. QueueNotification enqueues under the _queues lock and starts SendQueued only when the
 * notifier was not already in _sending. SendQueued drains the queue and removes the notifier from
 * _sending under the same lock once the queue is empty. An item queued later is therefore either
 * taken by the running loop or starts a new one. Requests whose token is already cancelled are
 * dropped without sending.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediaBrowser.Common.Security;
using MediaBrowser.Model.Logging;

namespace Emby.Notifications
{
    /// <summary>
    /// Delivers queued notifications in the background, one at a time for each notifier, the oldest event first
    /// (of equal dates, the first queued). A failed delivery is logged and the next one goes on.
    /// </summary>
    public class NotificationQueueManager
    {
        private readonly ILogger _logger;
        private readonly ISecurityManager _securityManager;
        /// <summary>
        /// Holds one queue per notifier, created on first use and never removed. Both this
        /// dictionary and _sending are guarded by locking _queues.
        /// </summary>
        private readonly Dictionary<INotifier, GenericPriorityQueue<QueuedNotification, DateTimeOffset>> _queues = new Dictionary<INotifier, GenericPriorityQueue<QueuedNotification, DateTimeOffset>>();
        private readonly HashSet<INotifier> _sending = new HashSet<INotifier>();

        public NotificationQueueManager(ILogger logger, ISecurityManager securityManager)
        {
            _logger = logger;
            _securityManager = securityManager;
        }

        public void QueueNotification(INotifier notifier, InternalNotificationRequest request)
        {
            lock (_queues)
            {
                if (!_queues.TryGetValue(notifier, out var queue))
                {
                    queue = _queues[notifier] = new GenericPriorityQueue<QueuedNotification, DateTimeOffset>();
                }

                queue.Enqueue(new QueuedNotification { Request = request }, request.Date);

                // One sender per notifier; the one running takes what is queued meanwhile.
                if (!_sending.Add(notifier))
                {
                    return;
                }
            }

            // Runs outside the lock, and Task.Run returns at once, so the caller never waits for
            // delivery.
            Task.Run(() => SendQueued(notifier));
        }

        private async Task SendQueued(INotifier notifier)
        {
            while (true)
            {
                InternalNotificationRequest request;
                lock (_queues)
                {
                    var queue = _queues[notifier];
                    if (queue.Count == 0)
                    {
                        // Removing the notifier under the lock that QueueNotification enqueues
                        // under means no item can be left in the queue with no sender.
                        _sending.Remove(notifier);
                        return;
                    }

                    request = queue.Dequeue().Request;
                }

                // A cancelled request is dropped without a log entry, and the loop goes on with
                // the next item.
                if (request.CancellationToken.IsCancellationRequested)
                {
                    continue;
                }

                try
                {
                    await notifier.SendNotification(request, request.CancellationToken).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    _logger.ErrorException("Error sending notification {0} to {1}", ex, request.Event, notifier.Name);
                }
            }
        }

        private sealed class QueuedNotification : GenericPriorityQueueNode<DateTimeOffset>
        {
            public InternalNotificationRequest Request { get; set; }
        }
    }
}
