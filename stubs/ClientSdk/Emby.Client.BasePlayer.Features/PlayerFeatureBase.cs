// Stand-in for the client app: the base of a player feature, which reaches the player's other features.
using Emby.Client.Model.Players.Features;
using Emby.Client.Model.Services;

namespace Emby.Client.BasePlayer.Features
{
    public abstract class PlayerFeatureBase : CommonBase, IPlayerFeature
    {
        protected PlayerFeatureBase(IServiceRoot serviceRoot) : base(serviceRoot)
        {
        }

        public PlayerFeatureProvider FeatureProvider { get; internal set; }
    }
}
