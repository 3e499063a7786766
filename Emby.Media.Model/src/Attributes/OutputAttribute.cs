/*
 * Marker attribute with no data, allowed once per field; only its presence matters.
 */
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class OutputAttribute : Attribute
    {
        public OutputAttribute()
        {

        }
    }
}
