// Stand-in for the server core: what a user may do.
namespace MediaBrowser.Model.Users
{
    public class UserPolicy
    {
        public bool IsAdministrator { get; set; }
        public bool IsHidden { get; set; }
        public bool IsDisabled { get; set; }
        public bool EnableLiveTvAccess { get; set; } = true;
    }
}
