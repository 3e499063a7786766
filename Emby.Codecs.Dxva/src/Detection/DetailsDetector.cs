/*
 * Probes which DXVA2 decoders, surface formats and resolutions one Direct3D 9 adapter can actually
 * create, then hands the result to DecoderCreator. For each supported decoder id it asks the
 * decoder service for render-target formats and maps each one to a media color format. For every
 * candidate resolution it then fetches configurations, allocates a test surface and tries to
 * create a decoder with each configuration. The largest working resolution is kept per decoder id
 * across all its formats, and mapped color formats are pooled over every id.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Emby.Codecs.Dxva.Info;
using Emby.Codecs.Dxva.Mappings;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Model.Logging;
using SharpDX.Direct3D9;
using SharpDX.MediaFoundation.DirectX;

namespace Emby.Codecs.Dxva.Detection;

/// <summary>
/// Holds no unmanaged state of its own, so Dispose has nothing to release; the logger, device info
/// and codec list are only passed on to DecoderCreator.
/// </summary>
internal sealed class DetailsDetector : IDisposable
{
    private readonly ILogger logger;
    private readonly DxvaDeviceInfo deviceInfo;
    /// <summary>
    /// Passed unchanged to DecoderCreator; this class never reads it.
    /// </summary>
    private readonly List<ICodecBase> codecList;

    public DetailsDetector(ILogger logger, DxvaDeviceInfo deviceInfo, List<ICodecBase> codecList)
    {
        this.logger = logger;
        this.deviceInfo = deviceInfo;
        this.codecList = codecList;
    }

    public void CheckDecoderDetails(VideoDecoderService decoderService, VideoMediaTypes mediaType,
        IList<DecoderIds> decoderIds)
    {
        // For each decoder id, the largest resolution that any of its render-target formats could
        // decode.
        var decoderResolutions = new Dictionary<DecoderIds, Media.Model.Types.Resolution>();
        // Collects every mapped format the driver reports, added before any decoder test and
        // regardless of its outcome, and shared across all decoder ids.
        var colorFormats = new List<ColorFormats>();

        foreach (var id in decoderIds)
        {
            // Ids outside DecoderCreator.SupportedDecoders are ignored, and only the first GUID
            // related to an id is probed.
            if (DecoderCreator.SupportedDecoders.Contains(id))
            {
                var guid = id.GetRelatedGuids().First();

                var formatsCount = 0;
                // Fixed buffer of 100 slots; the loop below stops at the smaller of the returned
                // count and this length, so any extra formats are ignored.
                var formats = new Format[100];
                decoderService.GetDecoderRenderTargets(guid, out formatsCount, formats);
                for (var fmt = 0; fmt < formatsCount && fmt < formats.Length; fmt++)
                {
                    var decoders = new List<Media.Model.Types.Resolution>();
                    var skippedDecoders = new List<Media.Model.Types.Resolution>();
                    var msgLog = string.Format(CultureInfo.InvariantCulture, "  {0} - ColorFormat #{1}:",
                        id.ToString(), fmt);
                    var winFmtGuid = ColorMaps.GetFormatGuidFromFormatId((int)formats[fmt]);
                    // A format with no known GUID is still tested; it is only logged as unknown
                    // and adds no color format.
                    if (winFmtGuid == null)
                    {
                        msgLog = string.Format(CultureInfo.InvariantCulture, "{0} Unknown Format ({1})", msgLog,
                            formats[fmt]);
                    }
                    else
                    {
                        // Stays at the enum's zero value when the GUID has no entry in ColorMap,
                        // and that value is what gets logged.
                        ColorFormats mediaFormat = 0;
                        if (ColorMaps.ColorMap.ContainsKey((WindowsColorFormats)winFmtGuid))
                        {
                            mediaFormat = ColorMaps.ColorMap[(WindowsColorFormats)winFmtGuid];
                            colorFormats.AddIfNotExists(mediaFormat);
                        }

                        msgLog = string.Format(CultureInfo.InvariantCulture, "{0} {1} => {2}", msgLog, winFmtGuid,
                            mediaFormat);

                        // Once a decoder id has a resolution from an earlier format, a yuv420p10
                        // format is not retested for it and the loop moves on to the next format.
                        if (decoderResolutions.ContainsKey(id) && mediaFormat == ColorFormats.yuv420p10)
                        {
                            // Skip additional tests for same decoder
                            logger.Debug(msgLog + " (skipping test)");
                            continue;
                        }
                    }

                    logger.Debug(msgLog);

                    var resolutions = Resolutions.GetResolutionsToCheck(mediaType);

                    for (var r = 0; r < resolutions.Count; r++)
                    {
                        var resolution = resolutions[r];
                        // Every probe describes a 30/1 frame rate, with the output rate set equal
                        // to the input rate.
                        var frequency = new Frequency { Numerator = 30, Denominator = 1 };
                        var desc = new VideoDesc
                        {
                            SampleWidth = resolution.Width,
                            SampleHeight = resolution.Height,
                            Format = formats[fmt],
                            InputSampleFreq = frequency
                        };
                        desc.OutputFrameFreq = desc.InputSampleFreq;
                        var cfgCount = 0;
                        var configs = new ConfigPictureDecode[100];
                        try
                        {
                            var hr = decoderService.GetDecoderConfigurations(guid, ref desc, IntPtr.Zero, out cfgCount,
                                configs);
                            // A failed result or a SharpDX exception marks this resolution
                            // unsupported and moves on to the next resolution.
                            if (!hr)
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

                        // One surface of the tested size and format is created, passed to every
                        // configuration attempt, and disposed after them.
                        var surfaces = new Surface[1];
                        try
                        {
                            // Use a dummy surface to test the decoder
                            var success = decoderService.CreateSurface(desc.SampleWidth, desc.SampleHeight, 0,
                                formats[fmt], Pool.Default, 0, 0, surfaces, IntPtr.Zero);
                            if (!success)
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

                        using (surfaces[0])
                        {
                            // All configurations are tried without stopping at the first success,
                            // so a single resolution can end up in both the supported and
                            // unsupported lists.
                            for (var cfg = 0; cfg < cfgCount; cfg++)
                            {
                                try
                                {
                                    var hr = decoderService.CreateVideoDecoder(guid, ref desc, ref configs[cfg],
                                        surfaces, surfaces.Length, out var videoDecoder);
                                    if (!hr)
                                    {
                                        skippedDecoders.AddIfNotExists(resolution);
                                        continue;
                                    }

                                    // The decoder instance only serves as a probe and is released
                                    // right away.
                                    videoDecoder.Dispose();
                                    decoders.AddIfNotExists(resolution);
                                }
                                catch (SharpDX.SharpDXException)
                                {
                                    skippedDecoders.AddIfNotExists(resolution);
                                }
                            }
                        }
                    }

                    logger.Debug("    Supported Resolutions:   {0}", string.Join(", ", decoders));
                    logger.Debug("    Unsupported Resolutions: {0}", string.Join(", ", skippedDecoders));

                    if (decoders.Any())
                    {
                        // Max relies on Resolution's ordering. For example, if 1920x1080 and
                        // 3840x2160 both worked, 3840x2160 is kept, and it replaces an earlier
                        // value for this id only when larger.
                        var max = decoders.Max();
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

        // If no id has a working resolution, DecoderCreator is never constructed; otherwise it is
        // disposed as soon as CreateCodec returns.
        if (decoderResolutions.Count > 0)
        {
            // Create Codec
            using var cc = new DecoderCreator(logger, deviceInfo, codecList);
            cc.CreateCodec(mediaType, decoderResolutions, colorFormats);
        }
    }

    public void Dispose()
    {
    }
}
