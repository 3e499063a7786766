/*
 * Registers VAAPI hardware codecs for each device in a detection result, appending them to a codec
 * list shared with the caller. For each device it builds capabilities, where only the filter check
 * varies, and skips the device if it is inactive, unless a startup option overrides that. Devices
 * whose identifier was already added are also skipped. It then feeds aggregated decoder and
 * encoder descriptions to their creators. The set of added devices persists across DoCodecs calls.
 * An exception during one device is logged and the loop moves on; codecs already added stay in the
 * list, but the device is not recorded, so a later call retries it.
 */
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.Vaapi.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs;
using MediaBrowser.Common;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Vaapi.Detection;

internal sealed class VaapiDetector : IDisposable
{
    public const string IgnoreEnabledFlagVariable = "-ignore_vaapi_enabled_flag";

    /// <summary>
    /// A device whose filters report this id as supported gets the last capability flag set; an
    /// absent or unsupported entry leaves it false.
    /// </summary>
    private const int TonemapVaapiFilterId = 8;

    private readonly ILogger logger;
    private readonly List<CodecBase> codecList;
    private readonly bool ignoreDeviceEnabledState;

    private readonly List<string> addedDevices = [];

    public VaapiDetector(
        IApplicationHost applicationHost,
        ILogger logger,
        List<CodecBase> codecList)
    {
        this.logger = logger;
        this.codecList = codecList;

        ignoreDeviceEnabledState = false;
        // When this startup option is present, the active check in DoCodecs is bypassed and
        // inactive devices are registered too.
        if (applicationHost.ContainsStartupOption(IgnoreEnabledFlagVariable))
            ignoreDeviceEnabledState = true;
    }

    public void DoCodecs(DetectResult detectResult)
    {
        if (detectResult.Devices == null) return;

        foreach (var detectDevice in detectResult.Devices)
        {
            if (detectDevice.DeviceInfo == null) continue;

            var deviceCaps = new VaapiDeviceCapabilities(true, true, true, true,
                detectDevice.Filters?.Any(e => e.FilterId == TonemapVaapiFilterId && e.IsSupported) ?? false);
            var device = new VaapiDeviceInfo(detectDevice, deviceCaps);

            if (!device.IsActive && !ignoreDeviceEnabledState) continue;
            // Deduplicates by identifier, so a device listed twice, or seen in an earlier call, is
            // not registered again.
            if (addedDevices.Contains(device.DeviceIdentifier)) continue;

            logger.Info(device.ToString());
            try
            {
                //Adding codecs
                if (detectDevice.Decoders != null)
                {
                    var creator = new VaapiDecoderCreator(logger, device, codecList);
                    var aggregatedDecoders = CodecAggregator.AggregateDecoders(detectDevice.Decoders);
                    foreach (var decoderInfo in aggregatedDecoders)
                        creator.CreateCodec(decoderInfo);
                }

                if (detectDevice.Encoders != null)
                {
                    var encoderCreator = new VaapiEncoderCreator(logger, device, codecList);
                    var aggregatedEncoders = CodecAggregator.AggregateEncoders(detectDevice.Encoders);
                    foreach (var encoderInfo in aggregatedEncoders)
                        encoderCreator.CreateCodec(encoderInfo);
                }

                // Recorded only after both decoders and encoders were created without an
                // exception.
                addedDevices.Add(device.DeviceIdentifier);
            }
            catch (Exception ex)
            {
                logger.ErrorException("Error creating codec - Device #{0}", ex, detectDevice.DeviceIndex);
            }
        }
    }

    public void Dispose()
    {
    }
}
