// Stand-in for the server core: a query of the users.
namespace MediaBrowser.Model.Querying
{
    public class UserQuery
    {
        public bool? IsAdministrator { get; set; }
    }
}
