/*
 * Stream container for a TV channel that round-trips through JSON via StreamContainerInfo.
 * Serialization wraps each stream in a StreamWrapper, so its concrete type is held by which
 * wrapper property is set. Deserialization unwraps them with GetStream and copies the header
 * fields back. The cloning constructor takes a new stream list but reuses the header of an
 * existing instance.
 */
using System.Collections.Generic;
using System.Linq;
using MediaBrowser.Model.Serialization;

namespace Emby.Media.Model.Containers
{
    public class TvChannelStreams : StreamContainerBase
    {
        public TvChannelStreams(IEnumerable<Emby.Media.Model.Streams.StreamBase> streams)
            : base(streams)
        {
        }

        /// <summary>
        /// cloneFrom must be non-null; only ContainerFormat, Protocol and Url are copied, never its
        /// streams.
        /// </summary>
        public TvChannelStreams(IEnumerable<Emby.Media.Model.Streams.StreamBase> streams, TvChannelStreams cloneFrom)
            : base(streams)
        {
            ContainerFormat = cloneFrom.ContainerFormat;
            Protocol = cloneFrom.Protocol;
            Url = cloneFrom.Url;
        }

        public TvChannelStreams() : base()
        {
        }

        public string SerializeToString(IJsonSerializer jsonSerializer)
        {
            var container = new StreamContainerInfo
            {
                ContainerFormat = ContainerFormat,
                Protocol = Protocol,
                Url = Url,
                Streams = Streams.Select(e => new StreamContainerInfo.StreamWrapper(e)).ToList()
            };
            
            return jsonSerializer.SerializeToString(container);
        }

        public static TvChannelStreams DeSerializeFromString(IJsonSerializer jsonSerializer, string json)
        {
            var container = jsonSerializer.DeserializeFromString<StreamContainerInfo>(json);
            // A null deserialization result gives an empty container rather than null.
            if (container == null)
            {
                return new TvChannelStreams();
            }
            
            // container.Streams must be non-null, since Select throws on null; a wrapper with
            // nothing set contributes a null stream entry.
            return new TvChannelStreams(container.Streams.Select(e => e.GetStream()))
            {
                ContainerFormat = container.ContainerFormat,
                Protocol = container.Protocol,
                Url = container.Url
            };
        }
    }
}
