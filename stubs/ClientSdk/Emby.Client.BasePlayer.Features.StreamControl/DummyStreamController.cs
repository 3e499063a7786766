// Stand-in for the client app: the stream feature of a player that can't choose streams.
using Emby.Client.Model.Players.Features.StreamControl;
using Emby.Client.Model.Services;

namespace Emby.Client.BasePlayer.Features.StreamControl
{
    public class DummyStreamController : PlayerFeatureBase, IStreamController
    {
        public DummyStreamController(IServiceRoot serviceRoot) : base(serviceRoot)
        {
        }

        public bool CanSetAudioStreamIndex() => false;

        public int GetAudioStreamIndex() => -1;

        public int GetSubtitleStreamIndex() => -1;

        public void SetAudioStreamIndex(int index)
        {
        }

        public void SetSubtitleStreamIndex(int index)
        {
        }
    }
}
