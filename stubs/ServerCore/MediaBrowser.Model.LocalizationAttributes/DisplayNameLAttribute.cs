// Stand-in for the server core: a display name read from a resource class.
using System;

namespace MediaBrowser.Model.LocalizationAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class DisplayNameLAttribute : global::System.ComponentModel.DisplayNameAttribute
    {
        public DisplayNameLAttribute(string resourceKey, Type resourceType)
            : base(ResourceText.Get(resourceKey, resourceType))
        {
        }

        /// <summary>A display name given as text (empty: none).</summary>
        public DisplayNameLAttribute(string displayName)
            : base(displayName)
        {
        }
    }
}
