// Stand-in for the server core: a user as the API sends it.
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Users;

namespace MediaBrowser.Model.Dto
{
    public class UserDto
    {
        public string Name { get; set; }
        public string ServerId { get; set; }
        public string Id { get; set; }
        public bool HasPassword { get; set; }
        public UserConfiguration Configuration { get; set; }
        public UserPolicy Policy { get; set; }
    }
}
