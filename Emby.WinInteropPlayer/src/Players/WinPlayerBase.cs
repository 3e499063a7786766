/*
 * Provides the shared base for the Windows players: it holds one Windows MediaPlayer and passes it
 * on to every feature that accepts one, and it builds the device profile sent for playback
 * decisions. After base initialization, every registered feature implementing IReceiveMediaPlayer
 * is collected, and later calls to SetMediaPlayer give each of them the current player. Destroy
 * clears the player from all of those features before disposing of it. The profile fixes bitrates,
 * direct-play entries, HLS, HTTP and static transcoding targets, and subtitle delivery. Per-codec
 * limits depend on a bandwidth option read from the options store.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.ApiClient.Model;
using Emby.Client.BasePlayer.Common;
using Emby.Client.BasePlayer.Features;
using Emby.Client.BasePlayer.Players;
using Emby.Client.Model.Interop.JS;
using Emby.Client.Model.Plugins.Enums;
using Emby.Client.Model.Services;
using Emby.WinInteropPlayer.Features.Common;
using Emby.WinInteropPlayer.Options.Core;
using Emby.WinInteropPlayer.Options.UI;

namespace Emby.WinInteropPlayer.Players
{
    public abstract class WinPlayerBase : AudioVideoPlayerBase
    {
        /// <summary>
        /// Null until SetMediaPlayer is called; TryGetPlayer reports whether it is set.
        /// </summary>
        private Windows.Media.Playback.MediaPlayer mediaPlayer;

        /// <summary>
        /// Starts empty and is replaced in InitializeCore. Before that, SetMediaPlayer only stores
        /// the field, and a player set early is not pushed to the features collected later.
        /// </summary>
        private List<IReceiveMediaPlayer> playerTargets = new List<IReceiveMediaPlayer>();

        protected WinPlayerBase(IServiceRoot serviceRoot) : base(serviceRoot)
        {
        }

        public override string PluginFolder => "winplayer";

        /// <summary>
        /// Base teardown runs first. The player is then removed from every target before Dispose,
        /// so no feature keeps a reference to a disposed player. Nothing happens when no player was
        /// set.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            if (this.TryGetPlayer(out var player))
            {
                this.SetMediaPlayer(null);
                player.Dispose();
            }
        }

        /// <summary>
        /// Stores the player and assigns it to each collected target; passing null clears them all.
        /// </summary>
        public virtual void SetMediaPlayer(Windows.Media.Playback.MediaPlayer player)
        {
            this.mediaPlayer = player;
            this.playerTargets.ForEach(e => e.MediaPlayer = player);
        }

        /// <summary>
        /// Features are read only after base initialization finishes. ConfigureAwait(true) resumes
        /// on the captured context.
        /// </summary>
        protected override async Task InitializeCore(List<JsHostObjectBase> extraHostObjects)
        {
            await base.InitializeCore(extraHostObjects).ConfigureAwait(true);
            this.playerTargets = this.FeatureProvider.GetAllFeatureOfType<IReceiveMediaPlayer>().ToList();
        }

        protected bool TryGetPlayer(out Windows.Media.Playback.MediaPlayer player)
        {
            player = this.mediaPlayer;
            return player != null;
        }

        protected DeviceProfile BuildProfile()
        {
            // MaxStreamingBitrate is 20000000, the same value as the h264 bitrate cap in
            // CreateCodecProfiles. Music transcoding uses 192000.
            var profile = new DeviceProfile
            {
                MaxStreamingBitrate = 20000000,
                MusicStreamingTranscodingBitrate = 192000,
            };

            profile.DirectPlayProfiles = new List<DirectPlayProfile>();

            // Every codec and container in these direct-play entries is written with a leading
            // minus sign. The video codec list gains theora below, before the entry is added.
            var directPlay = new DirectPlayProfile
            {
                Type = DlnaProfileType.Video,
                VideoCodec = "-av1",
                AudioCodec = "-ac4,-ac-4",
                Container = "-ts,-mpegts"
            };

            var directPlayOgv = new DirectPlayProfile
            {
                Type = DlnaProfileType.Audio,
                AudioCodec = "-wavpack,-opus,-vorbis,-speex",
                Container = "-ogg"
            };

            directPlay.VideoCodec += ",-theora";

            profile.DirectPlayProfiles.Add(directPlay);
            profile.DirectPlayProfiles.Add(directPlayOgv);

            profile.TranscodingProfiles = new List<TranscodingProfile>();

            // The HLS video profile joins these lists into "h264,mpeg2video" and a single "ts"
            // container. Because the flag is false, ManifestSubtitles stays null.
            string[] hlsVideoCodecs = { "h264", "mpeg2video" };
            var hlsContainers = new List<string> { "ts" };
            var enableSubtitlesInManifest = false;

            profile.TranscodingProfiles.Add(new TranscodingProfile
            {
                Container = hlsContainers.JoinString<string>(","),
                Type = DlnaProfileType.Video,
                AudioCodec = "ac3,mp3,aac",
                VideoCodec = hlsVideoCodecs.JoinString<string>(","),
                Context = EncodingContext.Streaming,
                Protocol = "hls",
                MaxAudioChannels = "6",
                MinSegments = 1,
                BreakOnNonKeyFrames = true,
                SegmentLength = 3,
                ManifestSubtitles = enableSubtitlesInManifest ? "vtt" : null
            });

            // Audio HLS uses the same one-minimum-segment, 3-second segment settings as the video
            // HLS profile above.
            profile.TranscodingProfiles.Add(new TranscodingProfile
            {
                Container = "ts",
                Type = DlnaProfileType.Audio,
                AudioCodec = "aac",
                Context = EncodingContext.Streaming,
                Protocol = "hls",
                MinSegments = 1,
                SegmentLength = 3,
                BreakOnNonKeyFrames = true
            });

            profile.TranscodingProfiles.Add(new TranscodingProfile
            {
                Container = "mp3",
                Type = DlnaProfileType.Audio,
                AudioCodec = "mp3",
                Context = EncodingContext.Streaming,
                Protocol = "http"
            });

            // The static video target is mkv with h264 and at most 2 audio channels, while the HLS
            // video target allows 6.
            profile.TranscodingProfiles.Add(new TranscodingProfile
            {
                Container = "mkv",
                Type = DlnaProfileType.Video,
                AudioCodec = "aac,mp3,ac3",
                VideoCodec = "h264",
                Context = EncodingContext.Static,
                MaxAudioChannels = "2"
            });

            profile.TranscodingProfiles.Add(new TranscodingProfile
            {
                Container = "mp3",
                Type = DlnaProfileType.Audio,
                AudioCodec = "mp3",
                Context = EncodingContext.Static,
                Protocol = "http"
            });

            profile.ContainerProfiles = new List<ContainerProfile>();

            profile.CodecProfiles = this.CreateCodecProfiles();

            profile.SubtitleProfiles = new List<SubtitleProfile>();
            // Some formats are listed twice: srt, ssa and ass appear once with External delivery
            // and once with Embed.
            profile.SubtitleProfiles.Add("srt", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("vtt", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("subrip", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("dvb_subtitle", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("dvbsub", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("pgs", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("pgssub", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("dvdsub", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("sub", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("idx", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("smi", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("srt", SubtitleDeliveryMethod.Embed);
            profile.SubtitleProfiles.Add("ssa", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("ass", SubtitleDeliveryMethod.External);
            profile.SubtitleProfiles.Add("ssa", SubtitleDeliveryMethod.Embed);
            profile.SubtitleProfiles.Add("ass", SubtitleDeliveryMethod.Embed);

            profile.ResponseProfiles = new List<ResponseProfile>();

            return profile;
        }

        private List<CodecProfile> CreateCodecProfiles()
        {
            // If the store is missing or returns no video options, the flag defaults to false, and
            // the bitrate caps are applied.
            var wmpOptionsStore = this.FeatureProvider.GetFeatureImplementation<IWmpOptionsStore>();
            var disableBandWidthLimit = wmpOptionsStore?.GetVideoOptions()?.DisableBandwidthLimit ?? false;

            var list = new List<CodecProfile>();

            // HEVC is capped at 30000000 bitrate and a width of 3840. With the limit disabled,
            // only the width condition remains.
            var conditionHevc = new List<ProfileCondition>();
            if (!disableBandWidthLimit)
            {
                conditionHevc.Add(new ProfileCondition
                {
                    Condition = ProfileConditionType.LessThanEqual,
                    Property = ProfileConditionValue.VideoBitrate,
                    Value = 30000000.ToString()
                });
            }

            conditionHevc.Add(new ProfileCondition
            {
                Condition = ProfileConditionType.LessThanEqual,
                Property = ProfileConditionValue.Width,
                Value = 3840.ToString()
            });

            list.Add(new CodecProfile
            {
                Type = CodecType.Video,
                Codec = "hevc",
                Conditions = conditionHevc
            });

            var conditionH264Part1 = new List<ProfileCondition>();
            if (!disableBandWidthLimit)
            {
                conditionH264Part1.Add(new ProfileCondition
                {
                    Condition = ProfileConditionType.LessThanEqual,
                    Property = ProfileConditionValue.VideoBitrate,
                    Value = 20000000.ToString()
                });
            }

            // ToList copies the list, so the width and framerate conditions added next stay off
            // the other-codecs profile that reuses conditionH264Part1. For example, a 3840-wide
            // h264 stream fails the 1920 width condition, while a 3840-wide vp9 stream is checked
            // only against bitrate.
            var conditionH264 = conditionH264Part1.ToList();

            conditionH264.Add(new ProfileCondition
            {
                Condition = ProfileConditionType.LessThanEqual,
                Property = ProfileConditionValue.Width,
                Value = 1920.ToString()
            });

            // IsRequired is false for the 50 fps condition, unlike the others.
            conditionH264.Add(new ProfileCondition
            {
                Condition = ProfileConditionType.LessThanEqual,
                Property = ProfileConditionValue.VideoFramerate,
                Value = 50.ToString(),
                IsRequired = false
            });

            list.Add(new CodecProfile
            {
                Type = CodecType.Video,
                Codec = "h264",
                Conditions = conditionH264
            });

            // This list holds at most the 20000000 bitrate condition. When the limit is disabled
            // it is empty, so the listed codecs carry no conditions.
            var otherVideoConditions = conditionH264Part1;

            list.Add(new CodecProfile
            {
                Type = CodecType.Video,
                Codec = "vc1,wmc,vp8,vp9,av1,theora,vvc,mpeg4,mpeg2,h263,h262",
                Conditions = otherVideoConditions
            });

            return list;
        }
    }
}
