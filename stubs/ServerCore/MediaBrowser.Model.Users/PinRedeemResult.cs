// Stand-in for the server core: the result of redeeming a password reset pin.
using System;

namespace MediaBrowser.Model.Users
{
    public class PinRedeemResult
    {
        public bool Success { get; set; }
        public string[] UsersReset { get; set; } = Array.Empty<string>();
    }
}
