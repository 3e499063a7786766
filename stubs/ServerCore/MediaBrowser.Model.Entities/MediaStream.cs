// Stand-in for the server core: a media stream as the library stores it.
namespace MediaBrowser.Model.Entities
{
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
    }
}
