using System;

namespace Emby.TV.Dtv.Model.Descriptors
{
    /// <summary>A descriptor as it stands in a table: tag, length and body, all kept in SourceData.</summary>
    public class Descriptor
    {
        public Descriptor(byte[] sourceData)
        {
            SourceData = sourceData;
        }

        public byte[] SourceData { get; }

        public byte DescriptorTag => SourceData[0];

        public byte DescriptorLength => SourceData[1];

        protected ReadOnlySpan<byte> Body => SourceData.AsSpan(2, Math.Min(DescriptorLength, SourceData.Length - 2));
    }
}
