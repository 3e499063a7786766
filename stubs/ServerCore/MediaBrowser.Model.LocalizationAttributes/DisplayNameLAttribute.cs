// Stand-in for the server core: a display name read from a resource class.
using System;
using System.Reflection;

namespace MediaBrowser.Model.LocalizationAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class DisplayNameLAttribute : global::System.ComponentModel.DisplayNameAttribute
    {
        public DisplayNameLAttribute(string resourceKey, Type resourceType)
            : base(GetText(resourceKey, resourceType))
        {
        }

        /// <summary>A display name given as text (empty: none).</summary>
        public DisplayNameLAttribute(string displayName)
            : base(displayName)
        {
        }

        /// <summary>The text of a resource class's static property, else the key itself.</summary>
        internal static string GetText(string resourceKey, Type resourceType)
        {
            var property = resourceType?.GetProperty(resourceKey, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            return property?.GetValue(null) as string ?? resourceKey;
        }
    }
}
