/*
 * Links a JsMediaSession host object to a MediaSessionWin when constructed, making the host object
 * both the plugin's HostObject and the session's event source. It watches the application state
 * and disposes the MediaSessionWin when the app is destroyed or its main window closes.
 */
using Emby.Client.Model.Plugins.Enums;
using Emby.Client.Model.Plugins.HostPlugins;
using Emby.Client.Model.Services;
using System.Threading.Tasks;
using Emby.Client.Model.Services.State;

namespace Emby.WinMediaSession
{
    public class WinMediaSessionPlugin : HostPluginBase
    {
        private readonly JsMediaSession hostObject;

        private readonly IApplicationStateMonitor applicationStateMonitor;
        private MediaSessionWin mediaSessionWin;
        public WinMediaSessionPlugin(IServiceRoot serviceRoot, bool ignoreAudio, bool ignoreVideo) : base(serviceRoot)
        {
            hostObject = new JsMediaSession(ServiceRoot);
            mediaSessionWin = new MediaSessionWin(ServiceRoot, ignoreAudio, ignoreVideo);
            mediaSessionWin.SessionSource = hostObject;

            HostObject = hostObject;
            applicationStateMonitor = GetService<IApplicationStateMonitor>();
            applicationStateMonitor.StateChanged += ApplicationStateMonitor_StateChanged;
        }

        public override string Id => "winmediasession";

        public override string Name => "Windows Media Controls";
        public override PluginTypes Type => PluginTypes.WinPlugin;

        public override Task OnAppReady()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The field is cleared before Dispose, so a later closing state, such as Destroyed after
        /// MainWindowClosed, finds null and the session is disposed only once.
        /// </summary>
        private void ApplicationStateMonitor_StateChanged(object sender, ApplicationStateEventArgs e)
        {
            if (e.NewState == ApplicationStates.Destroyed || e.NewState == ApplicationStates.MainWindowClosed)
            {
                if (mediaSessionWin != null)
                {
                    var currentInst = mediaSessionWin;
                    mediaSessionWin = null;
                    currentInst.Dispose();
                }
            }
        }
    }
}
