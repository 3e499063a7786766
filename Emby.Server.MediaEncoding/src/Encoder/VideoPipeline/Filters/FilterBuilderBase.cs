using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.FilterGraph;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Operations;
using Emby.Ffmpeg.Operations.Builders;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Media.Model.Enums;
using System.Text;
using Emby.Ffmpeg.Common;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;
using Emby.Media.Common.Extensions;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder
{
    /// <summary>
    /// The base class for filter builders
    /// </summary>
    public class FilterBuilderBase
    {
        /// <summary>Builder executing the core functionality.</summary>
        private readonly VideoFilterChainBuilder coreBuilder;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterBuilderBase"/> class.
        /// </summary>
        /// <param name="command">
        /// The <see cref="FfmpegCommand"/> to assign filters to.
        /// </param>
        /// <param name="inputStreamVideo">
        /// The <see cref="IVideoStreamSource"/> the builders filter chain will start with.
        /// </param>
        public FilterBuilderBase(FfmpegCommand command, IVideoStreamSource inputStreamVideo)
        {
            // The core builder owns the actual chain; this class forwards to it and keeps the
            // command for connecting outputs.
            Command = command;
            coreBuilder = new(command, inputStreamVideo);
        }

        /// <summary>
        /// Gets the current input <see cref="IVideoStreamSource"/> of the chain.
        /// </summary>
        public IVideoStreamSource ChainInput => coreBuilder.ChainInput;

        /// <summary>
        /// Gets the current output <see cref="IVideoStreamSource"/> of the chain.
        /// </summary>
        public IVideoStreamSource ChainOutput => coreBuilder.ChainOutput;
        /// <summary>
        /// Gets the commmand object filters are appended to.
        /// </summary>
        public FfmpegCommand Command { get; }

        /// <summary>
        /// Appends the specified filter to the filter chain.
        /// </summary>
        /// <typeparam name="T">
        /// The type of <see cref="VideoFilterBase"/> to append.
        /// </typeparam>
        /// <param name="filter">
        /// The <see cref="VideoFilterBase"/> to append.
        /// </param>
        public virtual FilterInstance<T> AppendFilter<T>(T filter) where T : VideoFilterBase => coreBuilder.AppendFilter<T>(filter);

        /// <summary>
        /// Appends without returning the instance; derived builders override this to track state
        /// after each filter.
        /// </summary>
        public virtual void Append<T>(T filter) where T : VideoFilterBase
        {
            AppendFilter<T>(filter);
        }
    }
}
