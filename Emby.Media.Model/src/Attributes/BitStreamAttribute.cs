/*
 * Marker attribute with no data; at most one may be placed on a field.
 */
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(
        AttributeTargets.Field,
        AllowMultiple = false)]
    public class BitStreamAttribute : Attribute
    {
        public BitStreamAttribute()
        {
        }
    }
}
