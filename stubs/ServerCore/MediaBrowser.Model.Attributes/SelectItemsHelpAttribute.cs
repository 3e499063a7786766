// Stand-in for the server core: the attribute choosing how a select editor shows its items' help.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SelectItemsHelpAttribute : Attribute
    {
        public SelectItemsHelpAttribute(SelectItemsHelpMode helpMode)
        {
            HelpMode = helpMode;
        }

        public SelectItemsHelpMode HelpMode { get; }
    }
}
