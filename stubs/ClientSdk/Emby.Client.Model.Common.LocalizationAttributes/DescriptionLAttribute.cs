// Stand-in for the client app: a description read from a resource class, as the server model reads it.
using System;

namespace Emby.Client.Model.Common.LocalizationAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class DescriptionLAttribute : MediaBrowser.Model.LocalizationAttributes.DescriptionLAttribute
    {
        public DescriptionLAttribute(string resourceKey, Type resourceType) : base(resourceKey, resourceType)
        {
        }
    }
}
