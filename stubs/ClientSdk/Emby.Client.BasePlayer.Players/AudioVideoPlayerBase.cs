// Stand-in for the client app: the base of a player plug-in (its features, device profile, errors and life cycle).
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.ApiClient.Model;
using Emby.Client.BasePlayer.Features;
using Emby.Client.Model.Interop.JS;
using Emby.Client.Model.Players.Player;
using Emby.Client.Model.Plugins.Enums;
using Emby.Client.Model.Plugins.HostPlugins;
using Emby.Client.Model.Plugins.Interfaces;
using Emby.Client.Model.Services;
using Emby.Client.Model.Services.Logging;

namespace Emby.Client.BasePlayer.Players
{
    public abstract class AudioVideoPlayerBase : HostPluginBase, IPlayer
    {
        protected AudioVideoPlayerBase(IServiceRoot serviceRoot) : base(serviceRoot)
        {
        }

        public override PluginTypes Type => PluginTypes.Player;

        public abstract PlayerMediaTypes MediaType { get; }

        public virtual bool EnableProgressReporting => false;

        public PlayerFeatureProvider FeatureProvider { get; } = new PlayerFeatureProvider();

        /// <summary>
        /// Called by the app once: registers the player's features, then returns the extra script
        /// objects the player adds.
        /// </summary>
        public async Task<List<JsHostObjectBase>> Initialize()
        {
            var extraHostObjects = new List<JsHostObjectBase>();
            await InitializeCore(extraHostObjects).ConfigureAwait(true);
            return extraHostObjects;
        }

        protected virtual Task InitializeCore(List<JsHostObjectBase> extraHostObjects)
        {
            return RegisterFeatures(FeatureProvider);
        }

        protected abstract Task RegisterFeatures(PlayerFeatureProvider featureProvider);

        public abstract string CurrentSrc();

        public abstract Task<DeviceProfile> GetDeviceProfile(BaseItemDto item);

        public virtual void Destroy()
        {
        }

        public void ReportError(PlaybackErrorTypes errorType, string message, string detail)
        {
            GetLogger().Log(LogSeverity.Error, $"{Id} playback error {errorType}: {message} {detail}");
        }
    }
}
