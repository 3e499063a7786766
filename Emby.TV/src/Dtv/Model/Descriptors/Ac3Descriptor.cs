namespace Emby.TV.Dtv.Model.Descriptors
{
    /// <summary>The AC-3 descriptor (DVB tag 0x6A, ATSC tag 0x81).</summary>
    public class Ac3Descriptor : Descriptor
    {
        public Ac3Descriptor(byte[] sourceData)
            : base(sourceData)
        {
        }
    }
}
