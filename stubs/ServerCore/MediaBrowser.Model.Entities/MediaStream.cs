// Stand-in for the server core: a media stream as the library stores it.
namespace MediaBrowser.Model.Entities
{
    /// <summary>
    /// Holds a stream's probed fields plus derived checks: a subtitle is closed captions for
    /// eia_608 or eia_708 codecs, and it is text only when its lowercased codec is not in the
    /// picture list. A subtitle with no codec counts as neither. SaneRealFrameRate keeps only rates
    /// above 0 up to 240. GenerateVideoRange gives null for non-video streams, and "SMPTE2084"
    /// gives "HDR", or "HDR 10" when detailed.
    /// </summary>
    public class MediaStream
    {
        public MediaStreamType Type { get; set; }
        public int Index { get; set; }
        public bool IsDefault { get; set; }
        public bool IsForced { get; set; }
        public bool IsExternal { get; set; }
        public string Title { get; set; }
        public string Language { get; set; }
        public string Comment { get; set; }
        public string Codec { get; set; }
        public string CodecTimeBase { get; set; }
        public string TimeBase { get; set; }
        public string ColorTransfer { get; set; }
        public string ColorPrimaries { get; set; }
        public string ColorSpace { get; set; }
        public string VideoRange { get; set; }
        public string PixelFormat { get; set; }
        public int? BitDepth { get; set; }
        public int? BitRate { get; set; }
        public bool IsInterlaced { get; set; }
        public bool? IsAnamorphic { get; set; }
        public int? RefFrames { get; set; }
        public int? Width { get; set; }
        public int? Height { get; set; }
        public float? AverageFrameRate { get; set; }
        public float? RealFrameRate { get; set; }
        public string AspectRatio { get; set; }
        public string Profile { get; set; }
        public double? Level { get; set; }
        public string ChannelLayout { get; set; }
        public int? SampleRate { get; set; }
        public int? Channels { get; set; }
        public string Extradata { get; set; }
        public string NalLengthSize { get; set; }
        public int? Rotation { get; set; }
        public string CodecTag { get; set; }
        public MediaBrowser.Model.MediaInfo.ExtendedVideoTypes ExtendedVideoType { get; set; }
        public MediaBrowser.Model.MediaInfo.ExtendedVideoSubTypes ExtendedVideoSubType { get; set; }
        public MediaBrowser.Model.MediaInfo.MediaProtocol Protocol { get; set; }
        public string Path { get; set; }
        public string DisplayTitle { get; set; }
        public string DisplayLanguage { get; set; }
        public bool IsHearingImpaired { get; set; }

        /// <summary>Closed captions carried in the video (EIA-608/708).</summary>
        public bool IsClosedCaptions => Type == MediaStreamType.Subtitle && Codec is { } codec
            && (codec.Equals("eia_608", global::System.StringComparison.OrdinalIgnoreCase) || codec.Equals("eia_708", global::System.StringComparison.OrdinalIgnoreCase));

        /// <summary>A subtitle stream that is text, not pictures (PGS, DVD, DVB, XSUB).</summary>
        public bool IsTextSubtitleStream => Type == MediaStreamType.Subtitle && !IsClosedCaptions && Codec is { } codec
            && global::System.Array.IndexOf(new[] { "pgs", "pgssub", "hdmv_pgs_subtitle", "dvdsub", "dvd_subtitle", "dvbsub", "dvb_subtitle", "xsub", "dvb_teletext" }, codec.ToLowerInvariant()) < 0;

        /// <summary>The real frame rate, when it is a plausible one (ffmpeg reports e.g. 90000 for some streams).</summary>
        public float? SaneRealFrameRate => RealFrameRate is > 0 and <= 240 ? RealFrameRate : null;

        /// <summary>"SDR", or the HDR kind that the colour transfer says (with the long names when requested).</summary>
        public string GenerateVideoRange(bool detailed)
        {
            if (Type != MediaStreamType.Video)
            {
                return null;
            }

            switch (ColorTransfer?.ToLowerInvariant())
            {
                case "smpte2084":
                    return detailed ? "HDR 10" : "HDR";
                case "arib-std-b67":
                case "arib_std_b67":
                    return detailed ? "HLG" : "HDR";
                default:
                    return string.IsNullOrEmpty(VideoRange) ? "SDR" : VideoRange;
            }
        }
    }
}
