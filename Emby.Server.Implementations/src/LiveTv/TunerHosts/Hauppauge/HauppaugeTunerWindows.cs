using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Drawing;
using MediaBrowser.Model.Diagnostics;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.System;

namespace Emby.Server.Implementations.LiveTv.TunerHosts.Hauppauge
{
    /// <summary>
    /// Drives the tuner board through an external helper program: each request starts the helper
    /// with quoted arguments and reads its standard output, which is XML for listings and a file
    /// path for live streams.
    /// </summary>
    public class HauppaugeTunerWindows : BaseTunerHost, ITunerHost, IConfigurableTunerHost, IDisposable
    {
        private readonly IHttpClient _httpClient;
        private readonly IServerApplicationHost _appHost;
        private readonly ISocketFactory _socketFactory;
        private readonly INetworkManager _networkManager;
        private readonly IEnvironmentInfo _environment;
        private readonly IProcessFactory _processFactory;
        private IProcess _ipcServer;
        private bool _ipcServerRunning = true;
        private List<Tuple<string, IProcess>> _activeProcesses = new List<Tuple<string, IProcess>>();

        public HauppaugeTunerWindows(IServerConfigurationManager config,
            ILogger logger,
            IJsonSerializer jsonSerializer,
            IMediaEncoder mediaEncoder,
            IFileSystem fileSystem,
            IHttpClient httpClient,
            IServerApplicationHost appHost,
            ISocketFactory socketFactory,
            INetworkManager networkManager,
            IEnvironmentInfo environment,
            IProcessFactory processFactory) : base(config, logger, jsonSerializer, mediaEncoder, fileSystem)
        {
            _httpClient = httpClient;
            _appHost = appHost;
            _socketFactory = socketFactory;
            _networkManager = networkManager;
            _environment = environment;
            _processFactory = processFactory;
        }

        public override bool IsSupported
        {
            get
            {
                return _environment.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Windows;
            }
        }

        public string Name
        {
            get { return "Hauppauge"; }
        }

        public override string Type
        {
            get { return DeviceType; }
        }

        public static string DeviceType
        {
            get { return "hauppauge"; }
        }

        protected override string ChannelIdPrefix
        {
            get
            {
                return DeviceType + "_";
            }
        }

        /// <summary>
        /// Quotes a value for a Windows command line: backslashes before a quote are doubled and
        /// the quote escaped, and trailing backslashes are doubled so they do not escape the
        /// closing quote. A null value becomes an empty argument.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            var escaped = Regex.Replace(value ?? string.Empty, "(\\\\*)\"", "$1$1\\\"");

            return Regex.Replace(escaped, "(\\\\+)$", "$1$1");
        }

        protected override async Task<List<ChannelInfo>> GetChannelsInternal(TunerHostInfo info, CancellationToken cancellationToken)
        {
            Logger.Debug("GetChannelsInternal BoardId {0}", info.DeviceId);

            // The helper receives the command name and board id as separately quoted arguments.
            var args = "\"GetChannels\" \"" + EscapeArgument(info.DeviceId) + "\"";

            // A null result, from empty or invalid XML, is treated as no channels found.
            var channels = await GetClientMessageFromStdOut<List<ChannelInfo>>(args, cancellationToken).ConfigureAwait(false) ?? new List<ChannelInfo>();

            foreach (ChannelInfo info1 in channels)
            {
                // Ids get the "hauppauge_" prefix so they do not collide with other tuner types;
                // GetInternalChannelId strips it again.
                info1.Id = ChannelIdPrefix + info1.Id;
                info1.TunerHostId = info.Id;
            }
            return channels;
        }

        private MediaSourceInfo GetMediaSource(TunerHostInfo info, string channelId)
        {
            int? width = null;
            int? height = null;
            bool isInterlaced = true;
            string videoCodec = null;
            string audioCodec = null;
            int? videoBitrate = null;
            int? audioBitrate = null;
            int? numAudioChannels = null;
            int? sampleRate = null;
            string nalLengthSize = null;
            var mediaSourceId = "native";

            // The id is built from hashes of both the channel and the tuner host, so the same
            // channel on two boards gets distinct media sources.
            mediaSourceId += "_" + channelId.GetMD5().ToString("N") + "_" + info.Id.GetMD5().ToString("N");

            var mediaSource = new MediaSourceInfo
            {
                Path = "\\Hauppauge",
                Protocol = MediaProtocol.File,
                MediaStreams = new List<MediaStream>
                {
                    new MediaStream
                    {
                        // Stream details are left unknown because nothing is probed before the
                        // stream opens.
                        Type= MediaStreamType.Video,
                        // Set the index to -1 because we don't know the exact index of the video stream within the container
                        Index = -1,
                        IsInterlaced = isInterlaced,
                        Codec = videoCodec,
                        Width = width,
                        Height = height,
                        BitRate = videoBitrate,
                        NalLengthSize = nalLengthSize
                    },
                    new MediaStream
                    {
                        Type = MediaStreamType.Audio,
                        // Set the index to -1 because we don't know the exact index of the audio stream within the container
                        Index = -1,
                        Codec = audioCodec,
                        BitRate = audioBitrate
                    }
                },
                RequiresOpening = true,
                RequiresClosing = true,
                BufferMs = 0,
                Container = "mpegts",
                Id = mediaSourceId,
                SupportsDirectPlay = false,
                SupportsDirectStream = true,
                SupportsTranscoding = true,
                IsInfiniteStream = true,
                IgnoreDts = true
            };

            mediaSource.InferTotalBitrate();

            return mediaSource;
        }

        protected override Task<List<MediaSourceInfo>> GetChannelStreamMediaSources(TunerHostInfo info, ChannelInfo channelInfo, CancellationToken cancellationToken)
        {
            var channelId = channelInfo.Id;

            var list = new List<MediaSourceInfo>
            {
                GetMediaSource(info, channelId)
            };
            return Task.FromResult(list);
        }

        private string GetInternalChannelId(string channelId)
        {
            // Takes the segment after the first underscore, so it assumes the prefixed id form and
            // that the helper's own id holds no underscore.
            var parts = channelId.Split('_');

            return parts[1];
        }

        protected override Task<ILiveStream> GetChannelStream(TunerHostInfo info, ChannelInfo channelInfo, string streamId, List<ILiveStream> currentLiveStreams, CancellationToken cancellationToken)
        {
            var channelId = channelInfo.Id;
            Logger.Info("GetChannelStream: channel id: {0}. stream id: {1}", channelId, streamId);

            var mediaSource = GetMediaSource(info, channelId);

            var internalChannelId = GetInternalChannelId(channelId);

            var args = "\"GetChannelStream\" \"" + EscapeArgument(info.DeviceId) + "\" \"" + EscapeArgument(internalChannelId) + "\" \"" + EscapeArgument(streamId) + "\"";

            Logger.Info("Hauppauge GetChannelStream args {0}", args);

            // The helper is expected beside the server's program files.
            var exe = Config.ApplicationPaths.ProgramSystemPath + "\\HauppaugeWindowsProvider.exe";

            var process = _processFactory.Create(new ProcessOptions
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                FileName = exe,
                Arguments = args,
                IsHidden = true,
                ErrorDialog = false,
                EnableRaisingEvents = true
            });

            process.Exited += Process_Exited;

            process.Start();

            string url = null;
            string line;
            // Blocks until the helper prints a non-blank line. If the helper closes its output
            // first, ReadLine returns null and the request fails.
            while ((line = process.StandardOutput.ReadLine()) != null && string.IsNullOrWhiteSpace(url = line.Trim()))
            {
            }

            if (line == null)
            {
                WaitForExit(process);
                throw new InvalidOperationException("Hauppauge helper closed its output without a stream path.");
            }

            // The helper reports failure as a line containing "error" instead of a path, which is
            // surfaced as a tuner conflict.
            if (url.IndexOf("error", StringComparison.OrdinalIgnoreCase) != -1)
            {
                throw new LiveTvConflictException(url);
            }

            mediaSource.Path = url;

            // The printed path is the first recording file; multi-file support lets later segments
            // next to it be picked up.
            var liveStream = new SharedFileStream(mediaSource, info, url, streamId, FileSystem, Logger, Config.ApplicationPaths, _appHost)
            {
                EnableMultiFileSupport = true
            };

            // The helper keeps running while the stream is live and is tracked by stream id so
            // OnClose can stop it. The list is locked because the Exited event can fire on another
            // thread.
            lock (_activeProcesses)
            {
                _activeProcesses.Add(new Tuple<string, IProcess>(liveStream.UniqueId, process));
            }

            liveStream.OnClose = () => OnClose(liveStream);

            return Task.FromResult<ILiveStream>(liveStream);
        }

        /// <summary>
        /// Drops the entry for a helper that ended by itself, so OnClose will not try to signal it.
        /// </summary>
        private void Process_Exited(object sender, EventArgs e)
        {
            var process = (IProcess)sender;

            lock (_activeProcesses)
            {
                var current = _activeProcesses.FirstOrDefault(i => i.Item2 == process);

                if (current != null)
                {
                    _activeProcesses.Remove(current);
                }
            }
        }

        private Task OnClose(LiveStream stream)
        {
            lock (_activeProcesses)
            {
                // The entry is removed before signalling, so a concurrent Exited event finds
                // nothing to remove.
                var current = _activeProcesses.FirstOrDefault(i => string.Equals(i.Item1, stream.UniqueId, StringComparison.Ordinal));

                if (current != null)
                {
                    _activeProcesses.Remove(current);
                    try
                    {
                        // Writing "q" to standard input asks the helper to stop. Write errors are
                        // ignored because the process may already be gone, and WaitForExit kills
                        // it if needed.
                        current.Item2.StandardInput.Write("q");
                    }
                    catch
                    {

                    }
                    WaitForExit(current.Item2);
                }
            }

            // Runs after the helper has been stopped or killed, so the files are no longer being
            // written.
            DeleteTempFiles(stream);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Fire-and-forget: the caller does not wait for deletion, and an exception here is not
        /// observed by OnClose.
        /// </summary>
        private async void DeleteTempFiles(LiveStream stream)
        {
            await stream.DeleteTempFiles().ConfigureAwait(false);
        }

        public Task Validate(TunerHostInfo info)
        {
            if (string.IsNullOrWhiteSpace(info.DeviceId))
            {
                throw new ResourceNotFoundException("Tuner not found.");
            }

            return Task.CompletedTask;
        }

        public async Task<List<TunerHostInfo>> DiscoverDevices(int discoveryDurationMs, CancellationToken cancellationToken)
        {
            // A null result, from empty or invalid XML, is treated as no boards found.
            var result = await GetClientMessageFromStdOut<List<TunerHostInfo>>("GetBoards", cancellationToken).ConfigureAwait(false) ?? new List<TunerHostInfo>();

            foreach (TunerHostInfo info in result)
            {
                info.Type = Type;
            }

            return result;
        }

        private async Task<T> GetClientMessageFromStdOut<T>(string arguments, CancellationToken cancellationToken)
        {
            var text = await GetClientMessageTextFromStdOut(arguments, cancellationToken).ConfigureAwait(false);

            return IpcSerializers.DeserializeXml<T>(text);
        }

        public async Task<string> GetClientMessageTextFromStdOut(string arguments, CancellationToken cancellationToken)
        {
            var exe = Config.ApplicationPaths.ProgramSystemPath + "\\HauppaugeWindowsProvider.exe";

            using (var process = _processFactory.Create(new ProcessOptions
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                FileName = exe,
                Arguments = arguments,
                IsHidden = true,
                ErrorDialog = false,
                EnableRaisingEvents = true
            }))
            {
                process.Start();

                // Reads all output before waiting for exit. Waiting first could stall if the
                // helper fills the output pipe.
                var result = process.StandardOutput.ReadToEnd();

                WaitForExit(process);

                return result;
            }
        }

        private void WaitForExit(IProcess process)
        {
            try
            {
                // Waits up to 30 seconds for a normal exit. On timeout or error the process is
                // killed, and a failed kill is only logged.
                if (process.WaitForExit(30000))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error in WaitForExit", ex);
            }

            try
            {
                Logger.Info("Killing hauppauge process");
                process.Kill();
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Error killing process", ex);
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Provides convenient helpers for setting up an XmlSerializer for pipe message conversions.
    /// In addition providing a serialization binder that resolves types against the current executing assembly.
    /// </summary>
    public sealed class IpcSerializers : SerializationBinder
    {
        /// <summary>
        /// Deserializes an XML string.
        /// </summary>
        /// <typeparam name="T">The type to deserialize to.</typeparam>
        /// <param name="xml">The xml string to deserialize.</param>
        /// <param name="extraTypes">Any and all types that may also be deserialized.</param>
        /// <returns>The newly deserialized type.</returns>
        public static T DeserializeXml<T>(string xml, params Type[] extraTypes)
        {
            try
            {
                // Empty input, like any parse or type error, yields default(T) instead of an
                // exception, so callers must check for null.
                if (!string.IsNullOrEmpty(xml))
                {
                    using (var sr = new StringReader(xml))
                    using (var xr = System.Xml.XmlReader.Create(sr))
                    {
                        var xser = new System.Xml.Serialization.XmlSerializer(typeof(T), extraTypes);

                        return (T)xser.Deserialize(xr);
                    }
                }

                return default(T);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Serializes an object into XML format.
        /// </summary>
        /// <typeparam name="T">The type to be serialized.</typeparam>
        /// <param name="data">The data to serialize.</param>
        /// <param name="extraTypes">Any and all types that may also be serialized.</param>
        /// <returns>An XML string serializiation of <param name="data" />.</returns>
        public static string SerializeXml<T>(T data, params Type[] extraTypes)
        {
            try
            {

                System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
                // An empty prefix and namespace keep the default xsi/xsd declarations off the root
                // element.
                ns.Add("", "");

                using (var sw = new StringWriter())
                {
                    
                    var xser = new System.Xml.Serialization.XmlSerializer(typeof(T), extraTypes);
                    xser.Serialize(sw, data, ns);

                    return sw.ToString();
                }
            }
            catch (Exception)
            {
                // Serialization failures return an empty string, which DeserializeXml turns back
                // into default(T).
                return string.Empty;
            }
        }

#if NETFRAMEWORK
        // BinaryFormatter is refused by .NET 10 (obsolete as an error, and it throws at run time); nothing calls these
        // two methods, so they build only on .NET Framework.

        /// <summary>
        /// Binary data serialization.
        /// </summary>
        /// <param name="item">The item to serialize.</param>
        /// <returns>An array of bytes.</returns>
        public static byte[] SerializeObject(object item)
        {
            var binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            using (var memoryStream = new MemoryStream())
            {
                binaryFormatter.Serialize(memoryStream, item);

                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Binary data deserialization.
        /// </summary>
        /// <param name="bObject">The bytes of the object.</param>
        /// <returns>A runtime .Net representation of the binary bytes.</returns>
        public static object DeserializeObject(byte[] bObject)
        {
            var binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            using (var memoryStream = new MemoryStream(bObject))
            {
                return binaryFormatter.Deserialize(memoryStream);
            }
        }
#endif

        /// <summary>
        /// Used to create a secured deserialization object for pipe communications.
        /// </summary>
        /// <param name="assemblyName">Not used. The name of the assembly.</param>
        /// <param name="typeName">Expected to be configured to the current executing assembly.</param>
        /// <returns>The current exeuctring assembly's type.</returns>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // The assembly name passed in is ignored; every type name is resolved against the
            // executing assembly, and an unknown name gives null.
            var currExeAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().FullName;

            return Type.GetType(string.Format("{0}, {1}", typeName, currExeAssemblyName));
        }
    }
}
