/*
 * Probes a Direct3D 9 adapter for DXVA2 hardware decoders. The constructor creates a hardware
 * device on the adapter using the current display mode's format, and Dispose releases it, so
 * DoCodecs has to run between the two. DoCodecs opens a VideoDecoderService on that device and
 * reads the decoder device GUIDs. It maps each GUID to a DecoderIds value and then to a media
 * type, and groups the IDs by media type. Each group goes to its own DetailsDetector, which shares
 * the codec list. The service is disposed at the end of every DoCodecs call, while the device
 * lives until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Codecs.Dxva.Info;
using Emby.Codecs.Dxva.Mappings;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Model.Logging;
using SharpDX.Direct3D9;
using SharpDX.MediaFoundation.DirectX;
using DeviceType = SharpDX.Direct3D9.DeviceType;
using Format = SharpDX.Direct3D9.Format;
using SwapEffect = SharpDX.Direct3D9.SwapEffect;

namespace Emby.Codecs.Dxva.Detection;

internal sealed class DecoderEnumerator : IDisposable
{
    /// <summary>
    /// It is read only in the constructor, so changing it after construction has no effect on the
    /// device already created.
    /// </summary>
    public CreateFlags DeviceCreationFlags = CreateFlags.SoftwareVertexProcessing | CreateFlags.Multithreaded | CreateFlags.FpuPreserve;
    private readonly ILogger logger;
    private readonly DxvaDeviceInfo deviceInfo;
    private readonly List<ICodecBase> codecList;
    private Device d3dDevice;

    public DecoderEnumerator(
        ILogger logger,
        Direct3D d3d,
        DxvaDeviceInfo deviceInfo,
        DisplayMode currentDisplayMode,
        List<ICodecBase> codecList)
    {
        this.logger = logger;
        this.deviceInfo = deviceInfo;
        this.codecList = codecList;

        var presentParams = CreatePresentationParams(currentDisplayMode.Format);

        // No window handle is passed; the device exists only to host the decoder service.
        d3dDevice = new Device(d3d, deviceInfo.Adapter, DeviceType.Hardware, IntPtr.Zero, DeviceCreationFlags, presentParams);

        this.logger.Debug("Device successfully created");
    }

    public void DoCodecs()
    {
        var decoderService = new VideoDecoderService(d3dDevice);
        try
        {
            logger.Debug("VideoDecoderService successfully created");

            // The buffer is fixed at 100 entries, and the loop below stops at the smaller of the
            // reported count and 100, so any GUIDs beyond that are skipped.
            var decoderGuids = new Guid[100];
            decoderService.GetDecoderDeviceGuids(out var countGuids, decoderGuids);

            var mediaTypes = new List<KeyValuePair<VideoMediaTypes, DecoderIds>>();

            for (var i = 0; i < Math.Min(countGuids, decoderGuids.Length); i++)
            {
                // Only the first matching decoder ID is used; if there is no match, decoder is
                // null and the GUID is just logged.
                var decoders = DecoderIds.Unknown.FindByRelatedGuid(decoderGuids[i]);
                var decoder = decoders.Any() ? decoders.First() : (DecoderIds?)null;
                VideoMediaTypes? mediaType = null;

                // GUIDs with no known ID, or whose ID has no media type mapping, are logged but
                // left out of detail checking.
                if (decoder.HasValue && DecoderMaps.DecoderMediaTypeMap.ContainsKey(decoder.Value))
                {
                    mediaType = DecoderMaps.DecoderMediaTypeMap[decoder.Value];
                    mediaTypes.Add(new KeyValuePair<VideoMediaTypes, DecoderIds>(mediaType.Value, decoder.Value));
                }

                logger.Info($"{decoderGuids[i]}: {decoder} {decoder?.GetDescription()} - {mediaType}");
            }

            // Media types are visited in order of first appearance. For example, pairs (h264, A),
            // (hevc, B), (h264, C) give h264 with [A, C] and then hevc with [B].
            foreach (var mediaType in mediaTypes.Select(e => e.Key).Distinct())
            {
                var decoderList = mediaTypes
                    .Where(e => e.Key == mediaType)
                    .Select(e1 => e1.Value)
                    .Distinct()
                    .ToList();

                // Each media type gets a fresh detector, disposed at the end of its loop
                // iteration.
                using var detailsDetector = new DetailsDetector(logger, deviceInfo, codecList);

                try
                {
                    detailsDetector.CheckDecoderDetails(decoderService, mediaType, decoderList);
                }
                catch (Exception e)
                {
                    // The failure is logged and swallowed, so the remaining media types are still
                    // checked.
                    logger.ErrorException("CheckDecoderDetails failed.", e);
                }
            }
        }
        finally
        {
            logger.Debug("Dispose DecoderService");
            // Runs even when enumeration throws, so the service is released on every path;
            // exceptions outside the inner try still propagate afterwards.
            decoderService.Dispose();
            logger.Debug("DecoderService disposed");
        }
    }

    private static PresentParameters CreatePresentationParams(Format backBufferFormat)
    {
        // A small windowed 640x480 back buffer with a discard swap effect and the video present
        // flag is enough to create the device.
        return new PresentParameters
        {
            Windowed = true,
            BackBufferWidth = 640,
            BackBufferHeight = 480,
            BackBufferFormat = backBufferFormat,
            SwapEffect = SwapEffect.Discard,
            PresentFlags = PresentFlags.Video
        };
    }

    public void Dispose()
    {
        // The null check and reset make repeated Dispose calls harmless.
        if (d3dDevice != null)
        {
            logger.Debug("Dispose D3DDevice");
            d3dDevice.Dispose();
            logger.Debug("D3DDevice disposed");
            d3dDevice = null;
        }
    }
}
