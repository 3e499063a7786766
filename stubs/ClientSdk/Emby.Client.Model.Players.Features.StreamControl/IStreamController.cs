// Stand-in for the client app: a player's choice of audio and subtitle streams.
namespace Emby.Client.Model.Players.Features.StreamControl
{
    public interface IStreamController : IPlayerFeature
    {
        bool CanSetAudioStreamIndex();

        int GetAudioStreamIndex();

        int GetSubtitleStreamIndex();

        void SetAudioStreamIndex(int index);

        void SetSubtitleStreamIndex(int index);
    }
}
