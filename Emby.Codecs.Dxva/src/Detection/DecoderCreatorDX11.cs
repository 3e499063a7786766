/*
 * Turns one media type's detected decoder IDs, their resolutions and the supported color formats
 * into a single DX11 video decoder and appends it to the shared codec list. CreateCodec first
 * builds a DxvaCodecInfo that carries the display name, the decoder GUIDs and the DX11 command
 * set. CreateVideoDecoder then picks the decoder class for the media type and feeds it
 * profile-level lists from the inherited CreateProfileLevelList helpers. If a decoder results, the
 * largest resolution sets its size limits before it is added. Unsupported media types only log and
 * make CreateCodec return false.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Codecs.Dxva.CodecsDx11;
using Emby.Codecs.Dxva.Info;
using Emby.Codecs.Dxva.Mappings;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Dxva.Detection;

internal sealed class DecoderCreatorDx11 : DecoderCreator
{
    private readonly ILogger logger;
    private readonly DxvaDeviceInfo deviceInfo;
    /// <summary>
    /// Also passed to the base class; each successful CreateCodec call appends to it, so decoders
    /// build up across calls on the same list.
    /// </summary>
    private readonly List<ICodecBase> codecList;

    public DecoderCreatorDx11(
        ILogger logger,
        DxvaDeviceInfo deviceInfo,
        List<ICodecBase> codecList) : base(logger, deviceInfo, codecList)
    {
        this.logger = logger;
        this.deviceInfo = deviceInfo;
        this.codecList = codecList;
    }

    public override bool CreateCodec(VideoMediaTypes mediaType, IDictionary<DecoderIds, Resolution> decoderResolutionList, IList<ColorFormats> colorFormats)
    {
        // The name reads "DX11VA <device name> - <media type description>"; the GUID array holds
        // the first related GUID of each decoder ID, in key order.
        var codecInfo = new DxvaCodecInfo(
            string.Format(
                CultureInfo.InvariantCulture,
                "DX11VA {0} - {1}",
                deviceInfo.Name,
                mediaType.GetDescription()),
            decoderResolutionList.Keys.Select(e => e.GetFirstRelatedGuid()).ToArray(),
            deviceInfo,
            colorFormats,
            new Dx11vaDecoderCommands());

        var decoder = CreateVideoDecoder(mediaType, decoderResolutionList, codecInfo);
        if (decoder != null)
        {
            // Whichever Resolution compares greatest supplies both MaxWidth and MaxHeight, so the
            // two limits come from one entry rather than from separate maxima.
            var resolution = decoderResolutionList.Values.Max();
            decoder.MaxWidth = resolution.Width;
            decoder.MaxHeight = resolution.Height;

            // Only reached with a non-null decoder, so the list never gets null entries from here.
            codecList.Add(decoder);

            return true;
        }

        return false;
    }

    private VideoDecoderBase CreateVideoDecoder(VideoMediaTypes mediaType, IDictionary<DecoderIds, Resolution> decoderResolutionList, DxvaCodecInfo codecInfo)
    {
        VideoDecoderBase decoder = null;

        switch (mediaType)
        {
            case VideoMediaTypes.h264:
                {
                    var list = CreateProfileLevelListAvc(decoderResolutionList);
                    decoder = new VideoDecoderH264Dx11va(codecInfo, list);
                }
                break;
            case VideoMediaTypes.hevc:
                {
                    var list = CreateProfileLevelListHevc(decoderResolutionList);
                    // HEVC alone gets a second list from CreateProfileLevelListHevcHigh, passed
                    // alongside the usual one.
                    var highList = CreateProfileLevelListHevcHigh(decoderResolutionList);
                    decoder = new VideoDecoderHevcDx11va(codecInfo, list, highList);
                }
                break;
            case VideoMediaTypes.mpeg2video:
                {
                    var list = CreateProfileLevelListMpeg2(decoderResolutionList);
                    decoder = new VideoDecoderMP2Dx11va(codecInfo, list);
                }
                break;
            case VideoMediaTypes.vc1:
                {
                    var list = CreateProfileLevelListVc1(decoderResolutionList);
                    decoder = new VideoDecoderVC1Dx11va(codecInfo, list);
                }
                break;
            case VideoMediaTypes.vp9:
                {
                    var list = CreateProfileLevelListVp9(decoderResolutionList);
                    decoder = new VideoDecoderVp9Dx11va(codecInfo, list);
                }
                break;
            case VideoMediaTypes.av1:
                {
                    var list = CreateProfileLevelListAv1(decoderResolutionList);
                    decoder = new VideoDecoderAv1Dx11va(codecInfo, list);
                }
                break;
            // The decoder stays null here, so CreateCodec returns false and adds nothing to the
            // codec list.
            default:
                {
                    logger.Debug("Video decoder of unsupported type ({0}) detected: {1} ", mediaType, codecInfo.Name);
                }
                break;
        }

        return decoder;
    }
}
