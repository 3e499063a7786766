// Stand-in for the server core: the result of starting a password reset.
using System;

namespace MediaBrowser.Model.Users
{
    public class ForgotPasswordResult
    {
        public ForgotPasswordAction Action { get; set; }
        public string PinFile { get; set; }
        public DateTimeOffset? PinExpirationDate { get; set; }
    }
}
