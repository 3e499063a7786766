// Stand-in for the server core: the attribute that makes a text editor multi-line.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EditMultilineAttribute : Attribute
    {
        public EditMultilineAttribute(int lineCount)
        {
            LineCount = lineCount;
        }

        public int LineCount { get; }
    }
}
