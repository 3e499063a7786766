/*
 * Marker attribute for fields, allowed at most once per field; it holds no data, so only its
 * presence can be tested.
 */
using System;

namespace Emby.Server.MediaEncoding.Codecs.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class BitStreamAttribute : Attribute
    {
        public BitStreamAttribute()
        {
        }
    }
}
