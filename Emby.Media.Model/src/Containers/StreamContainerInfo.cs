/*
 * Serializable shape of a stream container, with plain settable header fields and a list of
 * wrappers. Each wrapper holds one stream in the property named for its concrete type, so the
 * stream's kind is carried by which property is set rather than by a separate type field.
 * GetStream reverses the wrapping when reading back.
 */
using System.Collections.Generic;
using Emby.Media.Model.Streams;

namespace Emby.Media.Model.Containers
{
    public class StreamContainerInfo
    {
        public string Protocol { get; set; }

        public string Url { get; set; }

        public string ContainerFormat { get; set; }

        public List<StreamWrapper> Streams { get; set; }

        public class StreamWrapper
        {
            public StreamWrapper()
            {
            }

            /// <summary>
            /// Sets one property, and the first matching case wins; a stream of none of the five
            /// listed types goes to BaseStream, and a null stream also falls to default, leaving
            /// BaseStream null.
            /// </summary>
            public StreamWrapper(StreamBase stream)
            {
                switch (stream)
                {
                    case VideoStream x:
                        VideoStream = x;

                        break;
                    case AudioStream x:
                        AudioStream = x;
                        break;
                    case SubtitleStream x:
                        SubtitleStream = x;
                        break;
                    case AttachmentStream x:
                        AttachmentStream = x;
                        break;
                    case UnknownStream x:
                        UnknownStream = x;
                        break;
                    default:
                        BaseStream = stream;
                        break;
                }
            }

            public UnknownStream UnknownStream { get; set; }

            public VideoStream VideoStream { get; set; }

            public AudioStream AudioStream { get; set; }

            public SubtitleStream SubtitleStream { get; set; }

            public AttachmentStream AttachmentStream { get; set; }

            public StreamBase BaseStream { get; set; }
            
            /// <summary>
            /// Returns the first non-null property in this order, UnknownStream first; a
            /// deserialized wrapper with several set yields the earliest, and one with none set
            /// yields null.
            /// </summary>
            public StreamBase GetStream()
            {
                return UnknownStream ?? VideoStream ?? AudioStream ?? SubtitleStream ?? AttachmentStream ?? BaseStream;
            }
        }
    }
}
