// Stand-in for the server core: the text that its localization attributes read from a resource class.
using System;
using System.Reflection;

namespace MediaBrowser.Model.LocalizationAttributes
{
    internal static class ResourceText
    {
        /// <summary>The text of a resource class's static property, else the key itself.</summary>
        internal static string Get(string resourceKey, Type resourceType)
        {
            var property = resourceType?.GetProperty(resourceKey, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            return property?.GetValue(null) as string ?? resourceKey;
        }
    }
}
