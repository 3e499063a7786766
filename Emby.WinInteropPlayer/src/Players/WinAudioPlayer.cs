/*
 * Describes an audio-only player to the host and decides which playback features it offers. The
 * player's id, media type and name are fixed values, and the DataMember names set the keys they
 * are serialized under. The device profile comes from the shared builder in WinPlayerBase. During
 * feature registration the player attaches Windows-specific controllers for volume, transport,
 * playback rate and playlists, plus a placeholder stream controller, and then declares which of
 * those it advertises.
 */
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Emby.ApiClient.Model;
using Emby.Client.Model.Plugins.Enums;
using Emby.Client.Model.Services;
using Emby.Client.Model.Services.Environment;
using Emby.WinInteropPlayer.Features.Common;
using Emby.Client.BasePlayer.Features;
using Emby.Client.Model.Players.Features.PlaylistControl;
using Emby.WinInteropPlayer.Features.PlaylistControl;

namespace Emby.WinInteropPlayer.Players
{
    public class WinAudioPlayer : WinPlayerBase
    {
        private readonly IEnvironmentInfo environmentInfo;

        public WinAudioPlayer(IServiceRoot serviceRoot) : base(serviceRoot)
        {
            environmentInfo = this.GetService<IEnvironmentInfo>();
        }

        [DataMember(Name = "id")]
        public override string Id => "WinAudio";

        [DataMember(Name = "mediaType")]
        public override PlayerMediaTypes MediaType => PlayerMediaTypes.Audio;

        [DataMember(Name = "name")]
        public override string Name => "Windows Media Audio Player";

        public override bool EnableProgressReporting => true;

        public override string CurrentSrc()
        {
            return string.Empty;
        }

        /// <summary>
        /// The item argument is ignored, so every item gets the same profile, returned as an
        /// already completed task.
        /// </summary>
        [Emby.Client.Model.Interop.JS.Attributes.JsDefaultAsync]
        public override Task<DeviceProfile> GetDeviceProfile(BaseItemDto item)
        {
            return Task.FromResult(this.BuildProfile());
        }

        /// <summary>
        /// Five implementations are registered, but the feature flags at the end name only three of
        /// them, so registering an implementation and advertising a feature are separate steps.
        /// </summary>
        protected override Task RegisterFeatures(Client.BasePlayer.Features.PlayerFeatureProvider featureProvider)
        {
            featureProvider.RegisterFeatureImplementation<Client.Model.Players.Features.VolumeControl.IVolumeController>(
                new Features.VolumeControl.WinVolumeController(this.ServiceRoot));

            // Reads the platform device family and compares it to "Windows.Xbox"; the result is
            // passed only to the audio transport controller.
            var isXbox = Windows.System.Profile.AnalyticsInfo.VersionInfo.DeviceFamily == "Windows.Xbox";

            featureProvider.RegisterFeatureImplementation<Client.Model.Players.Features.TransportControl.ITransportController>(
                new Features.TransportControl.WinTransportControllerAudio(this.ServiceRoot, this, isXbox));

            // The stream controller registered here is the base library's dummy, and StreamControl
            // is left out of the advertised flags below.
            featureProvider.RegisterFeatureImplementation<Client.Model.Players.Features.StreamControl.IStreamController>(
                new Client.BasePlayer.Features.StreamControl.DummyStreamController(this.ServiceRoot));

            featureProvider.RegisterFeatureImplementation<Client.Model.Players.Features.PlaybackRateControl.IPlaybackRateController>(
                new Features.PlaybackRateControl.WinPlaybackRateController(this.ServiceRoot));

            featureProvider.RegisterFeatureImplementation<IExternalPlaylistController>(
                new Features.PlaylistControl.WinPlaylistController(this.ServiceRoot));

            // Only volume, transport and playback-rate control are advertised, combined with
            // bitwise OR; playlist and stream control are registered but not flagged.
            featureProvider.RegisterFeature(Client.Model.Players.Features.PlayerFeatures.VolumeControl
                                            | Client.Model.Players.Features.PlayerFeatures.TransportControl
                                            | Client.Model.Players.Features.PlayerFeatures.PlaybackRateControl
                                            );

            return Task.CompletedTask;
        }
    }
}
