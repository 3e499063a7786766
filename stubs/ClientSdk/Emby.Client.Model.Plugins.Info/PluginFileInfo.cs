// Stand-in for the client app: a file a plug-in serves under a path (text content or a stream provider).
using System.Text;

namespace Emby.Client.Model.Plugins.Info
{
    public class PluginFileInfo
    {
        public PluginFileInfo(string path, PluginFileTypes type, StreamProvider streamProvider)
        {
            Path = path;
            Type = type;
            StreamProvider = streamProvider;
        }

        public PluginFileInfo(string path, PluginFileTypes type, string content)
            : this(path, type, new StreamProvider(Encoding.UTF8.GetBytes(content)))
        {
        }

        public string Path { get; }

        public PluginFileTypes Type { get; }

        public StreamProvider StreamProvider { get; }
    }
}
