/*
 * Helpers for the Windows player: run task-returning work on a UI dispatcher and await its real
 * completion, convert between whole-number percentages and clamped 0–1 fractions, and turn Windows
 * adaptive-source creation statuses and media player errors into the client's playback error
 * types. The methods share no state, and the non-generic dispatcher overload delegates to the
 * generic one.
 */
using Player = Emby.Client.Model.Players.Player;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.Media.Streaming.Adaptive;
using Windows.UI.Core;

namespace Emby.WinInteropPlayer.Common;

internal static class Extensions
{
    #region Methods

    /// <summary>
    /// Dispatcher RunAsync finishes once the callback returns, not when the started task does, so
    /// the outcome goes through a completion source that the caller awaits instead.
    /// </summary>
    public static async Task<T> RunTaskAsync<T>(this CoreDispatcher dispatcher, Func<Task<T>> func,
        CoreDispatcherPriority priority = CoreDispatcherPriority.Normal)
    {
        var taskCompletionSource = new TaskCompletionSource<T>();
        await dispatcher.RunAsync(priority, () =>
        {
            try
            {
                // The continuation passes on the task's outcome: a fault passes its
                // AggregateException as a whole, success passes the result, and any other ending
                // cancels the completion source.
                func().ContinueWith(task =>
                {
                    if (task.Exception != null)
                        taskCompletionSource.SetException(task.Exception);
                    else if (task.IsCompletedSuccessfully)
                        taskCompletionSource.SetResult(task.Result);
                    else
                        taskCompletionSource.SetCanceled();
                }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Current);
            }
            catch (Exception e)
            {
                // Exceptions that func throws before it returns a task are caught here, so the
                // awaiting caller still sees them.
                taskCompletionSource.SetException(e);
            }
        });
        return await taskCompletionSource.Task;
    }

    public static async Task RunTaskAsync(this CoreDispatcher dispatcher, Func<Task> func,
        CoreDispatcherPriority priority = CoreDispatcherPriority.Normal)
    {
        // Reuses the generic path by wrapping func in a lambda whose dummy false result is
        // discarded.
        await RunTaskAsync(dispatcher, async () =>
        {
            await func();
            return false;
        }, priority);
    }

    public static double ToDoubleFraction(this int value)
    {
        // Divides by 100 and clamps to 0..1: 75 gives 0.75, 150 gives 1, -5 gives 0.
        return Math.Clamp(value / 100d, 0d, 1d);
    }

    public static int ToIntPercent(this double value)
    {
        // The cast truncates toward zero before clamping to 0..100: 0.756 gives 75, 1.2 gives 100,
        // -0.3 gives 0.
        return Math.Clamp((int)(value * 100), 0, 100);
    }

    public static Player.PlaybackErrorTypes ToPlaybackErrorType(this AdaptiveMediaSourceCreationStatus value)
    {
        switch (value)
        {
            // Success has no matching error kind, so it maps to Unknown.
            case AdaptiveMediaSourceCreationStatus.Success:
                return Player.PlaybackErrorTypes.Unknown;

            case AdaptiveMediaSourceCreationStatus.ManifestDownloadFailure:
                return Player.PlaybackErrorTypes.Network;

            case AdaptiveMediaSourceCreationStatus.ManifestParseFailure:
                return Player.PlaybackErrorTypes.Decoding;

            case AdaptiveMediaSourceCreationStatus.UnsupportedManifestContentType:
            case AdaptiveMediaSourceCreationStatus.UnsupportedManifestVersion:
            case AdaptiveMediaSourceCreationStatus.UnsupportedManifestProfile:
                return Player.PlaybackErrorTypes.SourceNotSupported;

            case AdaptiveMediaSourceCreationStatus.UnknownFailure:
                return Player.PlaybackErrorTypes.Unknown;

            // Any status not listed above throws instead of falling back to Unknown.
            default:
                throw new ArgumentOutOfRangeException(nameof(value), value, null);
        }
    }

    public static Player.PlaybackErrorTypes ToPlaybackErrorType(this Windows.Media.Playback.MediaPlayerError value)
    {
        switch (value)
        {
            case Windows.Media.Playback.MediaPlayerError.Unknown:
                return Player.PlaybackErrorTypes.Unknown;

            case Windows.Media.Playback.MediaPlayerError.Aborted:
                return Player.PlaybackErrorTypes.StoppedByUser;

            case Windows.Media.Playback.MediaPlayerError.NetworkError:
                return Player.PlaybackErrorTypes.Network;

            case Windows.Media.Playback.MediaPlayerError.DecodingError:
                return Player.PlaybackErrorTypes.Decoding;

            case Windows.Media.Playback.MediaPlayerError.SourceNotSupported:
                return Player.PlaybackErrorTypes.SourceNotSupported;

            // Unlike the creation-status overload, unlisted values fall back to Unknown instead of
            // throwing.
            default:
                return Player.PlaybackErrorTypes.Unknown;
        }
    }

    #endregion Methods
}
