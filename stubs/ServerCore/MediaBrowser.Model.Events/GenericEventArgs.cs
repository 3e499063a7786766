// Stand-in for the server core: event data carrying one value.
using System;

namespace MediaBrowser.Model.Events
{
    public class GenericEventArgs<T> : EventArgs
    {
        public GenericEventArgs(T argument)
        {
            Argument = argument;
        }

        public T Argument { get; }
    }
}
