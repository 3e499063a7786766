// Stand-in for the server core: the attribute that makes a text editor a password field.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IsPasswordAttribute : Attribute
    {
    }
}
