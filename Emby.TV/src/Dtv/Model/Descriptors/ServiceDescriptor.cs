/*
 * Parses a service descriptor body into a service type byte and two length-prefixed Latin-1 names,
 * clamping each length to the bytes actually present.
 */
using System.Text;

namespace Emby.TV.Dtv.Model.Descriptors
{
    /// <summary>The DVB service descriptor: service type, provider and service name.</summary>
    public class ServiceDescriptor : Descriptor
    {
        public ServiceDescriptor(byte[] sourceData)
            : base(sourceData)
        {
            var body = Body;
            // A body under two bytes leaves all three properties at 0 and null.
            if (body.Length < 2)
            {
                return;
            }

            ServiceType = body[0];
            // Clamped so a length byte too large reads only what remains: a 12-byte body with
            // length 20 gives 10.
            var providerLength = System.Math.Min(body[1], body.Length - 2);
            ProviderName = Encoding.Latin1.GetString(body.Slice(2, providerLength)).TrimStart('\u0005', '\u0015');
            var rest = body.Slice(2 + providerLength);
            if (rest.Length >= 1)
            {
                ServiceName = Encoding.Latin1.GetString(rest.Slice(1, System.Math.Min(rest[0], rest.Length - 1))).TrimStart('\u0005', '\u0015');
            }
        }

        public byte ServiceType { get; }

        public string ProviderName { get; }

        public string ServiceName { get; }
    }
}
