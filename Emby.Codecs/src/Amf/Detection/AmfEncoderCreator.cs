/*
 * Builds encoder objects for one AMF device from detected encoder records and appends them to the
 * caller's list. CreateCodec rejects records whose acceleration type is neither hardware nor GPU.
 * It names each codec from the device name and the media type, and copies the size limits onto the
 * encoder. Only H.264 records produce an encoder, so other types return false and add nothing.
 */
using System;
using System.Collections.Generic;
using Emby.Codecs.Amf.Codecs.Common;
using Emby.Codecs.Amf.Codecs.Encoders;
using Emby.Codecs.Common.DetectModel;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Amf.Detection
{
    internal sealed partial class AmfEncoderCreator : IDisposable
    {
        private readonly ILogger logger;
        private readonly AmfDeviceInfo deviceInfo;
        private readonly List<CodecBase> codecList;

        public AmfEncoderCreator(ILogger logger, AmfDeviceInfo deviceInfo, List<CodecBase> codecList)
        {
            this.logger = logger;
            this.deviceInfo = deviceInfo;
            this.codecList = codecList;
        }

        public bool CreateCodec(Encoder encoderInfo)
        {
            // The acceleration type is compared without regard to case; any other value, including
            // null, is rejected.
            if (!String.Equals(encoderInfo.AccelerationType,
                               "AMF_ACCEL_HARDWARE", StringComparison.OrdinalIgnoreCase)
                && !String.Equals(encoderInfo.AccelerationType,
                                  "AMF_ACCEL_GPU", StringComparison.OrdinalIgnoreCase))
            {
                logger.Info("Unable to add encoder: {0}. Hard", encoderInfo.CodecComponentId, encoderInfo.AccelerationType);
                return false;
            }

            VideoMediaTypes mediaType = CodecHelper.ParseVideoMediaType(encoderInfo.CodecName);
            // E.g. device "Card [1]" with an H.264 record gives "AMF Card [1] - " followed by the
            // media type's description text.
            AmfCodecInfo codecInfo = new(
                $"AMF {deviceInfo.Name} - {mediaType.GetDescription()}",
                deviceInfo);
            VideoEncoderBase codec = CreateVideoEncoder(mediaType, codecInfo, encoderInfo);

            if (codec != null)
            {
                codec.MinWidth = encoderInfo.MinWidth;
                codec.MinHeight = encoderInfo.MinHeight;
                codec.MaxWidth = encoderInfo.MaxWidth;
                codec.MaxHeight = encoderInfo.MaxHeight;
                // Height alignment is fixed at 4 whatever detection reports, while width alignment
                // comes from the record.
                codec.HeightAlignment = 4;
                codec.WidthAlignment = encoderInfo.WidthAlignment;
                codecList.Add(codec);
                return true;
            }

            return false;
        }

        private VideoEncoderBase CreateVideoEncoder(VideoMediaTypes mediaType, AmfCodecInfo codecInfo, Encoder encoderInfo)
        {
            VideoEncoderBase encoder = null;
            logger.Debug("Adding video decoder for type: {0}", mediaType);
            // Every other media type is logged and returns null, which CreateCodec treats as no
            // codec.
            if (mediaType == VideoMediaTypes.h264)
            {
                var profilesWithLevel = CreateProfileLevelListAvc(encoderInfo);
                encoder = new VideoEncoderH264Amf(codecInfo, profilesWithLevel);
            }
            else
            {
                logger.Debug("Video encoder of unsupported type ({0}) detected: {1} ", mediaType, codecInfo.Name);
            }

            return encoder;
        }

        public void Dispose()
        {
        }
    }
}
