/*
 * Probes which D3D11 video decoders, output formats and resolutions one adapter's VideoDevice can
 * create, then hands the result to DecoderCreatorDx11. For each supported decoder id it checks
 * four candidate DXGI output formats and maps the accepted ones to media color formats. For each
 * resolution it then tries the device's decoder configurations until one produces a decoder. The
 * largest working resolution is kept per id and color formats are pooled across ids, following the
 * same flow as DetailsDetector but with D3D11 decoder descriptions instead of DXVA2 surfaces.
 */
using System.Globalization;
using Emby.Codecs.Dxva.Info;
using Emby.Codecs.Dxva.Mappings;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Model.Logging;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using Resolution = Emby.Media.Model.Types.Resolution;

namespace Emby.Codecs.Dxva.Detection;

/// <summary>
/// Holds no unmanaged state of its own, so Dispose has nothing to release; its fields are only
/// forwarded to DecoderCreatorDx11.
/// </summary>
internal sealed class DetailsDetectorDX11 : IDisposable
{
    private readonly ILogger logger;
    private readonly DxvaDeviceInfo deviceInfo;
    private readonly List<ICodecBase> codecList;

    public DetailsDetectorDX11(ILogger logger, DxvaDeviceInfo deviceInfo, List<ICodecBase> codecList)
    {
        this.logger = logger;
        this.deviceInfo = deviceInfo;
        this.codecList = codecList;
    }

    public void CheckDecoderDetails(VideoDevice videoDevice, VideoMediaTypes mediaType, IList<DecoderIds> decoderIds)
    {
        var decoderResolutions = new Dictionary<DecoderIds, Resolution>();
        var colorFormats = new List<ColorFormats>();

        foreach (var id in decoderIds)
        {
            if (DecoderCreator.SupportedDecoders.Contains(id))
            {
                // Ids outside DecoderCreator.SupportedDecoders are skipped, and only the first
                // related GUID is probed.
                var guid = id.GetRelatedGuids().First();

                var decoderSurfaceFormats = new List<Format>();
                // Only formats that the device accepts for this GUID are tested, and the index fmt
                // in the log refers to this filtered list, not to the four candidates.
                foreach (var surface in new[] { Format.NV12, Format.P010, Format.P016, Format.Opaque420 })
                {
                    videoDevice.CheckVideoDecoderFormat(guid, surface, out var supported);
                    if (supported)
                    {
                        decoderSurfaceFormats.Add(surface);
                    }
                }

                for (var fmt = 0; fmt < decoderSurfaceFormats.Count; fmt++)
                {
                    // HEVC Main10 skips every accepted format except P010, so if the device
                    // rejected P010 above, nothing is tested for this id.
                    if (id == DecoderIds.DXVA2_ModeHEVC_VLD_Main10 && decoderSurfaceFormats[fmt] != Format.P010)
                    {
                        // Only test P010 format for HEVC_VLD_Main10
                        continue;
                    }

                    var supportedDecoders = new List<Resolution>();
                    var skippedDecoders = new List<Resolution>();
                    var msgLog = string.Format(CultureInfo.InvariantCulture, "  {0} - ColorFormat #{1}:",
                        id.ToString(), fmt);
                    // A format missing from DxgiColorMap is still tested, but it is logged as
                    // Unknown and not added to colorFormats.
                    var colorFormat = ColorFormats.Unknown;
                    if (ColorMaps.DxgiColorMap.ContainsKey(decoderSurfaceFormats[fmt]))
                    {
                        colorFormat = ColorMaps.DxgiColorMap[decoderSurfaceFormats[fmt]];
                        colorFormats.AddIfNotExists(colorFormat);
                    }

                    msgLog = string.Format(CultureInfo.InvariantCulture, "{0} {1} => {2}", msgLog,
                        decoderSurfaceFormats[fmt], colorFormat);

                    // An id that already has a resolution from an earlier format skips any later
                    // format mapped to yuv420p10, which is then only logged.
                    if (decoderResolutions.ContainsKey(id) && colorFormat == ColorFormats.yuv420p10)
                    {
                        // Skip additional tests for same decoder
                        logger.Debug(msgLog + " (skipping test)");
                        continue;
                    }

                    logger.Debug(msgLog);

                    var resolutions = Resolutions.GetResolutionsToCheck(mediaType);

                    for (var r = 0; r < resolutions.Count; r++)
                    {
                        var resolution = resolutions[r];
                        var desc = new VideoDecoderDescription
                        {
                            Guid = guid,
                            OutputFormat = decoderSurfaceFormats[fmt],
                            SampleWidth = resolution.Width,
                            SampleHeight = resolution.Height
                        };

                        int supportedConfigCount;
                        try
                        {
                            // A zero count or a SharpDX exception marks the resolution unsupported
                            // without trying any configuration.
                            videoDevice.GetVideoDecoderConfigCount(ref desc, out supportedConfigCount);
                            if (supportedConfigCount < 1)
                            {
                                skippedDecoders.AddIfNotExists(resolution);
                                continue;
                            }
                        }
                        catch (SharpDX.SharpDXException)
                        {
                            skippedDecoders.AddIfNotExists(resolution);
                            continue;
                        }

                        var testSurface = new Surface[1];

                        using (testSurface[0])
                        {
                            // Configurations are tried in order and the loop stops at the first
                            // decoder that is created. Failures before that still add the
                            // resolution to the unsupported list, so one resolution can appear in
                            // both lists.
                            for (var cfg = 0; cfg < supportedConfigCount; cfg++)
                            {
                                try
                                {
                                    videoDevice.GetVideoDecoderConfig(ref desc, cfg, out var cfgDecode);
                                    videoDevice.CreateVideoDecoder(ref desc, ref cfgDecode, out var videoDecoder);

                                    // A null decoder returned without an exception is handled the
                                    // same way as a thrown SharpDX error.
                                    if (videoDecoder == null)
                                    {
                                        logger.Debug("{0} ==> Failed (CreateVideoDecoder, Config #{1})", msgLog, cfg);
                                        skippedDecoders.AddIfNotExists(resolution);
                                    }
                                    else
                                    {
                                        // The decoder only proves that this configuration works,
                                        // so it is released at once.
                                        videoDecoder.Dispose();
                                        supportedDecoders.AddIfNotExists(resolution);
                                        break;
                                    }
                                }
                                catch (SharpDX.SharpDXException)
                                {
                                    logger.Debug("{0} ==> Failed (CreateVideoDecoder, Config #{1})", msgLog, cfg);
                                    skippedDecoders.AddIfNotExists(resolution);
                                }
                            }
                        }
                    }

                    logger.Debug("    Supported Resolutions:   {0}", string.Join(", ", supportedDecoders));
                    logger.Debug("    Unsupported Resolutions: {0}", string.Join(", ", skippedDecoders));

                    if (supportedDecoders.Any())
                    {
                        // For example, if 1280x720 and 1920x1080 worked for this format, 1920x1080
                        // is kept, and it replaces an earlier value for the id only when larger.
                        var max = supportedDecoders.Max();
                        logger.Debug("    Max Resolution: {0}", max);
                        if (!decoderResolutions.ContainsKey(id))
                        {
                            decoderResolutions.Add(id, max);
                        }
                        else
                        {
                            if (decoderResolutions[id] < max)
                            {
                                decoderResolutions[id] = max;
                            }
                        }
                    }
                    else
                    {
                        logger.Debug("  >>>>> Could not create any decoder instance");
                    }
                }
            }
        }

        // DecoderCreatorDx11 is only built when some id produced a working resolution, and it is
        // disposed right after CreateCodec.
        if (decoderResolutions.Count > 0)
        {
            // Create Codec
            using var cc = new DecoderCreatorDx11(logger, deviceInfo, codecList);
            cc.CreateCodec(mediaType, decoderResolutions, colorFormats);
        }
    }

    public void Dispose()
    {
    }
}
