// Stand-in for the server core: the attribute that keeps a member out of JSON and of generated forms.
using System;

namespace MediaBrowser.Model.Serialization
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IgnoreDataMemberAttribute : Attribute
    {
    }
}
