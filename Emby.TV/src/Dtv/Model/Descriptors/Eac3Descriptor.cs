namespace Emby.TV.Dtv.Model.Descriptors
{
    /// <summary>The E-AC-3 descriptor (DVB tag 0x7A, ATSC tag 0xCC).</summary>
    public class Eac3Descriptor : Descriptor
    {
        public Eac3Descriptor(byte[] sourceData)
            : base(sourceData)
        {
        }
    }
}
