/*
 * User-facing settings for the VAAPI H.264 encoder, read by
 * VideoEncoderH264Vaapi.VaapiH264Commands when it writes ffmpeg options; the attributes drive
 * display names, descriptions, bounds and visibility in the settings UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Codecs.Vaapi.Codecs.Encoders;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Model.Enums;
using Emby.Resources;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Codecs.Vaapi.Codecs.Parameters
{
    public class EncoderParametersH264Vaapi : EncoderParametersH264Base
    {
        public EncoderParametersH264Vaapi()
        {
            // New instances default to Classic, which the commands write as bitrate, maxrate and a
            // double-sized buffer.
            this.BitrateMode = BitrateModeVaapi.Classic;
        }

        [DisplayNameL(nameof(Resources.Resources.Compression_Level), typeof(Resources.Resources))]
        [DescriptionL(nameof(Resources.Resources.The_argument_is_a_small_integer__from_1_up_to_some_limit_dependent_on_the_device__not_more_than_7____higher_values_are_faster___lower_stream_quality), typeof(Resources.Resources))]
        [MinValue(1)]
        [MaxValue(7)]
        public int? CompressionLevel { get; set; }

        [DisplayNameL(nameof(Resources.Resources.Bitrate_Mode), typeof(Resources.Resources))]
        [DescriptionL(nameof(Resources.Resources.Sets_the_rate_control_mode__Classic_is_similar_to_CBR__we_want_to_explore_VBR), typeof(Resources.Resources))]
        [IsAdvanced]
        public BitrateModeVaapi BitrateMode { get; set; }

        [Browsable(false)]
        public IEnumerable<AvcPresets> SupportedPresets => this.VideoEncoder?.SupportedPresets ?? Array.Empty<AvcPresets>();

        [Browsable(false)]
        public AvcPresets Preset { get; set; }

        /// <summary>
        /// Hides the base property and casts it, so it throws InvalidCastException if a different
        /// encoder type is attached.
        /// </summary>
        protected new VideoEncoderH264Vaapi? VideoEncoder => (VideoEncoderH264Vaapi?)base.VideoEncoder;

        protected override Type? EncoderType => typeof(VideoEncoderH264Vaapi);

        /// <summary>
        /// Classic is 0, so it is also the value of an uninitialized BitrateModeVaapi.
        /// </summary>
        public enum BitrateModeVaapi
        {
            [DescriptionL(nameof(Resources.Resources.Classic__bitrate_maxrate_bufsizex2_), typeof(Resources.Resources))]
            Classic = 0,

            [DescriptionL(nameof(Resources.Resources.VBR__bitrate_), typeof(Resources.Resources))]
            Vbr = 1,

            [DescriptionL(nameof(Resources.Resources.CBR__bitrate_maxrate_), typeof(Resources.Resources))]
            Cbr = 2,
        }
    }
}
