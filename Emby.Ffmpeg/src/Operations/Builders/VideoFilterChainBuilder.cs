/*
 * Chains video filters in sequence on an FFmpeg command: each appended filter is registered on the
 * command, fed from the current chain end, which then moves to that filter's first output.
 */
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.FilterGraph;
using Emby.Ffmpeg.Model.Interfaces;

namespace Emby.Ffmpeg.Operations.Builders
{
    public class VideoFilterChainBuilder
    {
        public VideoFilterChainBuilder(FfmpegCommand command, IVideoStreamSource chainInput)
        {
            Command = command;
            ChainInput = chainInput;
            // With no filters appended, the output is the input stream itself.
            ChainOutput = chainInput;
        }

        public IVideoStreamSource ChainInput { get; }

        public IVideoStreamSource ChainOutput { get; private set; }

        public FfmpegCommand Command { get; }

        public FilterInstance<T> AppendFilter<T>(T filter) where T : VideoFilterBase
        {
            FilterInstance<T> instance = Command.Filters.AddFilter(filter, ChainOutput);
            // Only output pin 0 continues the chain.
            ChainOutput = instance.OutputPin0;
            return instance;
        }
    }
}
