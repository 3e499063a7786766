// Stand-in for the server core: the next step of a password reset.
namespace MediaBrowser.Model.Users
{
    public enum ForgotPasswordAction
    {
        ContactAdmin,
        PinCode,
        InNetworkRequired
    }
}
