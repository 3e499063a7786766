// Stand-in for the server core: a channel as a tuner host lists it.
namespace MediaBrowser.Controller.LiveTv
{
    public class ChannelInfo
    {
        public string Id { get; set; }

        public string TunerHostId { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public string CallSign { get; set; }

        public string AffiliateCallSign { get; set; }

        public string ImageUrl { get; set; }

        public string LightLogoImageUrl { get; set; }

        public string LightColorLogoImageUrl { get; set; }
    }
}
