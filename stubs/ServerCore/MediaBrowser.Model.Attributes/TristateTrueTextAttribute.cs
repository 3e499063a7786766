// Stand-in for the server core: the attribute giving the 'true' text of a nullable bool editor.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class TristateTrueTextAttribute : Attribute
    {
        public TristateTrueTextAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
