// Stand-in for the server core: a user of the server.
using System;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Users;

namespace MediaBrowser.Controller.Entities
{
    public class User
    {
        public long InternalId { get; set; }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public DateTimeOffset? LastActivityDate { get; set; }

        public UserConfiguration Configuration { get; set; } = new UserConfiguration();

        public UserPolicy Policy { get; set; } = new UserPolicy();
    }
}
