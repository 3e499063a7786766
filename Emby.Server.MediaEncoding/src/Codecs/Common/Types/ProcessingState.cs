using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    /// <summary>
    /// Defines the <see cref="ProcessingStateBase" />
    /// </summary>
    public abstract class ProcessingStateBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessingStateBase"/> class.
        /// </summary>
        protected ProcessingStateBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessingStateBase"/> class.
        /// </summary>
        /// <param name="deriveFrom">The deriveFrom<see cref="ProcessingStateBase"/></param>
        protected ProcessingStateBase(ProcessingStateBase deriveFrom)
        {
            // A null source is allowed here and leaves VideoSize null and HardwareContext at its
            // default value.
            VideoSize = deriveFrom?.VideoSize;
            HardwareContext = deriveFrom?.HardwareContext ?? default;
        }

        /// <summary>
        /// Gets or sets the HardwareContext
        /// </summary>
        public HardwareContexts HardwareContext { get; set; }

        /// <summary>
        /// Gets or sets the VideoSize
        /// </summary>
        public Resolution? VideoSize { get; set; }

        /// <summary>
        /// Gets the Format
        /// </summary>
        public abstract string Format { get; }

        /// <summary>
        /// Gets or sets the Previous
        /// </summary>
        public virtual string Previous { get; set; }

        /// <summary>
        /// Gets or sets the Next
        /// </summary>
        public virtual string Next { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="SubtitleProcessingState" />
    /// </summary>
    public sealed class SubtitleProcessingState : ProcessingStateBase
    {
        /// <summary>
        ///  Initializes a new instance of the<see cref = "SubtitleProcessingState" /> class.
        ///  </summary>
        public SubtitleProcessingState()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubtitleProcessingState"/> class.
        /// </summary>
        /// <param name="deriveFrom">The deriveFrom<see cref="SubtitleProcessingState"/></param>
        public SubtitleProcessingState(SubtitleProcessingState deriveFrom)
            : base(deriveFrom)
        {
            // Unlike the base constructor, this one reads deriveFrom directly, so the source must
            // not be null.
            SubtitleFormat = deriveFrom.SubtitleFormat;
            SubtitleType = deriveFrom.SubtitleType;

            // A missing type is filled in from the format's graphic flag, but only when copying;
            // the parameterless constructor leaves it as none.
            if (SubtitleType == SubtitleFormats.Unknown)
            {
                SubtitleType = SubtitleFormat.GetIsGraphic() ? SubtitleFormats.Bitmap : SubtitleFormats.Text;
            }
        }

        /// <summary>
        /// Gets or sets the SubtitleFormat
        /// </summary>
        public SubtitleMediaTypes SubtitleFormat { get; set; }

        /// <summary>
        /// Gets or sets the SubtitleType
        /// </summary>
        public SubtitleFormats SubtitleType { get; set; }

        /// <summary>
        /// Gets the Format
        /// </summary>
        public override string Format
        {
            get { return SubtitleType.ToString(); }
        }
    }

    /// <summary>
    /// Defines the <see cref="VideoProcessingState" />
    /// </summary>
    public sealed class VideoProcessingState : ProcessingStateBase
    {
        /// <summary>
        /// Defines the swPixelFormat
        /// </summary>
        private ColorFormats swPixelFormat;

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoProcessingState"/> class.
        /// </summary>
        public VideoProcessingState()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoProcessingState"/> class.
        /// </summary>
        /// <param name="deriveFrom">The deriveFrom<see cref="ProcessingStateBase"/></param>
        public VideoProcessingState(ProcessingStateBase deriveFrom)
            : base(deriveFrom)
        {
            // A source that is not a video state passes on only its size and hardware context, and
            // every pixel and color field keeps its default value.
            if (deriveFrom is VideoProcessingState state)
            {
                PixelFormat = state.PixelFormat;
                // This copies the stored field and not the property, so a source in the sw context
                // does not pass on the PixelFormat that its getter would return.
                SwPixelFormat = state.swPixelFormat;
                ColorPrimaries = state.ColorPrimaries;
                ColorSpace = state.ColorSpace;
                ColorTransfer = state.ColorTransfer;
            }
        }

        /// <summary>
        /// Gets or sets the PixelFormat
        /// </summary>
        public ColorFormats PixelFormat { get; set; }

        /// <summary>
        /// Gets or sets the SwPixelFormat
        /// </summary>
        public ColorFormats SwPixelFormat
        {
            // In the sw context the software format is the pixel format itself; the stored value
            // is still kept and is returned again once the context changes.
            get => HardwareContext == HardwareContexts.None ? PixelFormat : swPixelFormat;
            set => swPixelFormat = value;
        }

        /// <summary>
        /// Gets or sets the ColorTransfer
        /// </summary>
        public ColorTransfers? ColorTransfer { get; set; }

        /// <summary>
        /// Gets or sets the ColorPrimaries
        /// </summary>
        public ColorPrimaries? ColorPrimaries { get; set; }

        /// <summary>
        /// Gets or sets the ColorSpace
        /// </summary>
        public ColorSpaces? ColorSpace { get; set; }

        /// <summary>
        /// Gets or sets the HwVideoSize
        /// </summary>
        public Resolution? HwVideoSize { get; set; }

        /// <summary>
        /// Gets the Format
        /// </summary>
        public override string Format
        {
            get { return PixelFormat.ToString(); }
        }
    }
}
