using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.Web.GenericUI.Model.Enums;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Plugins.UI.Views;

namespace Emby.Web.GenericUI.Model.Interfaces
{
    /// <summary>
    /// Plugin generic user interface view
    /// </summary>
    public interface IUIView
    {
        /// <summary>
        /// Occurs when view definition changed.
        /// </summary>
        event System.EventHandler<GenericEventArgs<IUIView>> UIViewInfoChanged;

        /// <summary>
        /// Gets the plugin UI view.
        /// </summary>
        IPluginUIView PluginUIView { get; }

        /// <summary>
        /// Gets the view identifier.
        /// </summary>
        /// <value>The view identifier.</value>
        string ViewId { get; }

        /// <summary>
        /// Gets the view page identifier of the observer.
        /// </summary>
        /// <value>The view page identifier.</value>
        string PageId { get; }

        /// <summary>
        /// Gets the view caption.
        /// </summary>
        /// <value>The view caption.</value>
        string Caption { get; }

        /// <summary>
        /// Gets the view sub-caption.
        /// </summary>
        /// <value>The view sub-caption.</value>
        string SubCaption { get; }

        /// <summary>
        /// Gets the plugin identifier of the UI view.
        /// </summary>
        /// <value>The plugin identifier of the UI view.</value>
        string PluginId { get; }

        /// <summary>
        /// Gets the type of the view.
        /// </summary>
        /// <value>The type of the view.</value>
        UIViewType ViewType { get; }

        /// <summary>
        /// Gets a value indicating whether to show dialog in full screen mode.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show dialog full screen]; otherwise, <c>false</c>.
        /// </value>
        bool ShowDialogFullScreen { get; }

        /// <summary>
        /// Gets the size of the dialog.
        /// </summary>
        /// <value>The size of the dialog.</value>
        UiDialogSize DialogSize { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is in sequence.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is in sequence; otherwise, <c>false</c>.
        /// </value>
        bool IsInSequence { get; }

        /// <summary>
        /// Gets the redirect view URL.
        /// </summary>
        /// <value>The redirect URL</value>
        string RedirectViewUrl { get; }

        /// <summary>
        /// Gets or sets the data being visualized
        /// </summary>
        /// <value>The data.</value>
        IEditableObject ContentData { get; set; }

        /// <summary>
        /// Gets or sets the reference to current user information
        /// </summary>
        /// <value>Reference to current user information</value>
        UserDto User { get; set; }

        /// <summary>
        /// Gets the page commands.
        /// </summary>
        /// <value>The list of UICommands supported by the page.</value>
        IList<UICommand> Commands { get; }

        /// <summary>
        /// Gets a value indicating whether to reset to defaults is supported.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show reset to defaults]; otherwise, <c>false</c>.
        /// </value>
        bool ShowResetToDefaults { get; }

        /// <summary>
        /// Determines whether command is allowed.
        /// </summary>
        /// <param name="commandId">The command id.</param>
        /// <returns><c>true</c> if the specified command is allowed, <c>false</c> otherwise.</returns>
        bool IsCommandAllowed(string commandId);

        /// <summary>
        /// Runs the command.
        /// </summary>
        /// <param name="itemId">The item identifier to handle the command for.</param>
        /// <param name="commandId">The command id.</param>
        /// <param name="data">The data.</param>
        /// <returns>IUIView instance to navigate to.</returns>
        Task<IUIView> RunCommand(string itemId, string commandId, string data);

        /// <summary>
        /// Called when a view is opened as a dialog, and the dialog is closed.
        /// </summary>
        /// <param name="dialogView">The dialog view.</param>
        /// <param name="completedOk">if set to <c>true</c> the view completed normally, <c>false</c> VIEW completed with cancel.</param>
        /// <param name="data">The data passed by the completed VIEW.</param>
        void OnDialogResult(IUIView dialogView, bool completedOk, object data);

        /// <summary>
        /// Called when client is cancelling the view.
        /// </summary>
        Task Cancel();

        /// <summary>
        /// Gets the help URL.
        /// </summary>
        /// <value>The help URL.</value>
        string HelpUrl { get; }
    }
}
