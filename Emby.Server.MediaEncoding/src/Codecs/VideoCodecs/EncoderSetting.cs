/*
 * Holds four encoder options as settable properties, and CopyFrom overwrites all four with the
 * values from another instance.
 */
namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs
{
    public class EncoderSetting
    {
        public void CopyFrom(EncoderSetting other)
        {
            Preset = other.Preset;
            Profile = other.Profile;
            Level = other.Level;
            // All four values are overwritten, including nulls, and a null other throws.
            ConstantRateFactor = other.ConstantRateFactor;
        }

        public string Preset { get; set; }
        public string Profile { get; set; }
        public string Level { get; set; }
        public int? ConstantRateFactor { get; set; }
    }
}
