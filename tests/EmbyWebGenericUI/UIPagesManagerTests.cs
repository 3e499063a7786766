/*
 * Drives UIPagesManager against the test plug-in: registering its page controller, opening the
 * page view, and running the PageSave and PageBack commands. Each test gets a fresh ServerHost in
 * its own temporary folder and a manager that already holds the controller. A page must be opened
 * with GetUIPage before RunUICommand accepts commands for it. A save that returns a view makes
 * that view current, and back returns to the view before it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Emby.Server.Implementations.Help;
using Emby.Web.GenericEdit;
using Emby.Web.GenericUI.Control;
using Emby.Web.GenericUI.Model;
using Emby.Web.GenericUI.Model.Enums;
using MediaBrowser.Controller.Help;
using MediaBrowser.Model.Dto;
using MediaBrowser.ServerCore;
using Tests.EmbyWebGenericEdit;
using Xunit;

namespace Tests.EmbyWebGenericUI
{
    public sealed class UIPagesManagerTests : IDisposable
    {
        /// <summary>
        /// The page id the manager is expected to give the Paths page of the test plug-in.
        /// </summary>
        private const string PageId = "a1b2c3:Paths";
        /// <summary>
        /// Port 0 and a new temporary subfolder for each test instance, so tests share no server
        /// data; Dispose releases the host.
        /// </summary>
        private readonly ServerHost host = new ServerHost(Directory.CreateTempSubdirectory("genericui").FullName, 0);
        private readonly UIPagesManager pages;
        private readonly TestPageController controller = new TestPageController();
        private readonly UserDto admin = new UserDto { Name = "admin" };

        public UIPagesManagerTests()
        {
            host.Register<IHelpProvider>(new HelpProvider(host));
            pages = new UIPagesManager(host.LogManager, host);
            Assert.True(pages.RegisterPageController(new TestPlugin(), controller));
        }

        public void Dispose() => host.Dispose();

        [Fact]
        public void APluginPageIsRegisteredOnceUnderItsPluginAndPageName()
        {
            // A second controller for the same plug-in and page name is refused, and the list
            // still holds only the first registration.
            Assert.False(pages.RegisterPageController(new TestPlugin(), new TestPageController()));
            var registration = pages.GetPluginUIPageRegistrations().Single();
            // The Href carries the page id URL-encoded, with the colon written as %3a.
            Assert.Equal((PageId, "genericui?PageId=a1b2c3%3aPaths", "Stream paths"), (registration.PageId, registration.Href, registration.PageInfo.DisplayName));
        }

        [Fact]
        public async Task TheViewOfAPageCarriesItsCommandsPluginAndForm()
        {
            var view = await pages.GetUIPage(null, PageId, admin);

            Assert.Equal((PageId, "TestPageView", "Paths", "a1b2c3d4e5f60718293a4b5c6d7e8f90", UIViewType.RegularPage), (view.PageId, view.ViewId, view.Caption, view.PluginId, view.ViewType));
            // Back has no caption of its own while Save is captioned "Save"; both are visible and
            // enabled, matching the view's ShowBack, ShowSave and AllowSave, which are all true.
            Assert.Equal(new[] { ("PageBack", true, true, (string)null), ("PageSave", true, true, "Save") },
                view.Commands.Select(c => (c.CommandId, c.IsVisible, c.IsEnabled, c.Caption)));
            var form = Assert.IsType<EditObjectContainer>(view.EditObjectContainer);
            // The form's editors are the two StreamPaths fields, in this order.
            Assert.Equal(new[] { "UseCustom", "Custom" }, form.EditorRoot.EditorItems.Select(e => e.Id));
            // A page name the plug-in never registered throws.
            await Assert.ThrowsAsync<Exception>(() => pages.GetUIPage(null, "a1b2c3:Other", admin));
        }

        [Fact]
        public async Task SaveHandsThePostedValuesToThePluginAndStaysWhenItReturnsNoView()
        {
            await pages.GetUIPage(null, PageId, admin);
            // The posted JSON fills the view's StreamPaths, and OnSaveCommand then stores that
            // object in the controller.
            var view = await pages.RunUICommand(PageId, "", "PageSave", "{\"UseCustom\":true,\"Custom\":\"/media\"}", admin);

            // OnSaveCommand returned null for the empty item id, so the same page stays current.
            Assert.Equal(("TestPageView", "Paths"), (view.ViewId, view.Caption));
            Assert.Equal((true, "/media"), (controller.Saved.UseCustom, controller.Saved.Custom));
            var shown = (StreamPaths)((EditObjectContainer)view.EditObjectContainer).Object;
            // The same instance, not an equal copy: the form now shown edits the very object the
            // controller holds.
            Assert.Same(controller.Saved, shown);
        }

        [Fact]
        public async Task BackFromAPageOpenedBySaveReturnsToThePageBefore()
        {
            await pages.GetUIPage(null, PageId, admin);
            // Item id "next" makes the save return the "Second" view, which becomes current on top
            // of the first.
            var second = await pages.RunUICommand(PageId, "next", "PageSave", null, admin);
            Assert.Equal("Second", second.Caption);

            var back = await pages.RunUICommand(PageId, "", "PageBack", null, admin);
            Assert.Equal("Paths", back.Caption);

            // Only the first view is left, so there is nothing to go back to and back throws.
            var ex = await Assert.ThrowsAsync<Exception>(() => pages.RunUICommand(PageId, "", "PageBack", null, admin));
            Assert.Equal("Command is not implemented", ex.Message);
        }

        [Fact]
        public async Task ACommandBeforeAnyViewOrNotOfferedByTheViewIsRefused()
        {
            // Before GetUIPage the page has no view, so every command is refused.
            var none = await Assert.ThrowsAsync<Exception>(() => pages.RunUICommand(PageId, "", "PageSave", null, admin));
            Assert.Equal("No active setup stage", none.Message);
            await pages.GetUIPage(null, PageId, admin);
            // WizardNext is not among the commands this regular page offers.
            var ex = await Assert.ThrowsAsync<Exception>(() => pages.RunUICommand(PageId, "", "WizardNext", null, admin));
            Assert.Equal("Command is not allowed at this stage", ex.Message);
        }
    }
}
