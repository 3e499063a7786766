// Stand-in for the server core: the users and the sign-in. Users, their access tokens, settings and home sections are
// kept in users.json in the data folder: [{"Name", "Id", "AccessToken", "Password", "Policy", "Configuration",
// "Settings", "HomeSections"}]. A request signs in with its user's token in the X-Api-Key header; the client and its
// device are named in the X-Emby-Client, X-Emby-Client-Version, X-Emby-Device-Id and X-Emby-Device-Name headers.
// A client signs in by name and password (none when the user has no "Password") to get the user's token.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.Services;
using MediaBrowser.Model.Users;

namespace MediaBrowser.ServerCore
{
    public class UserManager : IUserManager, IAuthorizationContext
    {
        private readonly IServerApplicationPaths _paths;
        private readonly IJsonSerializer _json;
        private readonly List<UserRecord> _records;
        private readonly object _lock = new object();
        private (string Pin, string UserName, DateTimeOffset Expires)? _resetPin;

        public UserManager(IServerApplicationPaths paths, IJsonSerializer json)
        {
            _paths = paths;
            _json = json;
            var file = FilePath;
            _records = File.Exists(file) ? json.DeserializeFromString<List<UserRecord>>(File.ReadAllText(file)) : new List<UserRecord>();
            for (var i = 0; i < _records.Count; i++)
            {
                if (_records[i].Id == Guid.Empty)
                {
                    _records[i].Id = Guid.NewGuid();
                }

                _records[i].User = new User
                {
                    InternalId = i + 1,
                    Id = _records[i].Id,
                    Name = _records[i].Name,
                    Policy = _records[i].Policy ?? new UserPolicy(),
                    Configuration = _records[i].Configuration ?? new UserConfiguration()
                };
            }
        }

        public IEnumerable<User> Users => _records.Select(r => r.User).ToList();

        public event EventHandler<GenericEventArgs<User>> UserCreated;

        public event EventHandler<GenericEventArgs<User>> UserDeleted;

        public event EventHandler<GenericEventArgs<User>> UserPasswordChanged;

        public QueryResult<User> GetUsers(UserQuery query)
        {
            var users = Users.Where(u => query.IsAdministrator == null || u.Policy.IsAdministrator == query.IsAdministrator).ToArray();
            return new QueryResult<User> { Items = users, TotalRecordCount = users.Length };
        }

        public long GetInternalId(ReadOnlySpan<char> id) => GetUserById(id.ToString())?.InternalId ?? 0;

        private string FilePath => Path.Combine(_paths.DataPath, "users.json");

        public User GetUserById(string id)
        {
            return Users.FirstOrDefault(u => u.InternalId.ToString(CultureInfo.InvariantCulture) == id
                || (Guid.TryParse(id, out var guid) && u.Id == guid));
        }

        public AuthorizationInfo GetAuthorizationInfo(IRequest requestContext)
        {
            var headers = requestContext?.Headers;
            // Only this one header is read for the token here, while the server core also takes it
            // from the X-Emby-Token and X-Emby-Authorization headers and the api_key query
            // parameter.
            var token = headers?[HttpServer.TokenHeader];
            var record = string.IsNullOrEmpty(token) ? null : _records.FirstOrDefault(r => r.AccessToken == token);
            return headers == null ? null : new AuthorizationInfo
            {
                User = record?.User,
                Token = record == null ? null : token,
                Client = headers["X-Emby-Client"],
                Version = headers["X-Emby-Client-Version"],
                DeviceId = headers["X-Emby-Device-Id"],
                Device = headers["X-Emby-Device-Name"]
            };
        }

        /// <summary>The user of the name when the password is its own (none for a user without one), with its access token, made on its first sign-in; else null.</summary>
        public User Authenticate(string username, string password, out string accessToken)
        {
            var record = _records.FirstOrDefault(r => string.Equals(r.Name, username, StringComparison.OrdinalIgnoreCase));
            // Passwords are kept and compared as plain text in this stub, unlike the server core,
            // which stores only a hash of each password.
            if (record == null || (record.Password ?? string.Empty) != (password ?? string.Empty))
            {
                accessToken = null;
                return null;
            }

            if (string.IsNullOrEmpty(record.AccessToken))
            {
                // One token per user is made and then reused for every client and device, unlike
                // the server core, whose access tokens each belong to one device's sign-in.
                Change(record.User.InternalId, r => r.AccessToken = Guid.NewGuid().ToString("N"));
            }

            accessToken = record.AccessToken;
            return record.User;
        }

        public UserDto GetUserDto(User user) => GetUserDto(user, null);

        /// <summary>
        /// remoteEndPoint is ignored, and the answer holds only the name, id, password flag,
        /// configuration and policy, unlike the server core, whose user answer also fills fields
        /// such as ServerId and the last login and activity dates.
        /// </summary>
        public UserDto GetUserDto(User user, string remoteEndPoint)
        {
            return new UserDto
            {
                Name = user.Name,
                Id = user.Id.ToString("N"),
                HasPassword = !string.IsNullOrEmpty(Get(user.InternalId).Password),
                Configuration = user.Configuration,
                Policy = user.Policy
            };
        }

        public void UpdateConfiguration(long userId, UserConfiguration configuration) => Change(userId, r => r.User.Configuration = r.Configuration = configuration);

        public void UpdateUserPolicy(long userId, UserPolicy policy) => Change(userId, r => r.User.Policy = r.Policy = policy);

        public UserSettings GetUserSettings(long userId, CancellationToken cancellationToken) => Get(userId).Settings ?? new UserSettings();

        public HomeSections GetHomeSections(long userId, CancellationToken cancellationToken)
        {
            return new HomeSections { Sections = (Get(userId).HomeSections ?? new List<ContentSection>()).ToArray() };
        }

        public void AddHomeSection(long userId, ContentSection section, CancellationToken cancellationToken)
        {
            section.Id ??= Guid.NewGuid().ToString("N");
            Change(userId, r => (r.HomeSections ??= new List<ContentSection>()).Add(section));
        }

        public void UpdateHomeSection(long userId, ContentSection section, CancellationToken cancellationToken)
        {
            Change(userId, r =>
            {
                var index = (r.HomeSections ?? new List<ContentSection>()).FindIndex(s => s.Id == section.Id);
                if (index < 0)
                {
                    throw new ArgumentException("Unknown home section: " + section.Id);
                }

                r.HomeSections[index] = section;
            });
        }

        public void DeleteHomeSections(long userId, string[] sectionIds, CancellationToken cancellationToken)
        {
            Change(userId, r => r.HomeSections?.RemoveAll(s => sectionIds.Contains(s.Id)));
        }

        public void MoveHomeSections(long userId, string[] sectionIds, int newIndex, CancellationToken cancellationToken)
        {
            Change(userId, r =>
            {
                var moving = r.HomeSections.Where(s => sectionIds.Contains(s.Id)).ToList();
                r.HomeSections.RemoveAll(moving.Contains);
                r.HomeSections.InsertRange(Math.Clamp(newIndex, 0, r.HomeSections.Count), moving);
            });
        }

        /// <summary>Inside the local network, writes a pin to a file in the configuration folder for 30 minutes.</summary>
        public Task<ForgotPasswordResult> StartForgotPasswordProcess(string enteredUsername, bool isInNetwork, CancellationToken cancellationToken)
        {
            if (!isInNetwork)
            {
                return Task.FromResult(new ForgotPasswordResult { Action = ForgotPasswordAction.InNetworkRequired });
            }

            var record = _records.FirstOrDefault(r => string.Equals(r.Name, enteredUsername, StringComparison.OrdinalIgnoreCase));
            if (record == null)
            {
                return Task.FromResult(new ForgotPasswordResult { Action = ForgotPasswordAction.ContactAdmin });
            }

            var pin = RandomNumberGenerator.GetInt32(10000, 100000).ToString(CultureInfo.InvariantCulture);
            var expires = DateTimeOffset.UtcNow.AddMinutes(30);
            var pinFile = Path.Combine(_paths.ConfigurationDirectoryPath, "passwordreset" + Guid.NewGuid().ToString("N") + ".txt");
            Directory.CreateDirectory(_paths.ConfigurationDirectoryPath);
            File.WriteAllText(pinFile, "Pin: " + pin + Environment.NewLine + "Expires: " + expires.ToString("u", CultureInfo.InvariantCulture));
            _resetPin = (pin, record.Name, expires);
            return Task.FromResult(new ForgotPasswordResult { Action = ForgotPasswordAction.PinCode, PinFile = pinFile, PinExpirationDate = expires });
        }

        /// <summary>The right, unexpired pin clears the user's password.</summary>
        public Task<PinRedeemResult> RedeemPasswordResetPin(string pin)
        {
            var reset = _resetPin;
            if (reset == null || reset.Value.Pin != pin || reset.Value.Expires < DateTimeOffset.UtcNow)
            {
                return Task.FromResult(new PinRedeemResult());
            }

            _resetPin = null;
            var record = _records.First(r => r.Name == reset.Value.UserName);
            Change(record.User.InternalId, r => r.Password = null);
            UserPasswordChanged?.Invoke(this, new GenericEventArgs<User>(record.User));
            return Task.FromResult(new PinRedeemResult { Success = true, UsersReset = new[] { record.Name } });
        }

        private UserRecord Get(long userId)
        {
            return _records.FirstOrDefault(r => r.User.InternalId == userId) ?? throw new ArgumentException("Unknown user: " + userId);
        }

        private void Change(long userId, Action<UserRecord> change)
        {
            lock (_lock)
            {
                change(Get(userId));
                Directory.CreateDirectory(_paths.DataPath);
                File.WriteAllText(FilePath, _json.SerializeToString(_records));
            }
        }

        public class UserRecord
        {
            public string Name { get; set; }

            public Guid Id { get; set; }

            public string AccessToken { get; set; }

            public string Password { get; set; }

            public UserPolicy Policy { get; set; }

            public UserConfiguration Configuration { get; set; }

            public UserSettings Settings { get; set; }

            public List<ContentSection> HomeSections { get; set; }

            [System.Text.Json.Serialization.JsonIgnore]
            public User User { get; set; }
        }
    }
}
