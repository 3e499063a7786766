using System.Linq;
using Emby.Ffmpeg.Model.Containers;
using Emby.Media.Common.Extensions;
using MediaBrowser.Model.Dto;

namespace Emby.Ffmpeg.Operations.Extensions
{
    public static class MediaSourceExtensions
    {
        /// <summary>
        /// The media source as an input of an ffmpeg command: its path, protocol, container and the
        /// streams inside it (external streams, such as subtitle files, are inputs of their own).
        /// </summary>
        public static InputStreamContainer AsStreamContainer(this MediaSourceInfo mediaSource)
        {
            var streams = mediaSource.MediaStreams.Where(s => !s.IsExternal).Select(s => s.AsBaseStream());
            return new InputStreamContainer(streams)
            {
                Url = mediaSource.Path,
                Protocol = mediaSource.Protocol.ToString().ToLowerInvariant(),
                ContainerFormat = mediaSource.Container,
            };
        }
    }
}
