/*
 * Exception carrying a finished user message and a help link, both fixed at construction, as GetEx
 * produces them.
 */
using System;

namespace Emby.TV.Dtv.Model.Base
{
    public class DtvUserException : Exception
    {
        public DtvUserException(string message, string helpLink)
        {
            Message = message;
            HelpLink = helpLink;
        }

        public override string Message { get; }

        public sealed override string HelpLink { get; set; }
    }
}
