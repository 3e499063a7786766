/*
 * Describes a stream of MediaStreamType.Unknown, keeping only a free-form codec name string beyond
 * the StreamBase members.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Emby.Media.Common.Extensions;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Model.Streams {
    public class UnknownStream : StreamBase
    {
        /// <summary>
        /// Leaves OriginalStream null because no source stream is given.
        /// </summary>
        public UnknownStream() : base(MediaStreamType.Unknown, null) {}

        public UnknownStream(MediaStream originalStream) : base(MediaStreamType.Unknown, originalStream) { }
        public UnknownStream(UnknownStream source) : base(source) {
            UnknownCodec = source.UnknownCodec;
        }

        /// <summary>
        /// An UnknownCodec of "xyz" gives "UNKNOWN: xyz", and an empty one gives just "UNKNOWN".
        /// </summary>
        public override string CodecName => UnknownCodec.IsNotEmpty() ? $"UNKNOWN: {UnknownCodec}" : "UNKNOWN";
        
        public string UnknownCodec { get; set; }

        /// <summary>
        /// Returns no parts, so GetShortDescription always yields null for this type.
        /// </summary>
        public override List<string> GetShortDescriptionBits() {
            return new List<string>();
        }

        protected override StreamBase CloneCore() {
            return new UnknownStream(this);
        }
        
        /// <summary>
        /// Same format as the subtitle stream: "codec: language", or the codec name alone.
        /// </summary>
        public override string ToString() {
            return Language.IsNotEmpty() ? $"{CodecName}: {Language}" : CodecName;
        }
    }
}
