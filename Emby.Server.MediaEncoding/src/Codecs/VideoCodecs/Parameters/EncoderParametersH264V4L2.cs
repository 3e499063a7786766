/*
 * H.264 encoder parameters for the V4L2 encoder, exposing that encoder's supported presets and a
 * chosen preset, both hidden from property browsing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Server.MediaEncoding.Codecs.Implementations.V4L2;
using Emby.Media.Model.Enums;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters
{
    public class EncoderParametersH264V4L2 : EncoderParametersH264Base
    {
        [Browsable(false)]
        public IEnumerable<AvcPresets> SupportedPresets => VideoEncoder?.SupportedPresets ?? Array.Empty<AvcPresets>();

        [Browsable(false)]
        public AvcPresets Preset { get; set; }

        /// <summary>
        /// The cast throws if the base encoder is some other type; a null base encoder stays null.
        /// </summary>
        protected VideoEncoderH264V4L2 VideoEncoder => (VideoEncoderH264V4L2)base.VideoEncoder;

        protected override Type EncoderType => typeof(VideoEncoderH264V4L2);
    }
}
