using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.Model.Providers.Tuners.Interfaces;
using Emby.TV.TsProcessor.DataFlow.Output;
using Emby.TV.TsProcessor.Runners;
using MediaBrowser.Controller.Base;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using Tests.Common;
using Xunit;

namespace Tests.EmbyTV
{
    /// <summary>Transport streams made by ffmpeg from its test sources, and the decoding graph run on them.</summary>
    internal static class TsFixtures
    {
        public static readonly ILogManager LogManager = new LogManager(TextWriter.Null);

        public static readonly IServiceRoot Root = new ServiceRoot(LogManager, null);

        public static ILogger Logger => LogManager.GetLogger("test");

        /// <summary>Runs ffmpeg (at most a minute) on lavfi test sources and returns the output file.</summary>
        public static string Make(string name, string args)
        {
            var file = Path.Combine(Directory.CreateTempSubdirectory("ts019").FullName, name);
            Tool.Run("ffmpeg", "-hide_banner -loglevel error -y " + args + " \"" + file + "\"");
            return file;
        }

        /// <summary>Video (codec, 25 fps, a key frame a second) and mp2 audio of the given length.</summary>
        public static string Av(string name, string videoCodec, int seconds, string size = "320x240") =>
            Make(name, $"-f lavfi -i testsrc=size={size}:rate=25 -f lavfi -i sine=frequency=440 -t {seconds} -c:v {videoCodec} -g 25 -pix_fmt yuv420p -c:a mp2 -f mpegts");

        /// <summary>Program 1: H.264 and mp2; program 2: MPEG-2 video and mp2.</summary>
        public static string TwoPrograms() => Make("two.ts",
            "-f lavfi -i testsrc=size=320x240:rate=25 -f lavfi -i sine=frequency=440 -t 4 -map 0:v -map 1:a -map 0:v -map 1:a " +
            "-c:v:0 libx264 -c:v:1 mpeg2video -g 25 -pix_fmt yuv420p -c:a mp2 " +
            "-program program_num=1:title=One:st=0:st=1 -program program_num=2:title=Two:st=2:st=3 -f mpegts");

        public static DecodingContext NewContext() => new DecodingContext(188, new DecodingOptions(), CancellationToken.None);

        /// <summary>Runs the graph as the live streams run it, failing after 30 seconds.</summary>
        public static async Task Run(ITunerStreamSource source, DecodingContext context, params IOutputBlock[] outputs)
        {
            using var runner = new DecodingGraphRunner(Root, source, outputs.ToList(), Logger, context);
            var run = runner.RunAsync();
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(30000)));
            await run;
        }

        public static int FreePort(SocketType type = SocketType.Stream)
        {
            using var socket = new Socket(AddressFamily.InterNetwork, type, type == SocketType.Stream ? ProtocolType.Tcp : ProtocolType.Udp);
            socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            return ((IPEndPoint)socket.LocalEndPoint).Port;
        }

        /// <summary>A loopback HTTP server that answers every request with the handler.</summary>
        public static HttpListener Serve(Func<HttpListenerContext, Task> handler, out string url)
        {
            url = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    _ = Task.Run(() => handler(context));
                }
            });
            return listener;
        }
    }
}
