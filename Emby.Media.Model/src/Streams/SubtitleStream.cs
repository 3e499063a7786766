/*
 * Describes a subtitle stream by adding a subtitle codec, frame size, closed caption type and
 * extra data to the StreamBase members. Whether the stream is graphical is derived entirely from
 * SubtitleCodec through GetIsGraphic, so IsGraphical, IsText, the short description and CodecName
 * all follow whatever codec is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Model.Streams {
    public class SubtitleStream : StreamBase
    {
        private const string CatSubs = "Subtitles";

        /// <summary>
        /// Leaves OriginalStream null because no source stream is given.
        /// </summary>
        public SubtitleStream() : base(MediaStreamType.Subtitle, null) {}

        public SubtitleStream(MediaStream originalStream) : base(MediaStreamType.Subtitle, originalStream) {}
        /// <summary>
        /// The base constructor copies the shared members first, and this body then copies the four
        /// subtitle-specific ones.
        /// </summary>
        public SubtitleStream(SubtitleStream source) : base(source) {
            SubtitleCodec = source.SubtitleCodec;
            FrameSize = source.FrameSize;
            Extradata = source.Extradata;
            ClosedCaptionType = source.ClosedCaptionType;
        }

        [Category(CatSubs), DisplayAttribute(Name = "Subtitle Codec", Description = "Subtitle Codec")]
        public SubtitleMediaTypes SubtitleCodec { get; set; }
        [Category(CatSubs), DisplayAttribute(Name = "Is Graphical", Description = "Whether the subtitles are graphical or text based")]
        public bool IsGraphical => SubtitleCodec.GetIsGraphic();
        [Browsable(false)]
        public bool IsText => !IsGraphical;
        [Category(CatSubs), DisplayAttribute(Name = "Frame Size", Description = "The width and height of graphical subtitles in pixels")]
        public Resolution? FrameSize { get; set; }
        [Category(CatSubs), DisplayAttribute(Name = "Closed Caption Type", Description = "The data/channel for closed caption streams")]
        public ClosedCaptionType ClosedCaptionType { get; set; }
        /// <summary>
        /// Upper-cases the enum member name, so a member named abc would give "ABC".
        /// </summary>
        public override string CodecName => SubtitleCodec.ToString().ToUpperInvariant();

        [Category(CatSubs), Browsable(false), DisplayAttribute(Name = "Extra Data", Description = "Extra Codec Data")]
        public string Extradata { get; set; }

        /// <summary>
        /// The type part is always added first, and the frame size follows only when it has a
        /// value. A graphical stream with a frame size gives two parts; a text stream without one
        /// gives only "Type: Text".
        /// </summary>
        public override List<string> GetShortDescriptionBits() {
            var bits = new List<string>()
            {
                $"Type: {(IsGraphical ? "Graphic" : "Text")}",
            };
            if (FrameSize.HasValue)
                bits.Add(FrameSize.Value.ToString());
            return bits;
        }

        protected override StreamBase CloneCore() {
            return new SubtitleStream(this);
        }

        /// <summary>
        /// Yields "CODEC: language" when Language passes IsNotEmpty, and otherwise the codec name
        /// alone.
        /// </summary>
        public override string ToString() {
            return Language.IsNotEmpty() ? $"{CodecName}: {Language}" : CodecName;
        }
    }
}
