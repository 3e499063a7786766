/*
 * Derives which tone-mapping paths the server can offer from the video codec list, the ffmpeg
 * video filter names and the operating system. This is done once, in the constructor. The option
 * classes receive an instance through SetVisibility and read its flags for their SupportedVariants
 * lists and visibility conditions. Apart from ShowAdvanced, every flag is fixed once the
 * constructor finishes.
 */
using System.Collections.Generic;
using System.Linq;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping;

public sealed class ToneMapOptionsVisibility
{
    public ToneMapOptionsVisibility(ICodecManager codecManager, IFfmpegManager ffmpegManager, IEnvironmentInfo environmentInfo)
    {
        // Starts true, so advanced fields are visible by default. This is the only flag that can
        // be changed afterwards.
        ShowAdvanced = true;

        OperatingSystem = environmentInfo.OperatingSystem;
        IList<VideoCodecBase> videoCodecs = codecManager.GetVideoCodecs();
        var videoFilters = ffmpegManager.FfmpegCapabilities.VideoFilters;

        IsSoftwareToneMappingAvailable = videoFilters.ContainsKey("supertonemap");
        ShowQuickSyncOptions = videoCodecs.Any(e => e.SecondaryFramework == SecondaryFrameworks.QuickSync)
                               && videoFilters.ContainsKey("tonemap_opencl");
        ShowNvidiaOptions = videoCodecs.Any(e => e.SecondaryFramework == SecondaryFrameworks.NvEncDec)
                            && videoFilters.ContainsKey("tonemap_cuda");
        IsOpenClSuperTAvailable = environmentInfo.OperatingSystem == OperatingSystem.Linux
                                  && videoFilters.ContainsKey("supertonemap_opencl");
        // Requires a VA-API codec whose device reports native tone mapping, plus the tonemap_vaapi
        // filter.
        IsVaapiNativeAvailable = videoCodecs
            .Where(e => e.SecondaryFramework == SecondaryFrameworks.VaApi)
            .Any(e => e.CodecDeviceInfo.Capabilities.SupportsNativeToneMapping)
                                 && videoFilters.ContainsKey("tonemap_vaapi");
        IsOpenClAvailable = videoFilters.ContainsKey("tonemap_opencl");

        if (!IsOpenClAvailable)
        {
            ShowQuickSyncOptions = false;
        }

        // Must follow the two flags above, because it reads both. For example, a VA-API codec
        // without native support still qualifies when tonemap_opencl exists.
        ShowVaapiOptions = videoCodecs.Any(e => e.SecondaryFramework == SecondaryFrameworks.VaApi)
                           && (IsVaapiNativeAvailable || IsOpenClAvailable);

        // Fixed at false; no check here sets it.
        IsQuickSyncNativeAvailable = false;

        // Computed last because it combines the three Show flags after all adjustments have been
        // made.
        IsAnyHardwareToneMappingAvailable = ShowQuickSyncOptions
                                            || ShowNvidiaOptions
                                            || ShowVaapiOptions;
    }

    public bool ShowAdvanced { get; set; }

    public bool IsSoftwareToneMappingAvailable { get; }

    public bool IsAnyHardwareToneMappingAvailable { get; }

    public bool ShowNvidiaOptions { get; }

    public bool ShowQuickSyncOptions { get; }

    public bool ShowVaapiOptions { get; }

    public bool IsOpenClAvailable { get; }

    public bool IsOpenClSuperTAvailable { get; }

    public bool IsVaapiNativeAvailable { get; }

    public bool IsQuickSyncNativeAvailable { get; }

    public OperatingSystem OperatingSystem { get; }
}
