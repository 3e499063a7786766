using System.Collections.Generic;

namespace Emby.ApiClient.Client
{
    /// <summary>
    /// Where the server is, and the headers (such as the access token) sent with every request.
    /// </summary>
    public class Configuration
    {
        public string BasePath { get; set; }

        public Dictionary<string, string> DefaultHeaders { get; set; } = new Dictionary<string, string>();
    }
}
