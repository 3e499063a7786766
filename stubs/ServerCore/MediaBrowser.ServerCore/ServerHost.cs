// Stand-in for the server core: the application host. It keeps the core's services, finds the exports of a type in
// the part assemblies it is given (creating each once, its constructor arguments resolved from the services), runs the
// entry points and serves HTTP on 127.0.0.1.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Security;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.Tasks;

namespace MediaBrowser.ServerCore
{
    public class ServerHost : IServerApplicationHost, IDisposable
    {
        private readonly List<object> _services = new List<object>();
        private readonly ConcurrentDictionary<Type, object> _exports = new ConcurrentDictionary<Type, object>();
        private readonly List<Assembly> _assemblies = new List<Assembly>();
        private static readonly List<Type> CoreClasses = GetTypes(typeof(ServerHost).Assembly).Where(IsCreatableClass).ToList();
        private List<Type> _partClasses = new List<Type>();
        private readonly ConcurrentDictionary<Type, Type[]> _exportTypes = new ConcurrentDictionary<Type, Type[]>();
        private readonly List<IServerEntryPoint> _entryPoints = new List<IServerEntryPoint>();
        private readonly StreamWriter _logFile;
        private readonly ThreadLocal<HashSet<Type>> _creating = new ThreadLocal<HashSet<Type>>(() => new HashSet<Type>());

        public ServerHost(string dataPath, int port)
        {
            HttpPort = port;
            ApplicationPaths = new ServerApplicationPaths(Path.GetFullPath(dataPath));
            Directory.CreateDirectory(ApplicationPaths.LogDirectoryPath);
            Directory.CreateDirectory(ApplicationPaths.TempDirectory);
            _logFile = new StreamWriter(Path.Combine(ApplicationPaths.LogDirectoryPath, "server.log"), true) { AutoFlush = true };
            LogManager = new LogManager(new TeeWriter(Console.Error, _logFile));
            Logger = LogManager.GetLogger("App");

            Register(this);
            Register(ApplicationPaths);
            Register(LogManager);
            var json = Register(new JsonSerializer());
            var configuration = Register(new ConfigurationManager(ApplicationPaths, json));
            configuration.AddParts(new[] { new CoreConfigurationFactory() });
            Register(new UserManager(ApplicationPaths, json));
            Register(new HttpResultFactory());
            Register(new LibraryManager(ApplicationPaths, LogManager.GetLogger("LibraryManager"), this));
            Register(new ProcessFactory());
            Register(PluginSecurityManager.Current);
            SystemId = "local-" + Environment.MachineName.ToLowerInvariant();
        }

        public string Name => "Media Server";

        public string FriendlyName => Environment.MachineName;

        /// <summary>This stand-in checks for no updates and applies none.</summary>
        public bool HasUpdateAvailable => false;

        public bool CanSelfUpdate => false;

        public event EventHandler HasPendingRestartChanged;

        public event EventHandler HasUpdateAvailableChanged;

        public Version ApplicationVersion => typeof(ServerHost).Assembly.GetName().Version;

        public string SystemId { get; }

        public int HttpPort { get; private set; }

        public ServerApplicationPaths ApplicationPaths { get; }

        public ILogManager LogManager { get; }

        public ILogger Logger { get; }

        public HttpServer HttpServer { get; private set; }

        public IReadOnlyList<Assembly> PartAssemblies => _assemblies;

        public string GetLocalApiUrl(string host) => "http://" + host + ":" + HttpPort;

        public MediaBrowser.Model.Updates.PackageVersionClass SystemUpdateLevel => Resolve<MediaBrowser.Controller.Configuration.IServerConfigurationManager>().Configuration.SystemUpdateLevel;

        /// <summary>Adds a core service or a part's object; Resolve finds it by any type it implements.</summary>
        public T Register<T>(T service)
        {
            lock (_services)
            {
                _services.Insert(0, service);
            }

            return service;
        }

        public void AddParts(IEnumerable<Assembly> assemblies)
        {
            _assemblies.AddRange(assemblies.Distinct());
            _partClasses = _assemblies.SelectMany(GetTypes).Where(IsCreatableClass).ToList();
            _exportTypes.Clear();
        }

        public T Resolve<T>() => (T)Resolve(typeof(T));

        public bool ContainsStartupOption(string option) => Environment.GetCommandLineArgs().Contains(option, StringComparer.OrdinalIgnoreCase);

        public object Resolve(Type type)
        {
            lock (_services)
            {
                var service = _services.FirstOrDefault(type.IsInstanceOfType);
                if (service != null)
                {
                    return service;
                }
            }

            // A service that no one registered is the one export of the part assemblies that implements it, else the
            // core's own class that does.
            if (!type.IsInterface)
            {
                return null;
            }

            return GetExports(type).FirstOrDefault()
                ?? CoreClasses.Where(type.IsAssignableFrom).Select(GetOrCreate).FirstOrDefault(o => o != null);
        }

        public IEnumerable<T> GetExports<T>(bool manageLifetime = true) => GetExports(typeof(T)).Cast<T>().ToList();

        public IEnumerable<MediaBrowser.Controller.Codecs.ICodecProvider> CodecProviders => GetExports<MediaBrowser.Controller.Codecs.ICodecProvider>();

        public IEnumerable<object> GetExports(Type type)
        {
            return GetExportTypes(type).Select(GetOrCreate).Where(o => o != null).ToList();
        }

        /// <summary>One object a class: made on first use; a class that can't be made yet is tried again next time.</summary>
        private object GetOrCreate(Type type)
        {
            if (_exports.TryGetValue(type, out var existing))
            {
                return existing;
            }

            var created = CreateInstance(type);
            return created == null ? null : _exports.GetOrAdd(type, created);
        }

        /// <summary>The part classes that implement the type, found once for each type (Resolve asks on every request).</summary>
        public IEnumerable<Type> GetExportTypes(Type type)
        {
            return _exportTypes.GetOrAdd(type, t => _partClasses.Where(t.IsAssignableFrom).ToArray());
        }

        private static bool IsCreatableClass(Type t) => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructors().Length > 0;

        /// <summary>Creates a class with the constructor whose arguments all resolve, the longest first.</summary>
        public object CreateInstance(Type type)
        {
            // A class whose constructor needs itself, through other classes, is not created.
            var creating = _creating.Value;
            if (!creating.Add(type))
            {
                return null;
            }

            try
            {
                return CreateWithConstructor(type);
            }
            finally
            {
                creating.Remove(type);
            }
        }

        private object CreateWithConstructor(Type type)
        {
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var args = ctor.GetParameters().Select(p => ResolveArgument(p, type)).ToArray();
                if (args.All(a => a != null))
                {
                    return ctor.Invoke(args);
                }
            }

            Logger.Info("Cannot create {0}: a constructor argument is not available", type.FullName);
            return null;
        }

        private object ResolveArgument(ParameterInfo parameter, Type owner)
        {
            if (parameter.ParameterType == typeof(ILogger))
            {
                return LogManager.GetLogger(owner.Name);
            }

            return parameter.ParameterType == owner ? null : Resolve(parameter.ParameterType);
        }

        /// <summary>Hands the named configurations to the configuration manager, runs the entry points and serves HTTP.</summary>
        public void Start()
        {
            Resolve<IConfigurationManager>().AddParts(GetExports<IConfigurationFactory>());
            foreach (var registration in GetExports<IRequiresRegistration>())
            {
                registration.LoadRegistrationInfoAsync().GetAwaiter().GetResult();
            }

            HttpServer = new HttpServer(this);
            HttpPort = HttpServer.Start(HttpPort);
            foreach (var entryPoint in GetExports<IServerEntryPoint>())
            {
                try
                {
                    entryPoint.Run();
                    _entryPoints.Add(entryPoint);
                }
                catch (Exception ex)
                {
                    Logger.ErrorException("Error in entry point {0}", ex, entryPoint.GetType().Name);
                }
            }

            // Scheduled tasks with a start-up trigger run once now, one after the other.
            ((TaskManager)Resolve<ITaskManager>()).RunStartupTasks();

            Logger.Info("Serving HTTP on {0}", GetLocalApiUrl("127.0.0.1"));
        }

        public void Dispose()
        {
            foreach (var entryPoint in _entryPoints)
            {
                entryPoint.Dispose();
            }

            HttpServer?.Dispose();
            _logFile.Dispose();
        }

        private static IEnumerable<Type> GetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }

        private sealed class TeeWriter : TextWriter
        {
            private readonly TextWriter[] _writers;

            public TeeWriter(params TextWriter[] writers)
            {
                _writers = writers;
            }

            public override System.Text.Encoding Encoding => System.Text.Encoding.UTF8;

            public override void Write(char value)
            {
                foreach (var writer in _writers)
                {
                    writer.Write(value);
                }
            }

            public override void WriteLine(string value)
            {
                foreach (var writer in _writers)
                {
                    writer.WriteLine(value);
                }
            }
        }

        private sealed class CoreConfigurationFactory : IConfigurationFactory
        {
            public IEnumerable<ConfigurationStore> GetConfigurations()
            {
                yield return new ConfigurationStore { Key = "branding", ConfigurationType = typeof(MediaBrowser.Model.Branding.BrandingOptions) };
                yield return new ConfigurationStore { Key = "livetv", ConfigurationType = typeof(MediaBrowser.Model.LiveTv.LiveTvOptions) };
            }
        }
    }
}
