/*
 * Walks the Direct3D 9 adapters and runs a DecoderEnumerator on each one, so that DXVA2 decoders
 * are probed per graphics device. The Direct3D object is created in the constructor, shared by
 * every enumerator and released by Dispose. DoCodecs must therefore run before Dispose, because
 * the null field would throw afterwards.
 */
using Emby.Codecs.Dxva.Info;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Model.Logging;
using SharpDX.Direct3D9;

namespace Emby.Codecs.Dxva.Detection;

internal sealed class MainDetector : IDisposable
{
    private readonly ILogger logger;
    private readonly List<ICodecBase> codecList;
    private Direct3D? d3d;

    public MainDetector(ILogger logger, List<ICodecBase> codecList)
    {
        this.logger = logger;
        this.codecList = codecList;

        this.logger.Debug("Create D3D");
        d3d = new Direct3D();
        this.logger.Debug("D3D created");
    }

    public void DoCodecs()
    {
        var checkedDevices = new List<int>();
        foreach (var adapterInformation in d3d!.Adapters)
        {
            var deviceInfo = DxvaDeviceInfo.FromAdapterInfo(adapterInformation);
            logger.Info(deviceInfo.ToString());

            logger.Info("Current DisplayMode: {0}", adapterInformation.CurrentDisplayMode);
            // Two vendor and device id pairs, which the log messages identify as a render-only
            // driver and a RemoteFX adapter, are skipped before probing.
            if (adapterInformation.Details.VendorId == 0x1414 && adapterInformation.Details.DeviceId == 0x8c)
            {
                logger.Info("MS Render Driver does not support hardware acceleration, skipping.");
                continue;
            }

            if (adapterInformation.Details.VendorId == 0x1414 && adapterInformation.Details.DeviceId == 0x2c6)
            {
                logger.Info("MS RemoteFX adapter does not support hardware acceleration, skipping.");
                continue;
            }

            // A DeviceId is recorded only after its enumeration finishes without an exception. A
            // later adapter with the same DeviceId is skipped after a success but retried after a
            // failure.
            if (checkedDevices.Contains(adapterInformation.Details.DeviceId))
            {
                continue;
            }

            try
            {
                using var decoderEnumerator = new DecoderEnumerator(logger, d3d, deviceInfo,
                    adapterInformation.CurrentDisplayMode, codecList);
                decoderEnumerator.DoCodecs();
                checkedDevices.Add(adapterInformation.Details.DeviceId);
            }
            catch (Exception e)
            {
                // Errors are logged with the adapter number and description, and the loop
                // continues with the next adapter.
                logger.ErrorException("Error creating adapter #{0}: {1}", e, adapterInformation.Adapter,
                    adapterInformation.Details.Description);
            }
        }
    }

    public void Dispose()
    {
        if (d3d != null)
        {
            logger.Debug("Dispose D3D");
            d3d.Dispose();
            logger.Debug("D3D disposed");
            // Clearing the field makes any second Dispose do nothing.
            d3d = null;
        }
    }
}
