using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Output;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Filters;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles;

/// <summary>
/// Sets up a subtitle stream of a command: its decoder, its encoder and, where its demands ask
/// for it, a chain of subtitle filters between the two.
/// </summary>
public abstract class SubtitlePipelineBuilderBase
{
    protected SubtitlePipelineBuilderBase(IFfmpegManager ffmpegManager, ValidationLog log, EncodingDiagnosticOptions diagnosticOptions)
    {
        FfmpegManager = ffmpegManager;
        Log = log;
        DiagnosticOptions = diagnosticOptions;
    }

    protected IFfmpegManager FfmpegManager { get; }

    protected ValidationLog Log { get; }

    protected EncodingDiagnosticOptions DiagnosticOptions { get; }

    public abstract InputStreamSubtitle SetupSubtitleInputCodec(DemandsList demands, FfmpegCommand command, ConfiguredSubtitleDecoder subtitleDecoder);

    public abstract OutputStreamSubtitle SetupSubtitleOutputCodec(InputStreamSubtitle inputStream, FfmpegCommand command, ConfiguredSubtitleEncoder subtitleEncoder);

    public abstract void SetupSubtitleProcessing(DemandsList demands, FfmpegCommand command, SubtitleFilterBuilder filterBuilder);

    /// <summary>
    /// A subtitle stream of the command's first input, to its output stream.
    /// </summary>
    public void SetupSubtitlePipeline(DemandsList demands, FfmpegCommand command, ConfiguredSubtitleDecoder subtitleDecoder, ConfiguredSubtitleEncoder subtitleEncoder)
    {
        var input = SetupSubtitleInputCodec(demands, command, subtitleDecoder);
        var output = SetupSubtitleOutputCodec(input, command, subtitleEncoder);
        if (demands is null || demands.Count == 0)
        {
            return;
        }

        var filterBuilder = new SubtitleFilterBuilder(input, command, Log);
        SetupSubtitleProcessing(demands, command, filterBuilder);
        command.Connect(filterBuilder.ChainOutput, output);
    }

    /// <summary>
    /// A subtitle source (an input stream or the closed captions of the video) to an output stream
    /// that is not connected yet.
    /// </summary>
    public void SetupSubtitlePipeline(DemandsList demands, FfmpegCommand command, ISubtitleStreamSource subtitleInput, OutputStreamSubtitle subtitleOutput, ConfiguredSubtitleEncoder subtitleEncoder)
    {
        subtitleOutput.Encoder = subtitleEncoder.Codec;
        SubtitleFilterBuilder filterBuilder = subtitleInput is InputStreamSubtitle inputStream
            ? new SubtitleFilterBuilder(inputStream, command, Log)
            : new SubtitleFilterBuilder(command, subtitleInput, new SubtitleProcessingState { SubtitleType = Emby.Media.Model.Enums.SubtitleFormats.Text }, Log);

        if (demands is not null && demands.Count > 0)
        {
            SetupSubtitleProcessing(demands, command, filterBuilder);
        }

        command.Connect(filterBuilder.ChainOutput, subtitleOutput);
    }
}
