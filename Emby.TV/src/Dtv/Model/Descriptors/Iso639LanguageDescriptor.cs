/*
 * Exposes the first three body bytes of a descriptor as an ASCII language code, or null when the
 * body is shorter.
 */
using System.Text;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Descriptors
{
    public class Iso639LanguageDescriptor : Descriptor, ILanguageSpecificDescriptor
    {
        public Iso639LanguageDescriptor(byte[] sourceData)
            : base(sourceData)
        {
        }

        public string Iso639LanguageCode => Body.Length >= 3 ? Encoding.ASCII.GetString(Body.Slice(0, 3)) : null;
    }
}
