// Stand-in for the server core: the attribute giving the 'false' text of a nullable bool editor.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class TristateFalseTextAttribute : Attribute
    {
        public TristateFalseTextAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
