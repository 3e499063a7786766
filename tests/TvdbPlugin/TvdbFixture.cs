using System;
using System.IO;
using System.Runtime.CompilerServices;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.IO;
using MediaBrowser.ServerCore;
using Tvdb;
using TvdbService;

namespace Tests.TvdbPlugin
{
    /// <summary>
    /// The metadata service replacement on the test data, and the core with the plug-in, wired as the start does. The
    /// plug-in's entry point and providers, like the library, are reached through statics, so the tests run in the
    /// "server" collection, after its program has started, and the library goes back to it at the end.
    /// </summary>
    public sealed class TvdbFixture : IDisposable
    {
        private readonly ILibraryManager _previousLibrary = BaseItem.LibraryManager;

        public TvdbFixture()
        {
            Service = TvdbServer.Start(Path.Combine(Path.GetDirectoryName(SourceFile()), "data"), "test-key", 0, pageSize: 2);
            Host = new ServerHost(Directory.CreateTempSubdirectory("tvdb").FullName, 0);
            Host.Register<IFileSystem>(new ManagedFileSystem());
            Host.Register<IHttpClient>(new HttpClientManager());
            Host.Register<ILocalizationManager>(new LocalizationManager());
            Library = Host.Register(new LibraryManager(Host.ApplicationPaths, Host.Logger));
            Providers = Host.Register(new ProviderManager(Host, Host.Resolve<IFileSystem>()));
            Host.AddParts(new[] { typeof(Plugin).Assembly });
            Host.Start();
            Host.Resolve<IConfigurationManager>().SaveConfiguration(Plugin.ConfigurationKey, new PluginConfiguration { BaseUrl = Service.BaseUrl, ApiKey = "test-key" });
        }

        public TvdbServer Service { get; }

        public ServerHost Host { get; }

        public LibraryManager Library { get; }

        public ProviderManager Providers { get; }

        /// <summary>How many provider failures the core has logged so far.</summary>
        public int ProviderErrors()
        {
            using var log = new StreamReader(new FileStream(Path.Combine(Host.ApplicationPaths.LogDirectoryPath, "server.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            return log.ReadToEnd().Split("Error in provider").Length - 1;
        }

        private static string SourceFile([CallerFilePath] string path = null) => path;

        public void Dispose()
        {
            BaseItem.LibraryManager = _previousLibrary;
            Host.Dispose();
            Service.Dispose();
        }
    }
}
