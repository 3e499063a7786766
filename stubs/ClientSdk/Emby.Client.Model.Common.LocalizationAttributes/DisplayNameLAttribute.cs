// Stand-in for the client app: a display name read from a resource class, as the server model reads it.
using System;

namespace Emby.Client.Model.Common.LocalizationAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class DisplayNameLAttribute : MediaBrowser.Model.LocalizationAttributes.DisplayNameLAttribute
    {
        public DisplayNameLAttribute(string resourceKey, Type resourceType) : base(resourceKey, resourceType)
        {
        }
    }
}
