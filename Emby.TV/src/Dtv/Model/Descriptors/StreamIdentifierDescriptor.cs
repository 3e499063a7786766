/*
 * Reads a component tag from the first body byte, giving 0 when the body is empty.
 */
namespace Emby.TV.Dtv.Model.Descriptors
{
    public class StreamIdentifierDescriptor : Descriptor
    {
        public StreamIdentifierDescriptor(byte[] sourceData)
            : base(sourceData)
        {
        }

        public byte ComponentTag => Body.Length > 0 ? Body[0] : (byte)0;
    }
}
