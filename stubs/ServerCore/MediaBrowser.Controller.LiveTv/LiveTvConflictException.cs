// Stand-in for the server core: a tuner can't open the stream (busy or failed).
using System;

namespace MediaBrowser.Controller.LiveTv
{
    public class LiveTvConflictException : Exception
    {
        public LiveTvConflictException(string message)
            : base(message)
        {
        }
    }
}
