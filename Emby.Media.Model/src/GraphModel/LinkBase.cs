/*
 * Shared fields of a link between filter pads: source and destination filter and pad names, and
 * media type as text and id. It also carries video-related fields (width, height, format, SAR,
 * hardware frames context) and audio-related fields (sample rate, channels, channel layout and
 * string). Subclasses supply LinkType.
 */
namespace Emby.Media.Model.GraphModel
{
    public abstract class LinkBase
    {
        /// <summary>
        /// Each subclass provides its own value; see InputLink and OutputLink.
        /// </summary>
        public abstract LinkType LinkType { get; }

        public int ChannelLayout { get; set; }
        public int Channels { get; set; }
        public string ChannelString { get; set; }
        public string Description { get; set; }
        public string DestName { get; set; }
        public string DestPadName { get; set; }
        public string Format { get; set; }
        public int Height { get; set; }
        public Hwframescontext HwFramesContext { get; set; }
        public string MediaType { get; set; }
        public int MediaTypeId { get; set; }
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Name3 { get; set; }
        public int SampleRate { get; set; }
        public string SAR { get; set; }
        public string SourceName { get; set; }
        public string SourcePadName { get; set; }
        public int Width { get; set; }
    }
}
