// The start of the media server: creates the core stand-in on a data folder, hands it the part assemblies in the build
// and the parts' objects it can't find by itself, runs the entry points and serves HTTP on 127.0.0.1 until stopped.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Emby.LiveTV.TunerHosts;
using Emby.ProcessRun.Manager;
using Emby.Web.GenericUI.Model.Interfaces;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.IO;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.ServerCore;

namespace MediaServer
{
    public static class Program
    {
        public static void Main(string[] args) => Run(args);

        /// <summary>Starts the server with the command line's options and the plug-in assemblies, and serves until stopped.</summary>
        public static void Run(string[] args, params Assembly[] plugins)
        {
            var dataPath = "data";
            var port = 8200;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data":
                        dataPath = args[i + 1];
                        break;
                    case "--port":
                        port = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
                        break;
                    default:
                        throw new ArgumentException("Unknown option " + args[i] + "; use --data <folder> --port <n>");
                }
            }

            using var stopped = new ManualResetEventSlim();
            using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
            using var terminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
            void Stop(PosixSignalContext context)
            {
                context.Cancel = true;
                stopped.Set();
            }

            using var host = Start(dataPath, port, plugins);
            stopped.Wait();
            host.Resolve<IProcessManager>().StopAllProcesses().GetAwaiter().GetResult();
        }

        /// <summary>Starts the server on the data folder and port (0 takes a free one) with the plug-in assemblies; tests start it this way too.</summary>
        public static ServerHost Start(string dataPath, int port, params Assembly[] plugins)
        {
            var host = new ServerHost(dataPath, port);
            host.Register<IProcessManager>(new ProcessManager());
            host.Register(new LocalizationManager(Emby.Resources.Resources.ResourceManager));
            host.AddParts(new Assembly[]
            {
                typeof(Emby.Security.RequiresRegistration).Assembly,
                typeof(Emby.Api.BrandingService).Assembly,
                typeof(Emby.Drawing.LibVips.LibVipsImageProcessor).Assembly,
                typeof(Emby.LocalMetadata.Images.CollectionLegacyImageProvider).Assembly,
                typeof(Emby.Server.Implementations.Help.HelpProvider).Assembly,
                typeof(Tvdb.Plugin).Assembly,
                typeof(Emby.Web.GenericUI.Api.GenericUIApiService).Assembly,
                typeof(Emby.Notifications.NotificationManager).Assembly,
                typeof(Emby.LiveTV.LiveStream).Assembly,
                typeof(Emby.Server.MediaEncoding.Encoder.MediaEncoder).Assembly,
                typeof(Emby.Codecs.Dxva.DxvaCodecProvider).Assembly,
                typeof(Emby.Codecs.Nvidia.NvidiaCodecProvider).Assembly,
            });
            host.AddParts(plugins);

            // The transcoding engine runs Debian's ffmpeg and ffprobe.
            host.Register(new Emby.Server.MediaEncoding.Unified.Ffmpeg.FfmpegConfigurationDefaults("/usr/bin/ffmpeg", "/usr/bin/ffprobe", null));
            host.Register(new Emby.Server.MediaEncoding.Encoder.EncodingManager(host.LogManager));
            host.Register((Emby.Server.MediaEncoding.Encoder.AudioEncoder)host.CreateInstance(typeof(Emby.Server.MediaEncoding.Encoder.AudioEncoder)));
            host.Register((Emby.Server.MediaEncoding.Encoder.VideoEncoder)host.CreateInstance(typeof(Emby.Server.MediaEncoding.Encoder.VideoEncoder)));

            // The image processor gets its encoder, which needs the processor in turn.
            var imageProcessor = host.Register(new ImageProcessor());
            imageProcessor.ImageEncoder = (IImageEncoder)host.CreateInstance(typeof(Emby.Drawing.LibVips.LibVipsImageProcessor));

            // A refresh extracts a video's still image through Emby.Server.MediaEncoding's image extraction runner.
            ((ProviderManager)host.Resolve<IProviderManager>()).ImageExtractor = async (file, arguments, cancellationToken) =>
            {
                using var runner = new Emby.Server.MediaEncoding.Unified.Ffmpeg.ImageExtractRunner("ImageExtract", null, host, host.LogManager.GetLogger("ImageExtract"), file);
                await runner.Start(arguments, cancellationToken).ConfigureAwait(false);
                return await runner.WaitForExitAsync(60000, cancellationToken).ConfigureAwait(false) && runner.Result.ExitCode == 0;
            };
            host.Start();
            host.Resolve<IUIPagesManager>().RegisterPluginPageControllers(host.GetExports<IPlugin>().ToArray());

            // The core's subtitle encoder converts subtitle streams through the transcoding part's runner.
            ((SubtitleEncoder)host.Resolve<MediaBrowser.Controller.MediaEncoding.ISubtitleEncoder>()).ConversionRunner = async (arguments, output, cancellationToken) =>
            {
                using var runner = new Emby.Server.MediaEncoding.Unified.Ffmpeg.SubtitleConvertRunner("Subtitle conversion", null, host.LogManager.GetLogger("SubtitleEncoder"), host, output, false);
                runner.Start(arguments);
                return await runner.WaitForExitAsync(60000, cancellationToken).ConfigureAwait(false) && runner.LastExitCode == 0;
            };

            // The live-TV manager opens a channel's stream URL, or a recording that still grows, as a tuner host would; closing
            // a recording's stream leaves the recording's files.
            var liveTv = (LiveTvManager)host.Resolve<ILiveTvManager>();
            liveTv.LiveStreamFactory = source => new SharedHttpPipelineSource(host.Resolve<IStreamHelper>(), source, new TunerHostInfo { Id = "url" }, liveTv, host.Resolve<IFileSystem>(), host.Resolve<IIOManager>(), host.LogManager, host.Resolve<IServerConfigurationManager>(), host);
            liveTv.RecordingStreamFactory = source => new SharedFileStream(source, new TunerHostInfo { Id = "recording" }, source.Path, liveTv, host.Resolve<IFileSystem>(), host.LogManager.GetLogger("SharedFileStream"), host.ApplicationPaths, host, host.Resolve<IStreamHelper>()) { EnableMultiFileSupport = true, DeleteFilesOnClose = false };
            return host;
        }
    }
}
