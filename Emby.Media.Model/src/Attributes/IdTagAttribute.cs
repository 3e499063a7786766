/*
 * Attribute that stores one string tag on a field; a null tag is stored as given.
 */
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(
        AttributeTargets.Field,
        AllowMultiple = false)]
    public class IdTagAttribute : Attribute
    {
        public IdTagAttribute(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; }
    }
}
