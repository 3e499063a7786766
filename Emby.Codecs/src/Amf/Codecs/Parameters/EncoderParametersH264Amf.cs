/*
 * Holds the user-settable options for the AMF H.264 encoder, which VideoEncoderH264Amf's command
 * class reads when it builds the ffmpeg command. Each option is nullable, and null means the
 * command leaves that setting alone. The exception is RateControl, where null takes the
 * capped-bitrate path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;
using h264amf = Emby.Ffmpeg.Lib.VideoEncoders.h264_amf;

namespace Emby.Codecs.Amf.Codecs.Parameters
{
    public class EncoderParametersH264Amf : EncoderParametersH264Base
    {
        public EncoderParametersH264Amf()
        {
        }

        /// <summary>
        /// Falls back to an empty sequence when no encoder is attached.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<AvcPresets> SupportedPresets =>
            VideoEncoder?.SupportedPresets ?? Array.Empty<AvcPresets>();


        [Browsable(false)]
        public AvcPresets? Preset { get; set; }

        [DisplayNameL("Encoder_Usage", typeof(Emby.Resources.Resources))]
        [DescriptionL("Default__transcoding", typeof(Emby.Resources.Resources))]
        public h264amf.usageEnum? Usage { get; set; }

        [DisplayNameL("Quality_Preference", typeof(Emby.Resources.Resources))]
        [DescriptionL("Default__speed", typeof(Emby.Resources.Resources))]
        public h264amf.qualityEnum? Quality { get; set; }

        [DisplayNameL("Rate_Control_Method", typeof(Emby.Resources.Resources))]
        [DescriptionL("Only_cbr_and_vbr_are_of_interest", typeof(Emby.Resources.Resources))]
        [IsAdvanced]
        public h264amf.rcEnum? RateControl { get; set; }

        /// <summary>
        /// Narrows the base encoder to the AMF type; a null base stays null, and another type
        /// throws.
        /// </summary>
        protected Encoders.VideoEncoderH264Amf VideoEncoder =>
            (Encoders.VideoEncoderH264Amf)base.VideoEncoder;

        protected override Type EncoderType => typeof(Encoders.VideoEncoderH264Amf);
    }
}
