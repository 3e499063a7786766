// Stand-in for the server core: the attribute that makes a text editor a file picker.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EditFilePickerAttribute : Attribute
    {
    }
}
