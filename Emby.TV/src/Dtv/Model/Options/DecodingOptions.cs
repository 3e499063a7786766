namespace Emby.TV.Dtv.Model.Options
{
    /// <summary>What the decoding graph decodes beside the tables every run needs (PAT, PMT, SDT, PSIP).</summary>
    public class DecodingOptions
    {
        public bool DecodeEpg { get; set; }

        public bool DecodeNetworkInformation { get; set; }

        public bool DecodeSpliceInfo { get; set; }

        public TimeCorrectionOptions TimeCorrectionOptions { get; set; } = new TimeCorrectionOptions();
    }
}
