// Stand-in for the server core: the attribute that makes an enum select editor a multiple selection.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EditMultilSelectAttribute : Attribute
    {
    }
}
