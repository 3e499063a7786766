// Stand-in for the server core: links an enum member to a GUID (several members may share one).
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class RelatedGuidAttribute : Attribute
    {
        public RelatedGuidAttribute(string relatedGuid)
        {
            RelatedGuid = Guid.Parse(relatedGuid);
        }

        public Guid RelatedGuid { get; }
    }
}
