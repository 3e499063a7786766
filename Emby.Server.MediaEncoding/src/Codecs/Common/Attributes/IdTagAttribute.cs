/*
 * Attaches one string tag to a field; EnumExtensions.GetIdTag returns it, or null when the field
 * lacks the attribute.
 */
using System;

namespace Emby.Server.MediaEncoding.Codecs.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class IdTagAttribute : Attribute
    {
        public IdTagAttribute(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; }
    }
}
