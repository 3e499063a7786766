using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model.Configuration;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Output;
using Emby.Ffmpeg.Model.Serialization;
using Emby.Media.Model.Containers;

namespace Emby.Ffmpeg.Model
{
    /// <summary>
    /// An ffmpeg command: global options, inputs with their streams, a filter graph and outputs
    /// whose streams are taken from input streams or filter outputs. BuildCommandLine renders it
    /// as ffmpeg's arguments, in ffmpeg's order: global options, each input's options before its
    /// -i, the filter graph, then each output's maps, stream and file options before its url.
    /// </summary>
    public class FfmpegCommand
    {
        private readonly List<InputFile> inputs = new List<InputFile>();
        private readonly List<OutputFile> outputs = new List<OutputFile>();

        public FfmpegCommand(CommandConfiguration configuration = null)
        {
            Configuration = configuration ?? new CommandConfiguration();
        }

        public CommandConfiguration Configuration { get; }

        public GlobalOptions Options { get; } = new GlobalOptions();

        public FilterGraph.FilterGraph Filters { get; } = new FilterGraph.FilterGraph();

        public IReadOnlyList<InputFile> Inputs => inputs.AsReadOnly();

        public IReadOnlyList<OutputFile> Outputs => outputs.AsReadOnly();

        public InputFile Input0 => inputs.FirstOrDefault();

        public OutputFile Output0 => outputs.FirstOrDefault();

        public InputFile AddInput(StreamContainerBase container)
        {
            var input = new InputFile(inputs.Count, container);
            inputs.Add(input);
            return input;
        }

        public OutputFile AddOutput(string url, OutputProtocolBase outputProtocol, MuxerBase muxer)
        {
            var output = new OutputFile(outputs.Count, url, outputProtocol, muxer);
            outputs.Add(output);
            return output;
        }

        /// <summary>
        /// Feeds a filter input from the source.
        /// </summary>
        public void Connect(IStreamSource source, InputPin pin) => Filters.Connect(source, pin);

        /// <summary>
        /// Takes an output stream from the source (an input stream or a filter output).
        /// </summary>
        public void Connect(IStreamSource source, OutputStreamBase outputStream) => outputStream.InputStream = source;

        public void Disconnect(InputPin pin) => Filters.Disconnect(pin);

        /// <summary>
        /// Leaves the output stream without a source; until it is connected again it is not
        /// written.
        /// </summary>
        public void Disconnect(OutputStreamBase outputStream) => outputStream.InputStream = null;

        public string BuildCommandLine() => string.Join(" ", BuildArguments());

        /// <summary>
        /// The arguments, each already quoted where the escaping style needs it.
        /// </summary>
        public IList<string> BuildArguments()
        {
            var args = new List<string>();
            AddOptions(args, Options, null);

            foreach (var input in inputs)
            {
                AddOptions(args, input.Options, null);
                AddOptions(args, input.InputProtocol?.Options, null);
                AddOptions(args, input.Demuxer?.Options, null);
                foreach (var stream in input.Streams)
                {
                    var specifier = stream.GetStreamSpecifier();
                    if (stream.StreamDecoder != null)
                    {
                        args.Add("-c:" + specifier);
                        args.Add(stream.StreamDecoder.Key);
                        AddOptions(args, stream.StreamDecoder.Options, specifier);
                    }

                    AddOptions(args, stream.StreamOptions, specifier);
                }

                if (Configuration.SpecifyDemuxerFormat && input.Demuxer?.Key != null)
                {
                    args.Add("-f");
                    args.Add(input.Demuxer.Key);
                }

                args.Add("-i");
                args.Add(Configuration.Escape(input.Url ?? string.Empty));
            }

            var graph = RenderFilterGraph();
            if (graph != null)
            {
                args.Add("-filter_complex");
                args.Add(Configuration.Escape(graph));
            }

            foreach (var output in outputs)
            {
                var streams = output.Streams.Where(e => e.InputStream != null).ToList();
                foreach (var stream in streams)
                {
                    args.Add("-map");
                    args.Add(stream.InputStream is InputStreamBase ? stream.InputStream.SourceLabel : Configuration.Escape("[" + stream.InputStream.SourceLabel + "]"));
                }

                foreach (var stream in streams)
                {
                    var specifier = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", stream.TypeLetter, streams.Where(e => e.TypeLetter == stream.TypeLetter).ToList().IndexOf(stream));
                    args.Add("-c:" + specifier);
                    args.Add(stream.StreamEncoder?.Key ?? "copy");
                    AddOptions(args, stream.StreamEncoder?.Options, specifier);
                    AddOptions(args, stream.StreamOptions, specifier);
                }

                AddOptions(args, output.Options, null);
                AddOptions(args, output.OutputProtocol?.Options, null);
                AddOptions(args, output.Muxer?.Options, null);
                if (output.Muxer?.Key != null)
                {
                    args.Add("-f");
                    args.Add(output.Muxer.Key);
                }

                args.Add(Configuration.Escape(output.Url ?? string.Empty));
            }

            return args;
        }

        public FfmpegCommandInfo ToSerializationModel()
        {
            var info = new FfmpegCommandInfo
            {
                CommandLine = BuildCommandLine(),
                FilterGraph = RenderFilterGraph(),
                GlobalOptions = Options.GetArguments().Select(e => e.Value == null ? "-" + e.Key : "-" + e.Key + " " + e.Value).ToList(),
            };

            foreach (var input in inputs)
            {
                info.Inputs.Add(new FfmpegInputInfo
                {
                    Url = input.Url,
                    Protocol = input.InputProtocol?.Key,
                    Demuxer = input.Demuxer?.Key,
                    Streams = input.Streams.Select(e => e.SourceLabel + " " + (e.StreamDecoder?.Key ?? "default")).ToList(),
                });
            }

            foreach (var output in outputs)
            {
                info.Outputs.Add(new FfmpegOutputInfo
                {
                    Url = output.Url,
                    Protocol = output.OutputProtocol?.Key,
                    Muxer = output.Muxer?.Key,
                    Streams = output.Streams.Where(e => e.InputStream != null).Select(e => e.TypeLetter + " from " + e.InputStream.SourceLabel + " " + (e.StreamEncoder?.Key ?? "copy")).ToList(),
                });
            }

            return info;
        }

        public override string ToString() => BuildCommandLine();

        private string RenderFilterGraph()
        {
            var read = new HashSet<IStreamSource>(outputs.SelectMany(e => e.Streams).Select(e => e.InputStream).Where(e => e != null));
            return Filters.Render(read);
        }

        /// <summary>
        /// Writes "-name value" (or "-name" for a switch) per set option; with a stream specifier,
        /// "-name:v:0 value" ("-metadata:s:v:0" for stream metadata). A path option is quoted per
        /// the escaping style; a value that starts with '@' was quoted by its setter and goes
        /// without the '@'; other values go as they are.
        /// </summary>
        private void AddOptions(List<string> args, BaseOptions options, string specifier)
        {
            if (options == null)
            {
                return;
            }

            foreach (var pair in options.GetArguments())
            {
                var name = "-" + pair.Key;
                if (specifier != null)
                {
                    name += (pair.Key == "metadata" ? ":s:" : ":") + specifier;
                }

                args.Add(name);
                if (pair.Value != null)
                {
                    args.Add(pair.Value.StartsWith('@') ? pair.Value.Substring(1) : options.IsPath(pair.Key) || pair.Value.Length == 0 ? Configuration.Escape(pair.Value) : pair.Value);
                }
            }
        }
    }
}
