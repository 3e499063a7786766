// Stand-in for the server core: the attribute that marks an editor as an advanced setting.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IsAdvancedAttribute : Attribute
    {
    }
}
