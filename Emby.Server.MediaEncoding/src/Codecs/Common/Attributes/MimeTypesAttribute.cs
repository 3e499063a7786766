/*
 * Holds an ordered list of MIME types for a field. EnumExtensions.GetMimeType takes the first
 * entry, and FindByMimeType matches against any entry.
 */
using System;
using System.Collections.Generic;

namespace Emby.Server.MediaEncoding.Codecs.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class MimeTypesAttribute : Attribute
    {
        private List<string> mimeTypes = new List<string>();

        public MimeTypesAttribute(params string[] mimeTypes)
        {
            this.mimeTypes.AddRange(mimeTypes);
        }

        public IList<string> MimeTypes => mimeTypes;
    }
}
