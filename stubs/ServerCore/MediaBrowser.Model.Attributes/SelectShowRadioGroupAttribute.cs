// Stand-in for the server core: the attribute that shows a single select editor as radio buttons.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SelectShowRadioGroupAttribute : Attribute
    {
    }
}
