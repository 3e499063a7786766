/*
 * Marker attribute carrying no data; a field may have it once.
 */
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(
        AttributeTargets.Field,
        AllowMultiple = false)]
    public class IntraFrameAttribute : Attribute
    {
        public IntraFrameAttribute()
        {
        }
    }
}
