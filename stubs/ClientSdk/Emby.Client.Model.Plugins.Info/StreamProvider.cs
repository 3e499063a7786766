// Stand-in for the client app: hands out a plug-in file's content as a new stream on each read.
using System.IO;

namespace Emby.Client.Model.Plugins.Info
{
    public class StreamProvider
    {
        private readonly byte[] content;

        public StreamProvider(byte[] content)
        {
            this.content = content;
        }

        public Stream GetStream()
        {
            return new MemoryStream(content, false);
        }
    }
}
