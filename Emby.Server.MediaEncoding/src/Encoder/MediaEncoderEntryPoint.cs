/*
 * Calls Init on the injected media encoder when the server runs this entry point. Dispose releases
 * nothing and leaves the encoder as it is.
 */
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Plugins;

namespace Emby.Server.MediaEncoding.Encoder
{
    public class MediaEncoderEntryPoint : IServerEntryPoint, IRunBeforeStartup
    {
        private readonly IMediaEncoder _mediaEncoder;

        public MediaEncoderEntryPoint(IMediaEncoder mediaEncoder) => _mediaEncoder = mediaEncoder;

        public void Run() => _mediaEncoder.Init();

        public void Dispose()
        {
        }
    }
}
