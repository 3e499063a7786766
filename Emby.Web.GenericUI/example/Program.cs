/*
 * Starts the media server with this assembly as a plug-in that offers one options page. The
 * plug-in registers ExampleOptions under the key "example". Each page view loads that
 * configuration when it is created and saves its edited copy on Save, and all of them work through
 * the same configuration manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Emby.Web.GenericEdit;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.GenericEdit;
using IEditableObject = MediaBrowser.Model.GenericEdit.IEditableObject;
using MediaBrowser.Model.Plugins;
using MediaBrowser.Model.Plugins.UI;
using MediaBrowser.Model.Plugins.UI.Views;

// The server, started as Server/Program.cs starts it (same options: --data <folder> --port <n>), with this assembly
// among its plug-ins: the start registers the plug-in's page as it registers every plug-in's pages.
MediaServer.Program.Run(args, typeof(GenericUIExample.ExamplePlugin).Assembly);

namespace GenericUIExample
{
    /// <summary>A plug-in with one settings page; its options are kept as the named configuration "example".</summary>
    public class ExamplePlugin : IPlugin, IHasUIPages, IConfigurationFactory
    {
        /// <summary>
        /// One controller is made per plug-in instance and shares its configuration manager.
        /// </summary>
        public ExamplePlugin(IConfigurationManager configurationManager)
        {
            UIPageControllers = new[] { new ExamplePageController(configurationManager) };
        }

        public Guid Id { get; } = new Guid("e1a2b3c4d5e6f708192a3b4c5d6e7f80");

        public IReadOnlyCollection<IPluginUIPageController> UIPageControllers { get; }

        /// <summary>
        /// Pairs the key with ExampleOptions, the type that the view's constructor casts the loaded
        /// configuration to.
        /// </summary>
        public IEnumerable<ConfigurationStore> GetConfigurations()
        {
            yield return new ConfigurationStore { Key = ExampleOptions.Key, ConfigurationType = typeof(ExampleOptions) };
        }
    }

    /// <summary>The page's form: each property is an editor.</summary>
    public class ExampleOptions : EditableOptionsBase
    {
        /// <summary>
        /// The one key used to register, load and save these options.
        /// </summary>
        public const string Key = "example";

        public override string EditorTitle => "Example options";

        [DisplayName("Greeting")]
        [Description("The text the example shows.")]
        public string Greeting { get; set; } = "Hello";

        /// <summary>
        /// MinValue and MaxValue give Repeat the range 1 to 10.
        /// </summary>
        [DisplayName("Repeat")]
        [MinValue(1)]
        [MaxValue(10)]
        public int Repeat { get; set; } = 1;
    }

    public class ExamplePageController : IPluginUIPageController
    {
        private readonly IConfigurationManager configurationManager;

        public ExamplePageController(IConfigurationManager configurationManager)
        {
            this.configurationManager = configurationManager;
        }

        public PluginPageInfo PageInfo { get; } = new PluginPageInfo { Name = "Options", DisplayName = "Example options" };

        /// <summary>
        /// There is nothing to set up before views are made.
        /// </summary>
        public Task Initialize(CancellationToken token) => Task.CompletedTask;

        /// <summary>
        /// Each call makes a new view, so every view loads the options as they are saved at that
        /// moment.
        /// </summary>
        public Task<IPluginUIView> CreateDefaultPageView() => Task.FromResult<IPluginUIView>(new ExamplePageView(configurationManager));
    }

    /// <summary>Shows the kept options; Save keeps the posted ones.</summary>
    public class ExamplePageView : IPluginPageView, IPluginViewWithOptions
    {
        private readonly IConfigurationManager configurationManager;

        public ExamplePageView(IConfigurationManager configurationManager)
        {
            this.configurationManager = configurationManager;
            // The cast throws if the stored configuration is not an ExampleOptions.
            ContentData = (ExampleOptions)configurationManager.GetConfiguration(ExampleOptions.Key);
        }

        /// <summary>
        /// Handlers are discarded, so this view never raises the event.
        /// </summary>
        public event EventHandler<GenericEventArgs<IPluginUIView>> UIViewInfoChanged { add { } remove { } }

        public string Caption => "Example options";
        public string SubCaption => "Settings of the example plug-in";
        /// <summary>
        /// The same 32 hex digits as the plug-in's Id.
        /// </summary>
        public string PluginId => "e1a2b3c4d5e6f708192a3b4c5d6e7f80";
        public IEditableObject ContentData { get; set; }
        public UserDto User { get; set; }
        public string RedirectViewUrl => null;
        public bool ShowSave => true;
        public bool ShowBack => false;
        public bool AllowSave => true;
        public bool AllowBack => false;

        // The help link, a help code that the server's help provider turns into its address.
        public PluginViewOptions ViewOptions { get; } = new PluginViewOptions { HelpUrl = "uid:example-options" };

        public Task Cancel() => Task.CompletedTask;
        /// <summary>
        /// No command is allowed, and RunCommand returns no view.
        /// </summary>
        public bool IsCommandAllowed(string commandKey) => false;
        public void OnDialogResult(IPluginUIView dialogView, bool completedOk, object data) { }
        public Task<IPluginUIView> RunCommand(string itemId, string commandId, string data) => Task.FromResult<IPluginUIView>(null);

        public Task<IPluginUIView> OnSaveCommand(string itemId, string commandId, string data)
        {
            // Saves the same object the form edited, under the key it was loaded from, and then
            // returns no view.
            configurationManager.SaveConfiguration(ExampleOptions.Key, ContentData);
            return Task.FromResult<IPluginUIView>(null);
        }
    }
}
