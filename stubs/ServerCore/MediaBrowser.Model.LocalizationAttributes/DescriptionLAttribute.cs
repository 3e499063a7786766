// Stand-in for the server core: a description read from a resource class.
using System;

namespace MediaBrowser.Model.LocalizationAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class DescriptionLAttribute : global::System.ComponentModel.DescriptionAttribute
    {
        public DescriptionLAttribute(string resourceKey, Type resourceType)
            : base(ResourceText.Get(resourceKey, resourceType))
        {
        }
    }
}
