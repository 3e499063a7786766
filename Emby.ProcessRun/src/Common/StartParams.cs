using System.Collections.Generic;
using System.Text;

namespace Emby.ProcessRun.Common
{
    /// <summary>
    /// What a process is started with. The runner and its extensions may change it before the start.
    /// </summary>
    public class StartParams
    {
        public string FileName { get; set; }

        public string Arguments { get; set; }

        public string WorkingDirectory { get; set; }

        /// <summary>
        /// Set on top of the variables the server inherited; a name given here wins.
        /// </summary>
        public IDictionary<string, string> EnvironmentVariables { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Null keeps the default encoding.
        /// </summary>
        public Encoding StandardOutputEncoding { get; set; }
    }
}
