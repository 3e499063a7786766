/*
 * Runs hardware acceleration detection as a hidden, enabled and logged scheduled task whose
 * default triggers both fire at application startup. Execution first makes sure the ffmpeg manager
 * has probed its capabilities, then, only when an encoder path is configured, passes the host's
 * codec providers to the codec manager for initialization. The order matters because the encoder
 * path check reads the ffmpeg configuration after that initialization step.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;
using MediaBrowser.Controller;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Tasks;

namespace Emby.Server.MediaEncoding.Codecs;

public sealed class HardwareDetectionScheduledTask(ICodecManager codecManager, IServerApplicationHost appHost, IFfmpegManager ffmpegManager) : IScheduledTask, IEarlyRunScheduledTask, IConfigurableScheduledTask
{
    private readonly ICodecManager codecManager = codecManager;
    private readonly IServerApplicationHost appHost = appHost;
    private readonly IFfmpegManager ffmpegManager = ffmpegManager;

    public string Name => "Hardware Detection";

    public string Description => "Detect available hardware acceleration devices.";

    public string Category => "Application";

    public async Task Execute(CancellationToken cancellationToken, IProgress<double> progress)
    {
        // The cast requires the injected manager to be the concrete FfmpegManager; any other
        // IFfmpegManager implementation makes it throw InvalidCastException.
        var manager = ((FfmpegManager)ffmpegManager);
        // Initialization runs only while capabilities are still null, so a later run of the task
        // skips probing ffmpeg again.
        if (manager.FfmpegCapabilities is null)
        {
            await manager.Initialize().ConfigureAwait(false);
        }

        // With a null or empty encoder path, codec initialization is skipped and the task still
        // completes without error.
        if (!string.IsNullOrEmpty(ffmpegManager.FfmpegConfiguration.EncoderPath))
        {
            await codecManager.Init(appHost.CodecProviders).ConfigureAwait(false);
        }
    }

    public IEnumerable<TaskTriggerInfo> GetDefaultTriggers()
    {
        // Both triggers are tied to startup, so detection is not repeated on a timer.
        return new[]
        {
                new TaskTriggerInfo
                {
                    Type = "SystemEventTrigger", SystemEvent = SystemEvent.ApplicationStartup
                },
                new TaskTriggerInfo
                {
                    Type = "StartupTrigger"
                }
            };
    }

    public bool IsHidden => true;
    public bool IsEnabled => true;
    public bool IsLogged => true;
    public string Key => "HardwareDetection";
}
