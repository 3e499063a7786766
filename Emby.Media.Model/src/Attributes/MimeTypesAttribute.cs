/*
 * Field attribute listing MIME type strings in the given order; EnumCache indexes them so enum
 * constants can be found by MIME type.
 */
using System;
using System.Collections.Generic;

namespace Emby.Media.Model.Attributes
{
    /// <summary>
    /// This class is based on <see cref="MediaBrowser.Model.Attributes.AliasesAttribute"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class MimeTypesAttribute : Attribute
    {
        private readonly List<string> mimeTypes = new List<string>();

        public MimeTypesAttribute(params string[] mimeTypes)
        {
            this.mimeTypes.AddRange(mimeTypes);
        }

        public IList<string> MimeTypes { get { return mimeTypes; } }
    }
}
