/*
 * Data-free attribute for fields, at most one per field; it can be detected but holds nothing to
 * read.
 */
using System;

namespace Emby.Server.MediaEncoding.Codecs.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class PrimaryAttribute : Attribute
    {
        public PrimaryAttribute()
        {
        }
    }
}
