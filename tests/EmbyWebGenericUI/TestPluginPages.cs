/*
 * Supplies a test plug-in whose page controller hands out one settings view, backed by a
 * StreamPaths object. The controller's Saved field is the state its views share: each new
 * TestPageView copies UseCustom and Custom from it, and a save puts the view's own object back
 * into it. So a view opened after a save shows the saved values. OnSaveCommand returns a new view
 * captioned "Second" only for the item id "next" and null for any other id, which lets the page
 * manager tests cover both staying on a page and moving forward.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Plugins;
using MediaBrowser.Model.Plugins.UI;
using MediaBrowser.Model.Plugins.UI.Views;
using Tests.EmbyWebGenericEdit;

namespace Tests.EmbyWebGenericUI
{
    /// <summary>A plug-in with one settings page, as a plug-in supplies it: the page shows its saved options.</summary>
    public class TestPlugin : IPlugin
    {
        public Guid Id { get; } = new Guid("a1b2c3d4e5f60718293a4b5c6d7e8f90");
    }

    public class TestPageController : IPluginUIPageController
    {
        /// <summary>
        /// Shared by every view of this controller; it starts as a fresh StreamPaths and each save
        /// replaces it with the saving view's object rather than changing it.
        /// </summary>
        public StreamPaths Saved = new StreamPaths();

        public PluginPageInfo PageInfo { get; } = new PluginPageInfo { Name = "Paths", DisplayName = "Stream paths" };

        public Task Initialize(CancellationToken token) => Task.CompletedTask;

        public Task<IPluginUIView> CreateDefaultPageView() => Task.FromResult<IPluginUIView>(new TestPageView(this, "Paths"));
    }

    /// <summary>Saves its content into the controller; a save of "next" opens a second page.</summary>
    public class TestPageView : IPluginPageView
    {
        private readonly TestPageController controller;

        public TestPageView(TestPageController controller, string caption)
        {
            this.controller = controller;
            Caption = caption;
            // Copies the two fields so that edits in the form leave Saved untouched until a save.
            ContentData = new StreamPaths { UseCustom = controller.Saved.UseCustom, Custom = controller.Saved.Custom };
        }

        public event EventHandler<GenericEventArgs<IPluginUIView>> UIViewInfoChanged;

        public string Caption { get; }
        public string SubCaption => "sub";
        public string PluginId => "a1b2c3d4e5f60718293a4b5c6d7e8f90";
        public IEditableObject ContentData { get; set; }
        public UserDto User { get; set; }
        public string RedirectViewUrl => null;
        public bool ShowSave => true;
        public bool ShowBack => true;
        public bool AllowSave { get; set; } = true;
        public bool AllowBack => true;

        public Task Cancel() => Task.CompletedTask;
        public bool IsCommandAllowed(string commandKey) => false;
        public void OnDialogResult(IPluginUIView dialogView, bool completedOk, object data) { }
        public Task<IPluginUIView> RunCommand(string itemId, string commandId, string data) => Task.FromResult<IPluginUIView>(null);

        public Task<IPluginUIView> OnSaveCommand(string itemId, string commandId, string data)
        {
            // The cast needs ContentData to still be a StreamPaths; after this line the view and
            // the controller hold the same object.
            controller.Saved = (StreamPaths)ContentData;
            // An id of "next" opens a second view over the same controller; any other id,
            // including an empty one, gives null.
            return Task.FromResult<IPluginUIView>(itemId == "next" ? new TestPageView(controller, "Second") : null);
        }
    }
}
