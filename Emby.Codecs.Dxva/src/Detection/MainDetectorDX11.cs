/*
 * Walks the DXGI adapters from a Factory2 and runs a DecoderEnumeratorDX11 on each one to probe
 * D3D11 decoders. The factory lives from the constructor until Dispose, so DoCodecs must be called
 * before Dispose.
 */
using Emby.Codecs.Dxva.Info;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Model.Logging;
using SharpDX.DXGI;

namespace Emby.Codecs.Dxva.Detection;

internal sealed class MainDetectorDX11 : IDisposable
{
    private readonly ILogger logger;
    private readonly List<ICodecBase> codecList;
    private Factory2? factory;

    public MainDetectorDX11(ILogger logger, List<ICodecBase> codecList)
    {
        this.logger = logger;
        this.codecList = codecList;

        this.logger.Debug("Create DXGI Factory");
        factory = new Factory2();
        this.logger.Debug("DXGI Factory created");
    }

    public void DoCodecs()
    {
        var adapters = factory!.Adapters1;
        var checkedDevices = new List<int>();

        logger.Debug("Detected {0} video adapters.", adapters.Length);

        for (var i = 0; i < factory.Adapters1.Length; i++)
        {
            var adapter = factory.Adapters1[i];
            // This is the same vendor and device pair that MainDetector skips as the render
            // driver; here it is skipped without logging or building device info.
            if (adapter.Description1.VendorId == 0x1414 && adapter.Description1.DeviceId == 0x8c)
            {
                continue;
            }

            var deviceInfo = DxvaDeviceInfo.FromAdapterInfo(adapter, i);
            logger.Info(deviceInfo.ToString());

            if (checkedDevices.Contains(deviceInfo.DeviceId))
            {
                logger.Info("Skipping duplicate device with DeviceId: {0:D}", deviceInfo.DeviceId);
                continue;
            }

            // The DeviceId is recorded before probing, so a later adapter with the same DeviceId
            // is skipped even if this one fails.
            checkedDevices.Add(deviceInfo.DeviceId);

            // Any exception from creating or running the enumerator is discarded, and the loop
            // moves on to the next adapter.
            try
            {
                using var decoderEnumerator = new DecoderEnumeratorDX11(logger, adapter, deviceInfo, codecList);
                decoderEnumerator.DoCodecs();
            }
            catch
            {
            }
        }
    }

    public void Dispose()
    {
        if (factory != null)
        {
            logger.Debug("Dispose DXGI Factory");
            factory.Dispose();
            logger.Debug("DXGI Factory disposed");
            // Clearing the field makes any second Dispose do nothing.
            factory = null;
        }
    }
}
