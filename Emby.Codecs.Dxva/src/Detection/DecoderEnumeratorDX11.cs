/*
 * Probes a DXGI adapter for Direct3D 11 video decoder profiles, in the same way the Direct3D 9
 * enumerator does. The constructor creates a D3D11 device on the adapter with no creation flags,
 * and Dispose releases it. DoCodecs needs the device, so it must be called before Dispose.
 * DoCodecs asks the device for its VideoDevice interface and stops with a warning if there is
 * none. Otherwise it maps each decoder profile GUID to a DecoderIds value and a media type, groups
 * the IDs by media type, and hands each group to a DetailsDetectorDX11 that appends to the shared
 * codec list.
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
using SharpDX.Direct3D11;
using SharpDX.DXGI;

namespace Emby.Codecs.Dxva.Detection;

internal sealed class DecoderEnumeratorDX11 : IDisposable
{
    private readonly ILogger logger;
    private readonly DxvaDeviceInfo deviceInfo;
    private readonly List<ICodecBase> codecList;
    private SharpDX.Direct3D11.Device d3dDevice;

    public DecoderEnumeratorDX11(
        ILogger logger,
        Adapter1 adapter,
        DxvaDeviceInfo deviceInfo,
        List<ICodecBase> codecList)
    {
        this.logger = logger;
        this.deviceInfo = deviceInfo;
        this.codecList = codecList;

        d3dDevice = new SharpDX.Direct3D11.Device(adapter, DeviceCreationFlags.None);

        this.logger.Debug("Device successfully created");
    }

    public void DoCodecs()
    {
        // QueryInterfaceOrNull yields null instead of throwing when the interface is missing,
        // which allows the early return below.
        var deviceService = d3dDevice.QueryInterfaceOrNull<SharpDX.Direct3D11.VideoDevice>();
        if (deviceService == null)
        {
            // Returning here skips the finally block, which is correct because nothing was
            // obtained that needs disposing.
            logger.Warn("Could not get a VideoDevice for {0}", deviceInfo.Desription);
            return;
        }

        try
        {
            logger.Debug("VideoDevice successfully created");

            var mediaTypes = new List<KeyValuePair<VideoMediaTypes, DecoderIds>>();

            // Profiles are fetched by index from 0 up to the count the video device reports, so
            // there is no fixed buffer limit here.
            for (var i = 0; i < deviceService.VideoDecoderProfileCount; i++)
            {
                deviceService.GetVideoDecoderProfile(i, out var decoderGuid);
                var decoders = DecoderIds.Unknown.FindByRelatedGuid(decoderGuid);
                // Only the first matching decoder ID is kept; a null result means the profile is
                // logged and not checked further.
                var decoder = decoders.Any() ? decoders.First() : (DecoderIds?)null;
                VideoMediaTypes? mediaType = null;

                if (decoder.HasValue && DecoderMaps.DecoderMediaTypeMap.ContainsKey(decoder.Value))
                {
                    mediaType = DecoderMaps.DecoderMediaTypeMap[decoder.Value];
                    mediaTypes.Add(new KeyValuePair<VideoMediaTypes, DecoderIds>(mediaType.Value, decoder.Value));
                }

                logger.Info($"{decoderGuid}: {decoder} {decoder?.GetDescription()} - {mediaType}");
            }

            // Each distinct media type is checked once, with its decoder IDs deduplicated, in
            // order of first appearance.
            foreach (var mediaType in mediaTypes.Select(e => e.Key).Distinct())
            {
                var decoderList = mediaTypes
                    .Where(e => e.Key == mediaType)
                    .Select(e1 => e1.Value)
                    .Distinct()
                    .ToList();

                // A new detector is made for each media type and disposed when that iteration
                // ends.
                using var detailsDetector = new DetailsDetectorDX11(logger, deviceInfo, codecList);

                try
                {
                    detailsDetector.CheckDecoderDetails(deviceService, mediaType, decoderList);
                }
                catch (Exception e)
                {
                    // Logging and swallowing the error lets the other media types still be
                    // checked.
                    logger.ErrorException("CheckDecoderDetails failed.", e);
                }
            }
        }
        finally
        {
            logger.Debug("Dispose DecoderService");
            // The VideoDevice obtained from the query is released here on every path, while the
            // D3D11 device itself stays alive until Dispose.
            deviceService.Dispose();
            logger.Debug("DecoderService disposed");
        }
    }

    public void Dispose()
    {
        // Clearing the field after disposal makes a second Dispose call do nothing.
        if (d3dDevice != null)
        {
            logger.Debug("Dispose Dx11Device");
            d3dDevice.Dispose();
            logger.Debug("Dx11Device disposed");
            d3dDevice = null;
        }
    }
}
